// Stand-in for DevExpress WinForms (not served by any registry): a tree list row: a data row (bound) or its own values (unbound), shown as a WinForms TreeNode.
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private object[] FValues;

        internal TreeListNode(TreeList ATreeList, TreeListNode AParent, object ADataRow, object[] AValues)
        {
            TreeList = ATreeList;
            ParentNode = AParent;
            DataRow = ADataRow;
            FValues = AValues ?? new object[0];
            Nodes = new TreeListNodes(ATreeList, this);
            View = new TreeNode();
            View.Tag = this;
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }

        /// <summary>The data row the node shows (bound mode), else null.</summary>
        internal object DataRow { get; }
        internal TreeNode View { get; }

        /// <summary>The value of a column given as TreeListColumn, field name or column index.</summary>
        public object GetValue(object AColumn)
        {
            TreeListColumn c = TreeList?.FindColumn(AColumn);
            if (DataRow != null)
            {
                string field = c != null ? c.FieldName : AColumn as string;
                return TreeList?.GetDataValue(DataRow, field);
            }
            int i = c != null ? c.AbsoluteIndex : AColumn is int n ? n : -1;
            return i >= 0 && i < FValues.Length ? FValues[i] : null;
        }
    }
}
