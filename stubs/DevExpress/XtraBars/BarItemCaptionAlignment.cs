// Stand-in for DevExpress WinForms (not served by any registry): where the caption of a large bar item stands.
namespace DevExpress.XtraBars
{
    public enum BarItemCaptionAlignment { Default, Right }
}
