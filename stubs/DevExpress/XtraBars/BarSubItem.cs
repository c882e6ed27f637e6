// Stand-in for DevExpress WinForms (not served by any registry): a bar item that opens a sub-menu of its links.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        protected override ToolStripItem CreateViewCore(LinkPersistInfo ALink, bool AInMenu)
        {
            ToolStripDropDownItem v = AInMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.DropDownItems.Add(new ToolStripMenuItem());
            v.DropDownOpening += (s, e) => PopupMenu.FillLinks(LinksPersistInfo, v.DropDownItems);
            v.Click += (s, e) => PerformClick(ALink);
            return v;
        }
    }
}
