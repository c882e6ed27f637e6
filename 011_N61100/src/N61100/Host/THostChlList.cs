/*
 * A list of channels with a linear lookup: FindItem returns the first channel whose DevID.Compare
 * matches the given ID, or null if none matches.
 */
using System.Collections.Generic;

namespace N61100.Host
{
    internal class THostChlList : List<THostChl>
    {

        /// <summary>根据设备ID查找对应的通道信息</summary>
        /// <param name="AdevID"></param>
        /// <returns></returns>
        public THostChl FindItem(FenveDor.TDevID AdevID)
        {
            THostChl rAns = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    rAns = this[i];
                    break;
                }
            }
            return rAns;
        }
    }
}
