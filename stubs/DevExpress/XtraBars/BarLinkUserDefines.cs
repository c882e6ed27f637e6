// Stand-in for DevExpress WinForms (not served by any registry): which link settings are given.
namespace DevExpress.XtraBars
{
    [System.Flags]
    public enum BarLinkUserDefines { None = 0, Caption = 1, PaintStyle = 2, Width = 4, Glyph = 8, KeyTip = 16 }
}
