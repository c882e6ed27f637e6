// Stand-in for DevExpress WinForms (not served by any registry): input mask of a text editor (kept; typing is not filtered).
namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
    }
}
