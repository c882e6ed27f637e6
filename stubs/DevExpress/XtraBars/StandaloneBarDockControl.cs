// Stand-in for DevExpress WinForms (not served by any registry): a dock control placed anywhere on a form, holding the bars docked Standalone to it.
namespace DevExpress.XtraBars
{
    public class StandaloneBarDockControl : BarDockControl
    {
    }
}
