// Stand-in for DevExpress WinForms (not served by any registry): a grid cell whose value changed.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int ARowHandle, GridColumn AColumn, object AValue) { RowHandle = ARowHandle; Column = AColumn; Value = AValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
}
