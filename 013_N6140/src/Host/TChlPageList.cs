/*
 * A list of channel pages with a lookup that returns the first page whose DevID matches the given
 * device ID.
 */
using System.Collections.Generic;
using FenveDor;

namespace N6140.Host
{
    class TChlPageList : List<TChlPage>
    {
        /// <summary>
        /// Scans in order and stops at the first match; returns null when nothing matches or the
        /// list is empty.
        /// </summary>
        public TChlPage FindItem(TDevID AdevID)
        {
            TChlPage vRetValue = null;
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
