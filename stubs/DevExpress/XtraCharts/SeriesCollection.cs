// Stand-in for DevExpress WinForms (not served by any registry): the series of a chart; EndUpdate redraws the chart.
using System.Collections.Generic;

namespace DevExpress.XtraCharts
{
    public class SeriesCollection : List<Series>
    {
        private readonly ChartControl FOwner;

        public SeriesCollection(ChartControl AOwner) { FOwner = AOwner; }

        public void BeginUpdate() { }
        public void EndUpdate() { FOwner.Invalidate(); }
    }
}
