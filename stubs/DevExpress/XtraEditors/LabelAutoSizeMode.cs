// Stand-in for DevExpress WinForms (not served by any registry): how a LabelControl sizes itself.
namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { None, Vertical }
}
