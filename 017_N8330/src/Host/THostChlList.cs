/*
 * Holds the channels of one port; FindItem returns the first channel whose device caption matches
 * ADevID's caption text, or null.
 */
using System.Collections.Generic;
using FenveDor;
namespace N8330.Host
{
    class THostChlList:List<THostChl>
    {
        public THostChl FindItem(TDevID ADevID)
        {
            THostChl ret = null;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].DevID.GetCaption() == ADevID.GetCaption()) 
                {
                    ret = this[i];
                    break;
                }
            }
            return ret;
        }
    }
}
