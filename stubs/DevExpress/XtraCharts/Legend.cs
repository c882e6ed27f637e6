// Stand-in for DevExpress WinForms (not served by any registry): the legend of a chart.
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class Legend
    {
        public string Name { get; set; } = "";
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }
}
