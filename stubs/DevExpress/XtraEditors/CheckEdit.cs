// Stand-in for DevExpress WinForms (not served by any registry): a check box (WinForms CheckBox) whose EditValue is its checked state.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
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
        public new AppearanceObject Appearance { get { return Properties.Appearance; } }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Checked ? Properties.ValueChecked : Properties.ValueUnchecked; }
            set { Checked = value != null && (Equals(value, Properties.ValueChecked) || (value is bool b && b)); }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
    }
}
