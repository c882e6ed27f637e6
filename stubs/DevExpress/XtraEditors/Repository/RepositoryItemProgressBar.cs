// Stand-in for DevExpress WinForms (not served by any registry): the properties of a ProgressBarControl: its range and step.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int FMinimum, FMaximum = 100, FStep = 10;

        private ProgressBar Bar { get { return OwnerEdit as ProgressBar; } }

        public int Minimum { get { return FMinimum; } set { FMinimum = value; if (Bar != null) Bar.Minimum = value; } }
        public int Maximum { get { return FMaximum; } set { FMaximum = value; if (Bar != null) Bar.Maximum = value; } }
        public int Step { get { return FStep; } set { FStep = value; if (Bar != null) Bar.Step = value; } }
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
    }
}
