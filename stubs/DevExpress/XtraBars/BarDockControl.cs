// Stand-in for DevExpress WinForms (not served by any registry): the strip of a form where bars dock; it takes the height (or width) of its bars.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.SizeChanged += (s, a) => FitToBars();
        }

        /// <summary>Sizes the control to the bars it holds (nothing when empty).</summary>
        internal void FitToBars()
        {
            int n = 0;
            foreach (Control c in Controls) n += Dock == DockStyle.Left || Dock == DockStyle.Right ? c.Width : c.Height;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = n; else Height = n;
        }
    }
}
