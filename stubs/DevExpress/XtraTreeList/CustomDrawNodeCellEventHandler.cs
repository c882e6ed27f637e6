// Stand-in for DevExpress WinForms (not served by any registry): handler of a tree list cell about to be shown.
namespace DevExpress.XtraTreeList
{
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
}
