// Stand-in for DevExpress WinForms (not served by any registry): when an editor shows its null value prompt.
using System;

namespace DevExpress.XtraEditors
{
    [Flags]
    public enum ShowNullValuePromptOptions { EditValueIsNull = 4, EmptyValue = 8, EditorReadOnly = 16 }
}
