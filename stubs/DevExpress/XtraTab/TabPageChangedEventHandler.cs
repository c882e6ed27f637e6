// Stand-in for DevExpress WinForms (not served by any registry): handler of a selected page change.
namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
}
