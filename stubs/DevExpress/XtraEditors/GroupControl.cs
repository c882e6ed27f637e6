// Stand-in for DevExpress WinForms (not served by any registry): a captioned group (WinForms GroupBox).
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, System.ComponentModel.ISupportInitialize
    {
        public GroupControl() { Appearance = new AppearanceObject(this); AppearanceCaption = new AppearanceObject(); }

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceCaption { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ShowCaption { get; set; } = true;

        public void BeginInit() { }
        public void EndInit() { }
    }
}
