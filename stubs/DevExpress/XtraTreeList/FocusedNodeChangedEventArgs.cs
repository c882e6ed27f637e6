// Stand-in for DevExpress WinForms (not served by any registry): the node that lost and the node that got the focus.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode AOldNode, TreeListNode ANode) { OldNode = AOldNode; Node = ANode; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }
}
