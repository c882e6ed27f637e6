// Stand-in for DevExpress WinForms (not served by any registry): which link settings are given.
namespace DevExpress.XtraBars
{
    [System.Flags]
    public enum BarLinkUserDefines { PaintStyle = 2, Width = 4 }
}
