// Stand-in for DevExpress WinForms (not served by any registry): selection options of a grid view.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }
}
