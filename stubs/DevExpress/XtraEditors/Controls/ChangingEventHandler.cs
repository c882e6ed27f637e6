// Stand-in for DevExpress WinForms (not served by any registry): handler of an edit value about to change.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}
