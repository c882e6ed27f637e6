// Stand-in for DevExpress WinForms (not served by any registry): a bar item with a checked state that a click toggles.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarCheckItem : BarItem
    {
        private bool FChecked;

        public bool Checked
        {
            get { return FChecked; }
            set
            {
                if (FChecked == value) return;
                FChecked = value;
                Changed();
            }
        }

        public override void PerformClick(LinkPersistInfo ALink)
        {
            if (Enabled) Checked = !Checked;
            base.PerformClick(ALink);
        }

        protected override void UpdateView(ToolStripItem AView)
        {
            base.UpdateView(AView);
            if (AView is ToolStripButton b) b.Checked = FChecked;
            else if (AView is ToolStripMenuItem m) m.Checked = FChecked;
        }
    }
}
