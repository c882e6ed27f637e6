// Stand-in for DevExpress WinForms (not served by any registry): behaviour options of a grid view.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }
}
