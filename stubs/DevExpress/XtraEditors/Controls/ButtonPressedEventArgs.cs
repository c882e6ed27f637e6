// Stand-in for DevExpress WinForms (not served by any registry): which editor button was pressed.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton AButton) { Button = AButton; }
        public EditorButton Button { get; }
    }
}
