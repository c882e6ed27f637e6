// Stand-in for DevExpress WinForms (not served by any registry): kind of a display format.
namespace DevExpress.Utils
{
    public enum FormatType { None, DateTime }
}
