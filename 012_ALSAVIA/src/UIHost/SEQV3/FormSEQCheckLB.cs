/*
 * Declares the SEQV3 channel-select handler type and the enums for step mode and the result check.
 */
using System.Windows.Forms;
using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost.SEQV3
{
	public delegate void EventSEQHandlerSelectChl(object Sender, EventSEQHandlerSelectedArgs e);

	public enum TSEQ_CheckLB { OFF, ChkV, ChkA, ChkW }

    /// <summary>
    /// The member order gives CC=0, CV=1, CR=2, CP=3, unlike C_MFunc, where CP is 3 and CR is 4.
    /// </summary>
    public enum TSEQ_MF { CC,CV,CR,CP};
}
