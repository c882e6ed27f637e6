// Stand-in for DevExpress WinForms (not served by any registry): tri-state option value.
namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}
