/*
 * Holds host channels and finds one by comparing DevID captions, returning the first channel whose
 * caption matches, or null when none does.
 */
using System.Collections.Generic;
using FenveDor;
using N3918.APIInstrument;

namespace N3918.Host
{
    /// <summary>
    /// 上位机通道列表类
    /// </summary>
    public class THostChlList : List<THostChl>
    {
        public THostChl FindItem(TDevID ADevID)
        {
            THostChl fRet = null;
            for (int I = 0; I < Count; I++)
            {
                if (base[I].DevID.GetCaption() == ADevID.GetCaption())
                {
                    fRet = base[I];
                    break;
                }
            }
            return fRet;
        }
    }

}
