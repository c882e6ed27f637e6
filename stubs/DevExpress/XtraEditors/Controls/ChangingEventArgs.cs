// Stand-in for DevExpress WinForms (not served by any registry): an edit value about to change; Cancel keeps the old one.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object AOldValue, object ANewValue) { OldValue = AOldValue; NewValue = ANewValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
}
