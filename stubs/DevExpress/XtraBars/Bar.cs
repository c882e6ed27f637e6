// Stand-in for DevExpress WinForms (not served by any registry): a toolbar of item links, shown as a WinForms ToolStrip in its dock control.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class Bar
    {
        private ToolStrip FView;

        internal BarManager Manager { get; set; }
        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        /// <summary>
        /// DockCol, DockRow, FloatLocation, CanDockStyle and OptionsBar are kept but never read by
        /// Build, which stacks each bar at the top of its target; DevExpress uses them to place the
        /// bar.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public Point FloatLocation { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        /// <summary>Builds the ToolStrip of the links into ATarget.</summary>
        internal void Build(Control ATarget, bool AMainMenu)
        {
            if (FView != null) { FView.Parent?.Controls.Remove(FView); FView.Dispose(); }
            FView = AMainMenu ? new MenuStrip() : new ToolStrip();
            FView.Text = Text;
            FView.GripStyle = ToolStripGripStyle.Hidden;
            FView.Dock = System.Windows.Forms.DockStyle.Top;
            if (Manager != null && Manager.LargeImages != null && HasLarge()) FView.ImageScalingSize = new Size(32, 32);
            foreach (LinkPersistInfo l in LinksPersistInfo)
            {
                if (l.Item == null) continue;
                ToolStripSeparator sep = l.BeginGroup && FView.Items.Count > 0 ? new ToolStripSeparator() : null;
                if (sep != null) FView.Items.Add(sep);
                FView.Items.Add(l.Item.CreateView(l, AMainMenu, sep));
            }
            if (ATarget == null) return;
            ATarget.Controls.Add(FView);
            FView.BringToFront();
            if (ATarget is BarDockControl d) d.FitToBars();
        }

        private bool HasLarge()
        {
            foreach (LinkPersistInfo l in LinksPersistInfo)
                if (l.Item is BarLargeButtonItem) return true;
            return false;
        }
    }
}
