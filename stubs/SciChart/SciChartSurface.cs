// Stand-in for SciChart's SciChartSurface (WPF chart, not served by any registry).
// A plain class, not a WPF control: the program's start calls SetRuntimeLicenseKey under Mono,
// which has no WPF. XAML places it by the xmlns below; nothing is drawn.
using System.Collections.Generic;
using System.Windows.Markup;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;

[assembly: XmlnsDefinition("http://schemas.abtsoftware.co.uk/scichart", "SciChart.Charting.Visuals")]

namespace SciChart.Charting.Visuals
{
    public class SciChartSurface
    {
        private static string FRuntimeLicenseKey;
        // Held as object so that loading this class needs no WPF assembly.
        private object FContextMenu;

        public static void SetRuntimeLicenseKey(string AKey)
        {
            FRuntimeLicenseKey = AKey;
        }

        public List<AxisBase> XAxes { get; } = new List<AxisBase>();
        public List<AxisBase> YAxes { get; } = new List<AxisBase>();
        public List<FastLineRenderableSeries> RenderableSeries { get; } = new List<FastLineRenderableSeries>();
        public IChartModifier ChartModifier { get; set; }

        public System.Windows.Controls.ContextMenu ContextMenu
        {
            get { return (System.Windows.Controls.ContextMenu)FContextMenu; }
            set { FContextMenu = value; }
        }

        /// <summary>
        /// Fits the axes of each series that has data to the range of that data.
        /// </summary>
        public void ZoomExtents()
        {
            foreach (var tmpSeries in RenderableSeries)
            {
                if (tmpSeries.DataSeries == null || tmpSeries.DataSeries.XRange == null)
                    continue;
                tmpSeries.XAxis.VisibleRange = tmpSeries.DataSeries.XRange;
                tmpSeries.YAxis.VisibleRange = tmpSeries.DataSeries.YRange;
            }
        }
    }
}
