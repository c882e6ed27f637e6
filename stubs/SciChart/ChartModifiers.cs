// Stand-in for SciChart's chart modifiers (WPF chart, not served by any registry): they hold the
// settings the chart code gives them; with nothing drawn, no mouse input reaches them.
using System.Collections.Generic;

namespace SciChart.Charting
{
    public enum AxisDragModes
    {
        Scale,
        Pan
    }
}

namespace SciChart.Charting.ChartModifiers
{
    public enum ExecuteOn
    {
        MouseLeftButton,
        MouseMove
    }

    public enum ShowTooltipOptions
    {
        MouseHover
    }

    public interface IChartModifier
    {
    }

    public abstract class ChartModifierBase : IChartModifier
    {
        public ExecuteOn ExecuteOn { get; set; }
    }

    public class ModifierGroup : ChartModifierBase
    {
        public ModifierGroup(params IChartModifier[] AChildModifiers)
        {
            ChildModifiers = new List<IChartModifier>(AChildModifiers);
        }

        public IList<IChartModifier> ChildModifiers { get; }
    }

    public class RubberBandXyZoomModifier : ChartModifierBase
    {
    }

    public class ZoomExtentsModifier : ChartModifierBase
    {
    }

    public class XAxisDragModifier : ChartModifierBase
    {
        public AxisDragModes DragMode { get; set; }
    }

    public class YAxisDragModifier : ChartModifierBase
    {
        public AxisDragModes DragMode { get; set; }
    }

    public class RolloverModifier : ChartModifierBase
    {
        public ShowTooltipOptions ShowTooltipOn { get; set; }
    }
}
