// Stand-in for DevExpress WinForms (not served by any registry): named mask settings of a text editor (accepted; typing is not filtered).
namespace DevExpress.XtraEditors.Mask
{
    public class MaskSettings
    {
        public void Set(string AName, object AValue) { }
    }
}
