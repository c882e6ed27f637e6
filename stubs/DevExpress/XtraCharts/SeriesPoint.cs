// Stand-in for DevExpress WinForms (not served by any registry): one point of a series: its argument, values and colour.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class SeriesPoint
    {
        public SeriesPoint(object AArgument, double[] AValues) { Argument = AArgument; Values = AValues; }

        public object Argument { get; set; }
        public double[] Values { get; set; } = new double[0];
        public Color Color { get; set; } = Color.Empty;
    }
}
