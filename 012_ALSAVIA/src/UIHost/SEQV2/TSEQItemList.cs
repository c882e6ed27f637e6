/*
 * Plain list of editable steps with no added behaviour.
 */
using System.Collections.Generic;

namespace ALSAVIA.UIHost.SEQV2
{
    public class TSEQItemList : List<TSEQItem>
    {
    }
}
