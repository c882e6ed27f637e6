// Stand-in for DevExpress WinForms (not served by any registry): where a bar is docked.
namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top, Standalone }
}
