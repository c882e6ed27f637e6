// Stand-in for DevExpress WinForms (not served by any registry): the bar item that was clicked.
using System;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem AItem) { Item = AItem; }
        public BarItem Item { get; }
    }
}
