// Stand-in for DevExpress WinForms (not served by any registry): border style of an editor or panel.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, Style3D }
}
