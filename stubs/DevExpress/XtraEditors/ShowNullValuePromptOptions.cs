// Stand-in for DevExpress WinForms (not served by any registry): when an editor shows its null value prompt.
using System;

namespace DevExpress.XtraEditors
{
    [Flags]
    public enum ShowNullValuePromptOptions { Default = 0, NoPrompt = 1, EditorFocused = 2, EditValueIsNull = 4, EmptyValue = 8, EditorReadOnly = 16 }
}
