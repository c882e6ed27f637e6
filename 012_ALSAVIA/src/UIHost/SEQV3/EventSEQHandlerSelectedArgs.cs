/*
 * Carries the chosen item, typed as object, to SEQ V3 selection handlers.
 */
namespace ALSAVIA.UIHost.SEQV3
{
    public class EventSEQHandlerSelectedArgs
    {
        public EventSEQHandlerSelectedArgs()
        {
        }

        public object Selected;
    }
}
