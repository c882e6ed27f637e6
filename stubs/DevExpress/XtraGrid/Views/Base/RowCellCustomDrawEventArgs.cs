// Stand-in for DevExpress WinForms (not served by any registry): a grid cell about to be shown; its Appearance colours the cell.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int ARowHandle, GridColumn AColumn, object ACellValue, string ADisplayText)
        {
            RowHandle = ARowHandle;
            Column = AColumn;
            CellValue = ACellValue;
            DisplayText = ADisplayText;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Rectangle Bounds { get; set; }
        public Graphics Graphics { get; set; }
        public bool Handled { get; set; }
    }
}
