// Stand-in for DevExpress WinForms (not served by any registry): the keyboard shortcut of an editor button (accepted, not used).
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys AKey) { }
    }
}
