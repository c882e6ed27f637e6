// Stand-in for SciChart's ranges (WPF chart, not served by any registry).
using System;

namespace SciChart.Data.Model
{
    public interface IRange
    {
        void SetMinMax(double AMin, double AMax);
    }

    public class DoubleRange : IRange
    {
        public DoubleRange(double AMin, double AMax)
        {
            Min = AMin;
            Max = AMax;
        }

        public double Min { get; set; }
        public double Max { get; set; }

        public void SetMinMax(double AMin, double AMax)
        {
            Min = AMin;
            Max = AMax;
        }
    }

    public class DateRange : IRange
    {
        public DateRange(DateTime AMin, DateTime AMax)
        {
            Min = AMin;
            Max = AMax;
        }

        public DateTime Min { get; set; }
        public DateTime Max { get; set; }

        /// <summary>
        /// The bounds are given in ticks.
        /// </summary>
        public void SetMinMax(double AMin, double AMax)
        {
            Min = new DateTime((long)AMin);
            Max = new DateTime((long)AMax);
        }
    }
}
