// Stand-in for DevExpress WinForms (not served by any registry): where a bar is docked.
namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
}
