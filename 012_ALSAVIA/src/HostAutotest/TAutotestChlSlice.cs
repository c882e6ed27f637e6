/*
 * Progress message for one channel: its device ID and elapsed milliseconds, never negative.
 */
using FenveDor;

namespace ALSAVIA.HostAutotest
{
    class TAutotestChlSlice
    {
        public TDevID DevID { get; set; }
        public double OnTime { get; set; }
    }
}
