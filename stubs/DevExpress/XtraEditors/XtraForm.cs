// Stand-in for DevExpress WinForms (not served by any registry): a form (WinForms Form) with look-and-feel settings.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm() { Appearance = new AppearanceObject(this); IconOptions = new FormIconOptions(this); }

        public AppearanceObject Appearance { get; }
        public FormIconOptions IconOptions { get; }
    }
}
