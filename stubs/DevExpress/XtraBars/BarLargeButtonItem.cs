// Stand-in for DevExpress WinForms (not served by any registry): a bar button shown with its large image.
namespace DevExpress.XtraBars
{
    public class BarLargeButtonItem : BarButtonItem
    {
    }
}
