// Stand-in for DevExpress WinForms (not served by any registry): a bar button: plain, check (Down, radio-like by GroupIndex) or drop-down (DropDownControl).
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
        private bool FDown;

        public BarButtonStyle ButtonStyle { get; set; }
        public int GroupIndex { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }

        public bool Down
        {
            get { return FDown; }
            set
            {
                if (FDown == value) return;
                FDown = value;
                if (value && GroupIndex != 0 && Manager != null)
                    foreach (BarItem it in Manager.Items)
                        if (it != this && it is BarButtonItem b && b.GroupIndex == GroupIndex) b.Down = false;
                Changed();
            }
        }

        public override void PerformClick(LinkPersistInfo ALink)
        {
            if (Enabled && (ButtonStyle == BarButtonStyle.Check))
                Down = GroupIndex != 0 ? true : !Down;
            base.PerformClick(ALink);
        }

        protected override ToolStripItem CreateViewCore(LinkPersistInfo ALink, bool AInMenu)
        {
            bool dropDown = ButtonStyle == BarButtonStyle.DropDown && DropDownControl != null;
            if (!dropDown) return base.CreateViewCore(ALink, AInMenu);
            ToolStripDropDownItem v;
            if (AInMenu) v = new ToolStripMenuItem();
            else if (ActAsDropDown) v = new ToolStripDropDownButton();
            else
            {
                ToolStripSplitButton sb = new ToolStripSplitButton();
                sb.ButtonClick += (s, e) => PerformClick(ALink);
                v = sb;
            }
            v.DropDownItems.Add(new ToolStripMenuItem());
            v.DropDownOpening += (s, e) => DropDownControl.FillItems(v.DropDownItems);
            if (AInMenu) v.Click += (s, e) => { if (!ActAsDropDown) PerformClick(ALink); };
            return v;
        }

        protected override void UpdateView(ToolStripItem AView)
        {
            base.UpdateView(AView);
            if (AView is ToolStripButton b) b.Checked = FDown;
            else if (AView is ToolStripMenuItem m) m.Checked = FDown;
        }
    }
}
