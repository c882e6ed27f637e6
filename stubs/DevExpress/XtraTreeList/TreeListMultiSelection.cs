// Stand-in for DevExpress WinForms (not served by any registry): the selected nodes of a tree list.
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListMultiSelection
    {
        private readonly List<TreeListNode> FNodes;

        internal TreeListMultiSelection(List<TreeListNode> ANodes) { FNodes = ANodes; }

        public int Count { get { return FNodes.Count; } }
        public TreeListNode this[int AIndex] { get { return FNodes[AIndex]; } }
    }
}
