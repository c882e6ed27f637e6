/*
 * Progress message for one script runner: its device ID and its current step index, which may be
 * out of range.
 */
using FenveDor;

namespace ALSAVIA.HostAutotest
{
    class THostSEQSlice
    {
        public TDevID DevID { get; set; }
        public int XMListIndex { get; set; }
    }
}
