using System.Collections.Generic;
using FenveDor;

namespace N9000.Host
{
    /// <summary>
    /// 通道列表: the pages of every board; the NB101 pages are reached through FindItemNB101,
    /// GetItemNB101 and ToArrayNB101.
    /// </summary>
    internal class TChlPageList : List<TCustomChlPage>
    {
        public TCustomChlPage FindItem(TDevID AdevID)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                    return this[i];
            }
            return null;
        }

        /// <summary>
        /// Null when no page has the DevID or the page is not an NB101 page.
        /// </summary>
        public TChlPageNB101 FindItemNB101(TDevID AdevID)
        {
            return FindItem(AdevID) as TChlPageNB101;
        }

        public TChlPageNB101 GetItemNB101(int AIndex)
        {
            return this[AIndex] as TChlPageNB101;
        }

        public TChlPageNB101[] ToArrayNB101()
        {
            List<TChlPageNB101> LList = new List<TChlPageNB101>();
            for (int i = 0; i < Count; i++)
            {
                if (this[i] is TChlPageNB101)
                    LList.Add(this[i] as TChlPageNB101);
            }
            return LList.ToArray();
        }
    }
}
