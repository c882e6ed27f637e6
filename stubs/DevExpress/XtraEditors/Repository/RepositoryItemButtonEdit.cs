// Stand-in for DevExpress WinForms (not served by any registry): the properties of a ButtonEdit: its buttons and whether typing is allowed.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles FTextEditStyle;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get { return FTextEditStyle; }
            set { FTextEditStyle = value; ReadOnly = ReadOnly; }
        }
    }
}
