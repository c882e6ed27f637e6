// Stand-in for DevExpress WinForms (not served by any registry): appearances of the parts of a tree list.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListAppearanceCollection
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
    }
}
