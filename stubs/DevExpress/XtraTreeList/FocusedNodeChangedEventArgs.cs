// Stand-in for DevExpress WinForms (not served by any registry): the node that got the focus.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode ANode) { Node = ANode; }
        public TreeListNode Node { get; }
    }
}
