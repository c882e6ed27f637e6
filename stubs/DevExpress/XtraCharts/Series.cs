// Stand-in for DevExpress WinForms (not served by any registry): a named series of points shown as ViewType.
using System.ComponentModel;

namespace DevExpress.XtraCharts
{
    public class Series : ISupportInitialize
    {
        public Series() { }
        public Series(string AName, ViewType AViewType) { Name = AName; ViewType = AViewType; }

        public string Name { get; set; } = "";
        public ViewType ViewType { get; set; } = ViewType.Bar;
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();

        public void BeginInit() { }
        public void EndInit() { }
    }
}
