// Stand-in for DevExpress WinForms (not served by any registry): the pages of an XtraTabControl (over the TabControl's own pages).
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly TabControl FOwner;

        public XtraTabPageCollection(TabControl AOwner) { FOwner = AOwner; }

        public int Count { get { return FOwner.TabPages.Count; } }
        public XtraTabPage this[int AIndex] { get { return (XtraTabPage)FOwner.TabPages[AIndex]; } }

        public XtraTabPage Add()
        {
            XtraTabPage p = new XtraTabPage();
            FOwner.TabPages.Add(p);
            return p;
        }

        public void AddRange(XtraTabPage[] APages) { FOwner.TabPages.AddRange(APages); }
        public void Remove(XtraTabPage APage) { FOwner.TabPages.Remove(APage); }
        public void RemoveAt(int AIndex) { FOwner.TabPages.RemoveAt(AIndex); }
        public void Clear() { FOwner.TabPages.Clear(); }

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            foreach (TabPage p in FOwner.TabPages) yield return (XtraTabPage)p;
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
