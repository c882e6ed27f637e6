/*
 * SciChart data series of DateTime X and double Y values, unchanged.
 */
namespace SymeRel.NChart
{
    using System;
    using SciChart.Charting.Model.DataSeries;

    internal class TVoltCurData
        : XyDataSeries<DateTime, double>
    {
        public TVoltCurData()
        {

        }
    }
}
