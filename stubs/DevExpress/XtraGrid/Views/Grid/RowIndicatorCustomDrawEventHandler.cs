// Stand-in for DevExpress WinForms (not served by any registry): handler of a row indicator cell about to be shown.
namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
}
