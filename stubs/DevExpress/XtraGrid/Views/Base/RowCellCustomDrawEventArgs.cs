// Stand-in for DevExpress WinForms (not served by any registry): a grid cell about to be shown; its Appearance colours the cell.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int ARowHandle, GridColumn AColumn)
        {
            RowHandle = ARowHandle;
            Column = AColumn;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
