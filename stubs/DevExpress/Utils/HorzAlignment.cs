// Stand-in for DevExpress WinForms (not served by any registry): horizontal text alignment.
namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
}
