// Stand-in for DevExpress WinForms (not served by any registry): handler of a focused node change.
namespace DevExpress.XtraTreeList
{
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
}
