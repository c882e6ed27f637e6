// Stand-in for DevExpress WinForms (not served by any registry): the embedded record navigator of a grid (not shown; kept as given).
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }
}
