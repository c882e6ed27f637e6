// Stand-in for DevExpress WinForms (not served by any registry): a tree list cell about to be shown; its Appearance colours the node, its CellText is shown.
using System;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode ANode, TreeListColumn AColumn)
        {
            Node = ANode;
            Column = AColumn;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string CellText { get; set; }
    }
}
