/*
 * Holds a port's channels. FindItem returns the first channel whose DevID.Compare matches the
 * given ID, or null when none does.
 */
using System.Collections.Generic;

using FenveDor;

namespace NXI3200.Host
{
    class THostChlList : List<THostChl>
    {
        public THostChl FindItem(TDevID AdevID)
        {
            THostChl result = null;

            for (int i = 0; i < Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    result = this[i];
                    break;
                }
            }

            return result;
        }
    }
}
