// Stand-in for DevExpress WinForms (not served by any registry): a view with columns over the rows of its GridControl's DataSource; row handle = row index.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : BaseView
    {
        public const int InvalidRowHandle = -2147483648;

        private int FFocusedRowHandle = InvalidRowHandle;

        public ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public GridColumn FocusedColumn { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event MouseEventHandler MouseDown;
        public event KeyEventHandler KeyDown;
        public event CellValueChangedEventHandler CellValueChanged;

        internal void RaiseDoubleClick() { DoubleClick?.Invoke(this, EventArgs.Empty); }
        internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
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

        public bool IsValidRowHandle(int ARowHandle) { return ARowHandle >= 0 && ARowHandle < RowCount; }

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
                if (prev != FocusedRowHandle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, FocusedRowHandle));
            }
        }

        /// <summary>Takes the focus from the grid's current cell (the user moved it).</summary>
        internal void SetFocusFromGrid(int ARowHandle)
        {
            if (ARowHandle == FocusedRowHandle) return;
            int prev = FocusedRowHandle;
            FFocusedRowHandle = ARowHandle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, FocusedRowHandle));
        }

        /// <summary>Index of the focused row in the data source (rows are shown unsorted).</summary>
        public int GetFocusedDataSourceRowIndex() { return IsValidRowHandle(FocusedRowHandle) ? FocusedRowHandle : -1; }
        public int GetDataSourceRowIndex(int ARowHandle) { return IsValidRowHandle(ARowHandle) ? ARowHandle : -1; }

        public void BeginDataUpdate() { }

        /// <summary>Shows the data source's current rows, keeping the columns and the focused row.</summary>
        public void EndDataUpdate() { if (GridControl != null && GridControl.MainView == this) GridControl.RefreshRows(); }

        public override void RefreshData() { EndDataUpdate(); }

        public object GetRow(int ARowHandle)
        {
            IList l = DataList;
            return l != null && ARowHandle >= 0 && ARowHandle < l.Count ? l[ARowHandle] : null;
        }

        public DataRow GetDataRow(int ARowHandle) { return (GetRow(ARowHandle) as DataRowView)?.Row; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }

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

        public object GetRowCellValue(int ARowHandle, GridColumn AColumn) { return AColumn == null ? null : GetRowCellValue(ARowHandle, AColumn.FieldName); }

        public string GetRowCellDisplayText(int ARowHandle, GridColumn AColumn)
        {
            return AColumn == null ? "" : AColumn.DisplayFormat.GetDisplayText(GetRowCellValue(ARowHandle, AColumn));
        }

        public string GetRowCellDisplayText(int ARowHandle, string AFieldName) { return GetRowCellDisplayText(ARowHandle, Columns.ColumnByFieldName(AFieldName)); }

        public object GetFocusedRowCellValue(string AFieldName) { return GetRowCellValue(FocusedRowHandle, AFieldName); }
        public object GetFocusedRowCellValue(GridColumn AColumn) { return GetRowCellValue(FocusedRowHandle, AColumn); }

        public void SetRowCellValue(int ARowHandle, string AFieldName, object AValue)
        {
            object row = GetRow(ARowHandle);
            PropertyDescriptor p = FindProperty(AFieldName);
            if (row == null || p == null) return;
            p.SetValue(row, AValue);
            GridControl?.Invalidate();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(ARowHandle, Columns.ColumnByFieldName(AFieldName), AValue));
        }

        public void SetRowCellValue(int ARowHandle, GridColumn AColumn, object AValue) { if (AColumn != null) SetRowCellValue(ARowHandle, AColumn.FieldName, AValue); }
        public void SetFocusedRowCellValue(string AFieldName, object AValue) { SetRowCellValue(FocusedRowHandle, AFieldName, AValue); }
        public void SetFocusedRowCellValue(GridColumn AColumn, object AValue) { SetRowCellValue(FocusedRowHandle, AColumn, AValue); }

        public void DeleteRow(int ARowHandle)
        {
            IList l = DataList;
            if (l != null && ARowHandle >= 0 && ARowHandle < l.Count) l.RemoveAt(ARowHandle);
            LayoutChanged();
        }

        public void DeleteSelectedRows() { DeleteRow(FocusedRowHandle); }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = RowCount - 1; }
        public void MoveNext() { if (FocusedRowHandle < RowCount - 1) FocusedRowHandle = FocusedRowHandle + 1; }
        public void MovePrev() { if (FocusedRowHandle > 0) FocusedRowHandle = FocusedRowHandle - 1; }

        public int[] GetSelectedRows()
        {
            if (GridControl != null && GridControl.SelectedRows.Count > 0)
            {
                int[] r = new int[GridControl.SelectedRows.Count];
                for (int i = 0; i < r.Length; i++) r[i] = GridControl.SelectedRows[r.Length - 1 - i].Index;
                Array.Sort(r);
                return r;
            }
            return IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
        }

        public void SelectRow(int ARowHandle) { if (GridControl != null && ARowHandle >= 0 && ARowHandle < GridControl.Rows.Count) GridControl.Rows[ARowHandle].Selected = true; }
        public void UnselectRow(int ARowHandle) { if (GridControl != null && ARowHandle >= 0 && ARowHandle < GridControl.Rows.Count) GridControl.Rows[ARowHandle].Selected = false; }
        public void ClearSelection() { GridControl?.ClearSelection(); }
        public void SelectAll() { GridControl?.SelectAll(); }

        public GridColumn GetVisibleColumn(int AIndex)
        {
            foreach (GridColumn c in Columns) if (c.Visible && c.VisibleIndex == AIndex) return c;
            return null;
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
                rows.Add(cols.ConvertAll(c => GetRowCellDisplayText(h, c)));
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
