/*
 * List of script files with a lookup by the device ID stored in each file's script.
 */
using System.Collections.Generic;
using FenveDor;

namespace ALSAVIA.UIHost.SEQV2
{
    class TSEQFileList : List<TSEQFile>
    {
        public void ClearAndFree()
        {
            this.Clear();
        }

        /// <summary>
        /// Linear search that returns the first match, or null when none matches.
        /// </summary>
        public TSEQFile FindItem(TDevID AdevID)
        {
            TSEQFile ret = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].SEQ.DevID.Compare(AdevID))
                {
                    ret = this[i];
                    break;
                }
            }

            return ret;
        }
    }
}
