// Stand-in for DevExpress WinForms (not served by any registry): the row that got the focus.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int AFocusedRowHandle) { FocusedRowHandle = AFocusedRowHandle; }
        public int FocusedRowHandle { get; }
    }
}
