// Stand-in for DevExpress WinForms (not served by any registry): kind of an editor button.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, SpinUp, SpinDown }
}
