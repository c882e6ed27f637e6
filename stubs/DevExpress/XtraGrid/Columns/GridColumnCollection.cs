// Stand-in for DevExpress WinForms (not served by any registry): the columns of a grid view.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly Views.Base.ColumnView FView;

        public GridColumnCollection(Views.Base.ColumnView AView) { FView = AView; }

        public GridColumn this[string AFieldName] { get { return ColumnByFieldName(AFieldName); } }

        public void AddRange(GridColumn[] AColumns) { foreach (GridColumn c in AColumns) Add(c); }

        public GridColumn AddField(string AFieldName)
        {
            GridColumn c = new GridColumn();
            c.FieldName = AFieldName;
            Add(c);
            return c;
        }

        public GridColumn AddVisible(string AFieldName, string ACaption = null)
        {
            GridColumn c = AddField(AFieldName);
            c.Caption = ACaption ?? AFieldName;
            c.Visible = true;
            return c;
        }

        public GridColumn ColumnByFieldName(string AFieldName)
        {
            foreach (GridColumn c in this) if (c.FieldName == AFieldName) return c;
            return null;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = FView;
            FView?.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            FView?.LayoutChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn c in this) c.View = null;
            base.ClearItems();
            FView?.LayoutChanged();
        }
    }
}
