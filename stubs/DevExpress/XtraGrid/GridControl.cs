// Stand-in for DevExpress WinForms (not served by any registry): a data grid (WinForms DataGridView) showing the DataSource's rows through its MainView's columns.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        private object FDataSource;
        private BaseView FMainView;
        private bool FSyncing;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersWidth = 24;
            BackgroundColor = System.Drawing.SystemColors.Window;
        }

        public ViewList ViewCollection { get; } = new ViewList();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        public BaseView MainView
        {
            get { return FMainView; }
            set
            {
                FMainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                if (value != null && !ViewCollection.Contains(value)) ViewCollection.Add(value);
                BuildColumns();
            }
        }

        /// <summary>The rows the grid shows (DataTable, DataView, list ...).</summary>
        public new object DataSource
        {
            get { return FDataSource; }
            set
            {
                FDataSource = value;
                BuildColumns();
                if (FMainView is ColumnView v) v.FocusedRowHandle = v.RowCount > 0 ? 0 : ColumnView.InvalidRowHandle;
            }
        }

        /// <summary>Re-reads the rows of the data source and shows the focused row again.</summary>
        internal void RefreshRows()
        {
            if (FDataSource != null && BindingContext != null)
                (BindingContext[FDataSource, DataMember] as CurrencyManager)?.Refresh();
            Invalidate();
            if (FMainView is ColumnView v) ShowFocusedRow(v.FocusedRowHandle);
        }
        /// <summary>
        /// BeginUpdate does nothing in this stub, so each column change before EndUpdate rebuilds
        /// the grid at once; DevExpress holds back updates until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { BuildColumns(); }

        /// <summary>Makes one DataGridView column per visible view column, in VisibleIndex order, bound to its field.</summary>
        internal void BuildColumns()
        {
            if (FSyncing) return;
            FSyncing = true;
            try
            {
                ColumnView v = FMainView as ColumnView;
                GridView gv = v as GridView;
                base.DataSource = null;
                Columns.Clear();
                if (v != null)
                {
                    List<GridColumn> cols = new List<GridColumn>();
                    foreach (GridColumn c in v.Columns) if (c.Visible) cols.Add(c);
                    cols.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
                    foreach (GridColumn c in cols)
                    {
                        // Only a RepositoryItemCheckEdit changes the cell type here; any other
                        // ColumnEdit, such as a combo box, spin or date editor, gives a plain text
                        // cell, whereas DevExpress edits the cell with that editor.
                        DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                        dc.Name = c.Name != "" ? c.Name : c.FieldName;
                        dc.DataPropertyName = c.FieldName;
                        dc.HeaderText = c.GetCaption();
                        dc.Width = Math.Max(c.Width, 5);
                        // Header clicks never sort in this stub, which keeps each row handle equal
                        // to its data source index; a DevExpress grid sorts on a header click by
                        // default.
                        dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                        dc.ReadOnly = !c.OptionsColumn.AllowEdit || (gv != null && !gv.OptionsBehavior.Editable);
                        if (c.DisplayFormat.FormatString != "") dc.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                        dc.Tag = c;
                        Columns.Add(dc);
                    }
                    if (gv != null)
                    {
                        AutoSizeColumnsMode = gv.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                        MultiSelect = gv.OptionsSelection.MultiSelect;
                        if (gv.IndicatorWidth > 0) RowHeadersWidth = gv.IndicatorWidth;
                    }
                }
                base.DataSource = FDataSource;
            }
            finally { FSyncing = false; }
            if (FMainView is ColumnView fv) ShowFocusedRow(fv.FocusedRowHandle);
        }

        internal void ShowFocusedRow(int ARowHandle)
        {
            if (FSyncing || ARowHandle < 0 || ARowHandle >= Rows.Count || Columns.Count == 0) return;
            FSyncing = true;
            try
            {
                int col = CurrentCell != null ? CurrentCell.ColumnIndex : FirstVisibleColumn();
                if (col >= 0) CurrentCell = Rows[ARowHandle].Cells[col];
            }
            catch (InvalidOperationException) { }
            finally { FSyncing = false; }
        }

        private int FirstVisibleColumn()
        {
            foreach (DataGridViewColumn c in Columns) if (c.Visible) return c.Index;
            return -1;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!FSyncing && CurrentCell != null && FMainView is ColumnView v) v.SetFocusFromGrid(CurrentCell.RowIndex);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (!(FMainView is GridView gv) || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridColumn c = Columns[e.ColumnIndex].Tag as GridColumn;
            if (gv.OptionsView.EnableAppearanceEvenRow && e.RowIndex % 2 == 1 && !gv.Appearance.EvenRow.BackColor.IsEmpty)
                e.CellStyle.BackColor = gv.Appearance.EvenRow.BackColor;
            // Only the back and fore colours a handler sets on the arguments reach the cell;
            // unlike DevExpress, a CustomDrawCell handler here cannot paint the cell itself.
            RowCellCustomDrawEventArgs d = gv.RaiseCustomDrawCell(e.RowIndex, c);
            if (d == null) return;
            if (!d.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = d.Appearance.BackColor;
            if (!d.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = d.Appearance.ForeColor;
        }

        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            base.OnRowPrePaint(e);
            if (FMainView is GridView gv && e.RowIndex >= 0 && e.RowIndex < Rows.Count)
            {
                string t = gv.RaiseCustomDrawRowIndicator(e.RowIndex);
                if (t != null && !Equals(Rows[e.RowIndex].HeaderCell.Value, t)) Rows[e.RowIndex].HeaderCell.Value = t;
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            (FMainView as ColumnView)?.RaiseDoubleClick();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            (FMainView as ColumnView)?.RaiseKeyDown(e);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        public class ViewList : Collection<BaseView>
        {
            public void AddRange(BaseView[] AViews) { foreach (BaseView v in AViews) if (!Contains(v)) Add(v); }
        }
    }
}
