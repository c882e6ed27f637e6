// Stand-in for DevExpress WinForms (not served by any registry): the child nodes of a tree list or node.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : Collection<TreeListNode>
    {
        public TreeListNodes(TreeList ATreeList, TreeListNode AParent) { TreeList = ATreeList; ParentNode = AParent; }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
    }
}
