// Stand-in for DevExpress WinForms (not served by any registry): the kind of a chart series.
namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar }
}
