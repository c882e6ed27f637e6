// Stand-in for DevExpress WinForms (not served by any registry): a tab page (WinForms TabPage).
namespace DevExpress.XtraTab
{
    public class XtraTabPage : System.Windows.Forms.TabPage
    {
    }
}
