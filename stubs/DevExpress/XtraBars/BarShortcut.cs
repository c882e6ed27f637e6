// Stand-in for DevExpress WinForms (not served by any registry): the keyboard shortcut of a bar item.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarShortcut
    {
        public BarShortcut(Keys AKey) { Key = AKey; }
        public Keys Key { get; }
    }
}
