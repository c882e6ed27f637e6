// Stand-in for DevExpress WinForms (not served by any registry): a tree list row: a data row (bound) or its own values (unbound), shown as a WinForms TreeNode.
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private object[] FValues;

        internal TreeListNode(TreeList ATreeList, TreeListNode AParent, int AId, object ADataRow, object[] AValues)
        {
            TreeList = ATreeList;
            ParentNode = AParent;
            Id = AId;
            DataRow = ADataRow;
            FValues = AValues ?? new object[0];
            Nodes = new TreeListNodes(ATreeList, this);
            View = new TreeNode();
            View.Tag = this;
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public int Id { get; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }

        /// <summary>The data row the node shows (bound mode), else null.</summary>
        internal object DataRow { get; }
        internal TreeNode View { get; }

        public bool HasChildren { get { return Nodes.Count > 0; } }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        public bool Checked { get { return View.Checked; } set { View.Checked = value; } }
        public CheckState CheckState { get { return View.Checked ? CheckState.Checked : CheckState.Unchecked; } set { View.Checked = value != CheckState.Unchecked; } }
        public bool Expanded { get { return View.IsExpanded; } set { if (value) View.Expand(); else View.Collapse(); } }
        public bool Visible { get; set; } = true;
        public bool Selected { get { return TreeList != null && TreeList.FocusedNode == this; } }

        public object this[object AColumn] { get { return GetValue(AColumn); } set { SetValue(AColumn, value); } }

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

        public void SetValue(object AColumn, object AValue)
        {
            TreeListColumn c = TreeList?.FindColumn(AColumn);
            if (DataRow != null)
            {
                TreeList?.SetDataValue(DataRow, c != null ? c.FieldName : AColumn as string, AValue);
            }
            else
            {
                int i = c != null ? c.AbsoluteIndex : AColumn is int n ? n : -1;
                if (i < 0) return;
                if (i >= FValues.Length) Array.Resize(ref FValues, i + 1);
                FValues[i] = AValue;
            }
            TreeList?.RefreshNode(this);
        }

        public string GetDisplayText(object AColumn) { return Convert.ToString(GetValue(AColumn)); }

        public void ExpandAll() { View.ExpandAll(); }
    }
}
