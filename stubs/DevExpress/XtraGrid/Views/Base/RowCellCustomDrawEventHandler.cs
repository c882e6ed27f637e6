// Stand-in for DevExpress WinForms (not served by any registry): handler of a grid cell about to be shown.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}
