/*
 * Holds channel pages and looks one up by device ID. It walks the list in order and returns the
 * first page whose DevID.Compare matches.
 */
using System.Collections.Generic;

using CPub;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using N3410.APIInstrument;

using FenveDor;


namespace N3410.Host
{
    class TChlPageList : List<TChlPage>
    {
        /// <summary>
        /// Returns null when no page matches; with duplicate IDs the page at the lowest index wins.
        /// </summary>
        public TChlPage FindItem(TDevID AdevID)
        {
            TChlPage Result = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    Result = this[i];
                    break;
                }
            }
            return Result;
        }
        /// <summary>
        /// Returns -1 when the ID is absent, so callers must check the result before indexing with
        /// it.
        /// </summary>
        public int FindItemIndex(TDevID AdevID)
        {
            int Result = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    Result = i;
                    break;
                }
            }
            return Result;
        }
    }
}
