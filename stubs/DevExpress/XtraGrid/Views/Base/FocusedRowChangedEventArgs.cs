// Stand-in for DevExpress WinForms (not served by any registry): the row that lost and the row that got the focus.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int APrevFocusedRowHandle, int AFocusedRowHandle)
        {
            PrevFocusedRowHandle = APrevFocusedRowHandle;
            FocusedRowHandle = AFocusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
}
