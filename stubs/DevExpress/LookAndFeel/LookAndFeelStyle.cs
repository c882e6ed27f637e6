// Stand-in for DevExpress WinForms (not served by any registry): paint style of the look and feel.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }
}
