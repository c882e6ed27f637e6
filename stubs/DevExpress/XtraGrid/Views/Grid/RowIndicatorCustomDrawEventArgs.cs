// Stand-in for DevExpress WinForms (not served by any registry): a row indicator cell about to be shown; Info.DisplayText is its text.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int ARowHandle, IndicatorObjectInfoArgs AInfo) { RowHandle = ARowHandle; Info = AInfo; }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
    }
}
