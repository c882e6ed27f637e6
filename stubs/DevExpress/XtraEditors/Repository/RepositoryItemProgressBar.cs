// Stand-in for DevExpress WinForms (not served by any registry): the properties of a ProgressBarControl.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar : RepositoryItem
    {
    }
}
