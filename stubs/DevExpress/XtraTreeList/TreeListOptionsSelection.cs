// Stand-in for DevExpress WinForms (not served by any registry): selection options of a tree list.
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }
}
