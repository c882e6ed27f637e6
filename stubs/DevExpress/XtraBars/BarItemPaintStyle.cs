// Stand-in for DevExpress WinForms (not served by any registry): what a bar item shows, text and/or image.
namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle { Standard, CaptionGlyph }
}
