// Stand-in for DevExpress WinForms (not served by any registry): whether a bar item shows.
namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
}
