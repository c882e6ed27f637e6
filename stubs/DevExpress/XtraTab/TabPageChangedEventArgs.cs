// Stand-in for DevExpress WinForms (not served by any registry): the page that was and the page that is selected.
using System;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage APrevPage, XtraTabPage APage) { PrevPage = APrevPage; Page = APage; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
}
