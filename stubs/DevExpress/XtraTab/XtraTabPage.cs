// Stand-in for DevExpress WinForms (not served by any registry): a tab page (WinForms TabPage).
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : System.Windows.Forms.TabPage
    {
        public XtraTabPage() { }
        public XtraTabPage(string AText) : base(AText) { }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool PageEnabled { get { return Enabled; } set { Enabled = value; } }
        public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }
    }
}
