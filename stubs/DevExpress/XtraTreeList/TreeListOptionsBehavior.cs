// Stand-in for DevExpress WinForms (not served by any registry): behaviour options of a tree list.
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }
}
