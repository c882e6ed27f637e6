// Stand-in for DevExpress WinForms (not served by any registry): a progress bar (WinForms ProgressBar) whose Position is its value.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar();
            Properties.SetOwner(this);
        }

        public RepositoryItemProgressBar Properties { get; }

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public object EditValue { get { return Position; } set { Position = Convert.ToInt32(value); } }
    }
}
