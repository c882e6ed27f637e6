// Stand-in for DevExpress WinForms (not served by any registry): options of a tree list column.
namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }
}
