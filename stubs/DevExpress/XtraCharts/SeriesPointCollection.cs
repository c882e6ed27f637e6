// Stand-in for DevExpress WinForms (not served by any registry): the points of a series.
using System.Collections.Generic;

namespace DevExpress.XtraCharts
{
    public class SeriesPointCollection : List<SeriesPoint>
    {
    }
}
