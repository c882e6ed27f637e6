// Stand-in for DevExpress WinForms (not served by any registry): whether the text box of an editor takes typing.
namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}
