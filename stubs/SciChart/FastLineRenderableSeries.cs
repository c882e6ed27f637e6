// Stand-in for SciChart's FastLineRenderableSeries (WPF chart, not served by any registry):
// ties a data series to its axes; nothing is drawn.
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Axes;

namespace SciChart.Charting.Visuals.RenderableSeries
{
    public class FastLineRenderableSeries
    {
        public System.Windows.Media.Color Stroke { get; set; }
        public int StrokeThickness { get; set; }
        public AxisBase XAxis { get; set; }
        public AxisBase YAxis { get; set; }
        public string YAxisId { get; set; }
        public IDataSeries DataSeries { get; set; }
    }
}
