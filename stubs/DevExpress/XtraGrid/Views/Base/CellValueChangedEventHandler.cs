// Stand-in for DevExpress WinForms (not served by any registry): handler of a grid cell value change.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
