// Stand-in for DevExpress WinForms (not served by any registry): the links of a bar, sub-menu or popup menu.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] ALinks)
        {
            foreach (LinkPersistInfo l in ALinks) Add(l);
        }
    }
}
