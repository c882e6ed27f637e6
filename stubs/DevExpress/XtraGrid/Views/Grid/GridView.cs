// Stand-in for DevExpress WinForms (not served by any registry): the table view of a GridControl: rows of the data source, one column per GridColumn.
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl AGrid) { GridControl = AGrid; }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public int IndicatorWidth { get; set; } = -1;
        public int DetailHeight { get; set; } = 350;
        public int FixedLineWidth { get; set; } = 2;

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;

        /// <summary>Lets the handlers colour the cell; returns their appearance, or null without handlers.</summary>
        internal RowCellCustomDrawEventArgs RaiseCustomDrawCell(int ARowHandle, GridColumn AColumn)
        {
            if (CustomDrawCell == null) return null;
            RowCellCustomDrawEventArgs e = new RowCellCustomDrawEventArgs(ARowHandle, AColumn);
            CustomDrawCell(this, e);
            return e;
        }

        internal string RaiseCustomDrawRowIndicator(int ARowHandle)
        {
            if (CustomDrawRowIndicator == null) return null;
            IndicatorObjectInfoArgs info = new IndicatorObjectInfoArgs();
            info.IsRowIndicator = ARowHandle >= 0;
            // The args carry only the row handle and the indicator info, with no Graphics, bounds
            // or Handled flag as in DevExpress; only the text a handler leaves in Info.DisplayText
            // comes back.
            RowIndicatorCustomDrawEventArgs e = new RowIndicatorCustomDrawEventArgs(ARowHandle, info);
            CustomDrawRowIndicator(this, e);
            return info.DisplayText;
        }
    }
}
