/*
 * Declares the SEQV2 channel-select handler type, separate from the SEQ and SEQV3 ones.
 */
using System.Windows.Forms;
using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost.SEQV2
{
	public delegate void EventSEQHandlerSelectChl(object Sender, EventSEQHandlerSelectedArgs e);
}
