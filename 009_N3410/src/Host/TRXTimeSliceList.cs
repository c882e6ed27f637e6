/*
 * List of time slices; ClearAndFree only calls Clear.
 */
using System.Collections.Generic;

namespace N3410.Host
{
    class TRXTimeSliceList : List<TRXTimeSlice>
    {
        public void ClearAndFree()
        {
            this.Clear();
        }

    }
}
