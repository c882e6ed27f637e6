// Stand-in for DevExpress WinForms (not served by any registry): a diagram with an X and a Y axis.
namespace DevExpress.XtraCharts
{
    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }
}
