// Stand-in for DevExpress WinForms (not served by any registry): vertical text alignment.
namespace DevExpress.Utils
{
    public enum VertAlignment { Default, Center }
}
