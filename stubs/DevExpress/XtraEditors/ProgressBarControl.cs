// Stand-in for DevExpress WinForms (not served by any registry): a progress bar (WinForms ProgressBar) whose Position is its value.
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
    }
}
