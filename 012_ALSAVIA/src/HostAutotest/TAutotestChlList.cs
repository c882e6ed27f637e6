/*
 * List of test channels with a linear lookup by device ID.
 */
using System.Collections.Generic;
using FenveDor;

namespace ALSAVIA.HostAutotest
{
    class TAutotestChlList : List<TAutotestChl>
    {
        public void ClearAndFree()
        {
            this.Clear();
        }

        /// <summary>
        /// Returns the first channel whose DevID.Compare matches, or null when none does.
        /// </summary>
        public TAutotestChl FindItem(TDevID ADevID)
        {
            TAutotestChl ret = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].DevID.Compare(ADevID) == true)
                {
                    ret = this[i];
                    break;
                }
            }

            return ret;
        }
    }
}
