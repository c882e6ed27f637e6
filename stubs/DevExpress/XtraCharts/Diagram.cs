// Stand-in for DevExpress WinForms (not served by any registry): the base of a chart's diagram.
using System.ComponentModel;

namespace DevExpress.XtraCharts
{
    public class Diagram : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
