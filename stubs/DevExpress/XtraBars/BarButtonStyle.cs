// Stand-in for DevExpress WinForms (not served by any registry): how a bar button behaves.
namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, Check, DropDown }
}
