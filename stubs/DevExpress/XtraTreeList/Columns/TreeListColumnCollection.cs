// Stand-in for DevExpress WinForms (not served by any registry): the columns of a tree list.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList FTreeList;

        public TreeListColumnCollection(TreeList ATreeList) { FTreeList = ATreeList; }

        public TreeListColumn this[string AFieldName] { get { return ColumnByFieldName(AFieldName); } }

        public void AddRange(TreeListColumn[] AColumns) { foreach (TreeListColumn c in AColumns) Add(c); }

        public TreeListColumn ColumnByFieldName(string AFieldName)
        {
            foreach (TreeListColumn c in this) if (c.FieldName == AFieldName) return c;
            return null;
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            // Unlike DevExpress, adding or removing a column redraws no nodes; texts change only
            // on a later refresh.
            item.TreeList = FTreeList;
        }

        protected override void RemoveItem(int index)
        {
            this[index].TreeList = null;
            base.RemoveItem(index);
        }
    }
}
