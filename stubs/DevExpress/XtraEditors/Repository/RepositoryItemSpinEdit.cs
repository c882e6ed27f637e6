// Stand-in for DevExpress WinForms (not served by any registry): the properties of a SpinEdit: integer or float.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public bool IsFloatValue { get; set; } = true;
    }
}
