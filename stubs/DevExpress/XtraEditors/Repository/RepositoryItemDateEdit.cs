// Stand-in for DevExpress WinForms (not served by any registry): the properties of a DateEdit.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit() { DisplayFormat.FormatString = "d"; }

        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
        public DevExpress.Utils.DefaultBoolean CalendarTimeEditing { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
    }
}
