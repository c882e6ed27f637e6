// Stand-in for DevExpress WinForms (not served by any registry): a view with columns over the rows of its GridControl's DataSource; row handle = row index.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : BaseView
    {
        internal const int InvalidRowHandle = -2147483648;

        private int FFocusedRowHandle = InvalidRowHandle;

        public ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;

        internal void RaiseDoubleClick() { DoubleClick?.Invoke(this, EventArgs.Empty); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }

        /// <summary>The rows of the data source, or null when there is none.</summary>
        protected IList DataList
        {
            get
            {
                object ds = GridControl?.DataSource;
                if (ds == null) return null;
                return ListBindingHelper.GetList(ds, GridControl.DataMember) as IList;
            }
        }

        public int RowCount { get { IList l = DataList; return l != null ? l.Count : 0; } }
        public int DataRowCount { get { return RowCount; } }

        public int FocusedRowHandle
        {
            get
            {
                int n = RowCount;
                if (n == 0 || FFocusedRowHandle < 0) return InvalidRowHandle;
                return FFocusedRowHandle < n ? FFocusedRowHandle : n - 1;
            }
            set
            {
                int prev = FocusedRowHandle;
                FFocusedRowHandle = value;
                GridControl?.ShowFocusedRow(value);
                if (prev != FocusedRowHandle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(FocusedRowHandle));
            }
        }

        /// <summary>Takes the focus from the grid's current cell (the user moved it).</summary>
        internal void SetFocusFromGrid(int ARowHandle)
        {
            if (ARowHandle == FocusedRowHandle) return;
            FFocusedRowHandle = ARowHandle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(FocusedRowHandle));
        }

        /// <summary>Index of the focused row in the data source (rows are shown unsorted).</summary>
        public int GetFocusedDataSourceRowIndex() { return FocusedRowHandle >= 0 ? FocusedRowHandle : -1; }

        public bool IsValidRowHandle(int ARowHandle) { return ARowHandle >= 0 && ARowHandle < RowCount; }

        public void BeginDataUpdate() { }

        /// <summary>Shows the data source's current rows, keeping the columns and the focused row.</summary>
        public void EndDataUpdate() { if (GridControl != null && GridControl.MainView == this) GridControl.RefreshRows(); }

        private object GetRow(int ARowHandle)
        {
            IList l = DataList;
            return l != null && ARowHandle >= 0 && ARowHandle < l.Count ? l[ARowHandle] : null;
        }

        private PropertyDescriptor FindProperty(string AFieldName)
        {
            IList l = DataList;
            if (l == null || string.IsNullOrEmpty(AFieldName)) return null;
            return ListBindingHelper.GetListItemProperties(l).Find(AFieldName, true);
        }

        public object GetRowCellValue(int ARowHandle, string AFieldName)
        {
            object row = GetRow(ARowHandle);
            PropertyDescriptor p = FindProperty(AFieldName);
            return row != null && p != null ? p.GetValue(row) : null;
        }

        /// <summary>Writes the visible columns (header row) and every row's shown values to an .xlsx file.</summary>
        public void ExportToXlsx(string AFileName)
        {
            List<GridColumn> cols = new List<GridColumn>();
            foreach (GridColumn c in Columns) if (c.Visible) cols.Add(c);
            cols.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            List<IList<string>> rows = new List<IList<string>>();
            for (int i = 0; i < RowCount; i++)
            {
                int h = i;
                rows.Add(cols.ConvertAll(c => c.DisplayFormat.GetDisplayText(GetRowCellValue(h, c.FieldName))));
            }
            DevExpress.Utils.XlsxTable.Write(AFileName, cols.ConvertAll(c => c.GetCaption()), rows);
        }

        internal int VisibleColumnCount()
        {
            int n = 0;
            foreach (GridColumn c in Columns) if (c.Visible) n++;
            return n;
        }

        public override void LayoutChanged() { if (GridControl != null && GridControl.MainView == this) GridControl.BuildColumns(); }
    }
}
