// Stand-in for DevExpress WinForms (not served by any registry): a panel (WinForms Panel) with a DevExpress border style.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, System.ComponentModel.ISupportInitialize
    {
        private BorderStyles FBorderStyle;

        public PanelControl() { Appearance = new AppearanceObject(this); BorderStyle = BorderStyles.Default; }

        public AppearanceObject Appearance { get; }

        public void BeginInit() { }
        public void EndInit() { }

        public new BorderStyles BorderStyle
        {
            get { return FBorderStyle; }
            set
            {
                FBorderStyle = value;
                // Default, Simple and Flat all give a single-line WinForms border here; DevExpress
                // draws them by its look and feel.
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }
}
