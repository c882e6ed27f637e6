// Stand-in for DevExpress WinForms (not served by any registry): icon settings of a form, applied to the WinForms form.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class FormIconOptions
    {
        private readonly Form FOwner;

        public FormIconOptions(Form AOwner) { FOwner = AOwner; }

        public bool ShowIcon { get { return FOwner.ShowIcon; } set { FOwner.ShowIcon = value; } }
        public Icon Icon { get { return FOwner.Icon; } set { FOwner.Icon = value; } }
    }
}
