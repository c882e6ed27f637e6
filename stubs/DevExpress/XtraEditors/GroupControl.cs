// Stand-in for DevExpress WinForms (not served by any registry): a captioned group (WinForms GroupBox).
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
