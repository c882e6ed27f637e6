// Stand-in for DevExpress WinForms (not served by any registry): a splitter (WinForms Splitter) resizing the docked control before it.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitterControl : Splitter
    {
    }
}
