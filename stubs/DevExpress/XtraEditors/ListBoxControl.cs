// Stand-in for DevExpress WinForms (not served by any registry): a list box (WinForms ListBox).
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, System.ComponentModel.ISupportInitialize
    {
        public ListBoxControl() { Appearance = new AppearanceObject(this); IntegralHeight = false; }

        public AppearanceObject Appearance { get; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
