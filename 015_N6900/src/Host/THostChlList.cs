/*
 * Holds one port's channels; FindItem returns the first channel whose DevID matches by Compare, or
 * null when none matches.
 */
using System.Collections.Generic;

using FenveDor;
using N6900.APIInstrument;

namespace N6900.Host
{
    /// <summary>
    /// 通道列表
    /// </summary>
    class THostChlList:List<THostChl>
    {
        public THostChl FindItem(TDevID AdevID)
        {
            THostChl Result = null;
            for(int i=0; i < this.Count; i++)
            {
                if(this[i].DevID.Compare(AdevID))
                {
                    Result = this[i];
                    break;
                }
            }
            return Result;
        }
    }
}
