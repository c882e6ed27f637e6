// Stand-in for DevExpress WinForms (not served by any registry): handler of a focused row change.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}
