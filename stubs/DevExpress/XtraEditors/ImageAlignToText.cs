// Stand-in for DevExpress WinForms (not served by any registry): where an image stands beside the text.
namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { LeftCenter, TopCenter, BottomCenter }
}
