// Stand-in for DevExpress WinForms (not served by any registry): handler of a bar item click.
namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
