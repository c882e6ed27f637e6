// Stand-in for DevExpress WinForms (not served by any registry): where a button image stands.
namespace DevExpress.XtraEditors
{
    public enum ImageLocation { MiddleCenter }
}
