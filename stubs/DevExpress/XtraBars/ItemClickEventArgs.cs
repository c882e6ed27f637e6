// Stand-in for DevExpress WinForms (not served by any registry): the bar item that was clicked, and its link.
using System;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem AItem, LinkPersistInfo ALink) { Item = AItem; Link = ALink; }
        public BarItem Item { get; }
        public LinkPersistInfo Link { get; }
    }
}
