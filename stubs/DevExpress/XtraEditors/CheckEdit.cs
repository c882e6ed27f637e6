// Stand-in for DevExpress WinForms (not served by any registry): a check box (WinForms CheckBox) whose EditValue is its checked state.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit();
            Properties.SetOwner(this);
        }

        public RepositoryItemCheckEdit Properties { get; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            Properties.RaiseEditValueChanged(this);
        }
    }
}
