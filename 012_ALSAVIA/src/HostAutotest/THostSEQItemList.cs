/*
 * List of runtime script steps; ClearAndFree only empties it.
 */
using System.Collections.Generic;

namespace ALSAVIA.HostAutotest
{
    class THostSEQItemList : List<THostSEQItem>
    {
        public void ClearAndFree()
        {
            this.Clear();
        }
    }
}
