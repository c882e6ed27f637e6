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

        public XtraTabPage Add() { return Add(""); }

        public XtraTabPage Add(string AText)
        {
            XtraTabPage p = new XtraTabPage(AText);
            Add(p);
            return p;
        }

        public void Add(XtraTabPage APage) { FOwner.TabPages.Add(APage); }
        public void AddRange(XtraTabPage[] APages) { foreach (XtraTabPage p in APages) Add(p); }
        public void Insert(int AIndex, XtraTabPage APage) { FOwner.TabPages.Insert(AIndex, APage); }
        public void Remove(XtraTabPage APage) { FOwner.TabPages.Remove(APage); }
        public void RemoveAt(int AIndex) { FOwner.TabPages.RemoveAt(AIndex); }
        public void Clear() { FOwner.TabPages.Clear(); }
        public bool Contains(XtraTabPage APage) { return FOwner.TabPages.Contains(APage); }
        public int IndexOf(XtraTabPage APage) { return FOwner.TabPages.IndexOf(APage); }

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            foreach (TabPage p in FOwner.TabPages) yield return (XtraTabPage)p;
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
