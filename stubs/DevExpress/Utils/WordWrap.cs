// Stand-in for DevExpress WinForms (not served by any registry): text wrapping option.
namespace DevExpress.Utils
{
    public enum WordWrap { Default, Wrap, NoWrap }
}
