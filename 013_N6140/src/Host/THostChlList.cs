/*
 * A list of host channels that finds the first channel whose DevID matches the given device ID.
 */
using System.Collections.Generic;
using FenveDor;

namespace N6140.Host
{
    class THostChlList : List<THostChl>
    {
        /// <summary>
        /// Returns null when no entry matches or the list is empty; if entries share an ID, the
        /// earliest one wins.
        /// </summary>
        public THostChl FindItem(TDevID AdevID)
        {
            THostChl vRetValue = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    vRetValue = this[i];
                    break;
                }
            }
            return vRetValue;
        }
    }
}
