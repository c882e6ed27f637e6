/*
 * Declares the channel-select handler type for SEQ; SEQV2 and SEQV3 each declare one with the same
 * name.
 */
using System.Windows.Forms;
using ALSAVIA.Host;

namespace ALSAVIA.UIHost.SEQ
{
    public delegate void EventSEQHandlerSelectChl(object Sender, EventSEQHandlerSelectedArgs e);
}
