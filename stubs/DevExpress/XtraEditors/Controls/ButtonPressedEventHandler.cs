// Stand-in for DevExpress WinForms (not served by any registry): handler of an editor button press.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
