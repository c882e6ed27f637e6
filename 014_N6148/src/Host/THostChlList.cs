/*
 * Finds a channel by comparing device captions and returns the first match, or null when none
 * matches.
 */
namespace N6148.Host
{
    using FenveDor;
    using System.Collections.Generic;

    internal class THostChlList : List<THostChl>
    {
        public THostChl FindItem(TDevID ADevID)
        {
            THostChl result = null;

            for(int i = 0; i < this.Count; i++)
            {
                if(this[i].DevID.GetCaption() == ADevID.GetCaption())
                {
                    result = this[i];
                    break;
                }
            }

            return result;
        }
    }
}
