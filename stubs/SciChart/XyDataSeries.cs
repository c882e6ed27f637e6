// Stand-in for SciChart's data series (WPF chart, not served by any registry): holds the
// appended points and gives their range.
using System;
using System.Collections.Generic;
using System.Linq;
using SciChart.Data.Model;

namespace SciChart.Charting.Model.DataSeries
{
    public interface IDataSeries
    {
        string SeriesName { get; set; }
        IRange XRange { get; }
        IRange YRange { get; }
        void Clear();
    }

    public class XyDataSeries<TX, TY> : IDataSeries
        where TX : IComparable
        where TY : IComparable
    {
        private readonly List<TX> FXValues = new List<TX>();
        private readonly List<TY> FYValues = new List<TY>();

        public string SeriesName { get; set; }
        public IRange XRange => ToRange(FXValues);
        public IRange YRange => ToRange(FYValues);

        /// <summary>
        /// Only stores the point, whereas SciChart's Append also raises the series' change event so
        /// that attached charts redraw.
        /// </summary>
        public void Append(TX AX, TY AY)
        {
            FXValues.Add(AX);
            FYValues.Add(AY);
        }

        public void Clear()
        {
            FXValues.Clear();
            FYValues.Clear();
        }

        /// <summary>
        /// Null while the series is empty.
        /// </summary>
        private static IRange ToRange<T>(List<T> AValues)
        {
            if (AValues.Count == 0)
                return null;
            object tmpMin = AValues.Min();
            object tmpMax = AValues.Max();
            if (tmpMin is DateTime tmpDate)
                return new DateRange(tmpDate, (DateTime)tmpMax);
            return new DoubleRange(Convert.ToDouble(tmpMin), Convert.ToDouble(tmpMax));
        }
    }
}
