// Stand-in for SciChart's axis types (WPF chart, not served by any registry): they hold the
// settings the chart code gives them; nothing is drawn.
using SciChart.Data.Model;

namespace SciChart.Charting.Visuals.Axes
{
    public enum AxisAlignment
    {
        Left,
        Right
    }

    public enum AutoRange
    {
        Once,
        Always
    }

    public abstract class AxisBase
    {
        public string Id { get; set; }
        public string AxisTitle { get; set; }
        public AxisAlignment AxisAlignment { get; set; }
        public bool DrawMinorTicks { get; set; }
        public string TextFormatting { get; set; }
        public string CursorTextFormatting { get; set; }
        public DoubleRange GrowBy { get; set; }
        public AutoRange AutoRange { get; set; }
        public IRange VisibleRange { get; set; }
        public System.Windows.Media.Brush TickTextBrush { get; set; }
        public System.Windows.Visibility Visibility { get; set; }
    }

    public class NumericAxis : AxisBase
    {
    }

    public class DateTimeAxis : AxisBase
    {
    }
}
