// Stand-in for DevExpress WinForms (not served by any registry): application-wide default fonts.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class WindowsFormsSettings
    {
        public static Font DefaultFont { get; set; } = Control.DefaultFont;
        public static Font DefaultMenuFont { get; set; } = Control.DefaultFont;
        public static Font DefaultPrintFont { get; set; } = Control.DefaultFont;
    }
}
