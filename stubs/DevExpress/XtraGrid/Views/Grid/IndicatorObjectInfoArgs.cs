// Stand-in for DevExpress WinForms (not served by any registry): what a row indicator cell shows.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class IndicatorObjectInfoArgs
    {
        public string DisplayText { get; set; } = "";
        public bool IsRowIndicator { get; set; }
    }
}
