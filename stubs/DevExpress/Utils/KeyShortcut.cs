// Stand-in for DevExpress WinForms (not served by any registry): a keyboard shortcut of a bar item.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys AKey) { Key = AKey; }
        public Keys Key { get; }
    }
}
