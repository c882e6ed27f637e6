// Stand-in for DevExpress WinForms (not served by any registry): a list box (WinForms ListBox).
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, System.ComponentModel.ISupportInitialize
    {
        public ListBoxControl() { IntegralHeight = false; Items = new Controls.ListBoxItemCollection(base.Items); }

        public new Controls.ListBoxItemCollection Items { get; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
