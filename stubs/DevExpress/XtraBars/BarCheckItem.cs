// Stand-in for DevExpress WinForms (not served by any registry): a bar item with a checked state that a click toggles (radio-like within a GroupIndex).
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarCheckItem : BarItem
    {
        private bool FChecked;

        public int GroupIndex { get; set; }

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return FChecked; }
            set
            {
                if (FChecked == value) return;
                FChecked = value;
                if (value && GroupIndex != 0 && Manager != null)
                    foreach (BarItem it in Manager.Items)
                        if (it != this && it is BarCheckItem c && c.GroupIndex == GroupIndex) c.Checked = false;
                Changed();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }

        public override void PerformClick(LinkPersistInfo ALink)
        {
            if (Enabled) Checked = GroupIndex != 0 ? true : !Checked;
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
