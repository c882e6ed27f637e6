// Stand-in for DevExpress WinForms (not served by any registry): a series of points (the chart draws them as bars; name and view type are not kept).
using System.ComponentModel;

namespace DevExpress.XtraCharts
{
    public class Series : ISupportInitialize
    {
        public Series() { }
        public Series(string AName, ViewType AViewType) { }

        public SeriesPointCollection Points { get; } = new SeriesPointCollection();

        public void BeginInit() { }
        public void EndInit() { }
    }
}
