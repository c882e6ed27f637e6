// Stand-in for DevExpress WinForms (not served by any registry): options of a grid column.
namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }
}
