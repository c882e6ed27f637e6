// Stand-in for DevExpress WinForms (not served by any registry): an axis of an XY diagram.
namespace DevExpress.XtraCharts
{
    public class Axis
    {
        public string VisibleInPanesSerializable { get; set; } = "";
    }
}
