// Stand-in for DevExpress WinForms (not served by any registry): a context menu of bar item links (WinForms ContextMenuStrip).
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer AContainer) { AContainer?.Add(this); }

        public void BeginInit() { }
        public void EndInit() { }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarManager Manager { get; set; }
        public string Name { get; set; } = "";

        internal void FillItems(ToolStripItemCollection AItems) { FillLinks(LinksPersistInfo, AItems); }

        /// <summary>Fills AItems with menu views of ALinks, separators before the groups.</summary>
        internal static void FillLinks(LinksInfo ALinks, ToolStripItemCollection AItems)
        {
            for (int i = AItems.Count - 1; i >= 0; i--) AItems[i].Dispose();
            AItems.Clear();
            foreach (LinkPersistInfo l in ALinks)
            {
                if (l.Item == null) continue;
                ToolStripSeparator sep = l.BeginGroup && AItems.Count > 0 ? new ToolStripSeparator() : null;
                if (sep != null) AItems.Add(sep);
                AItems.Add(l.Item.CreateView(l, true, sep));
            }
        }
    }
}
