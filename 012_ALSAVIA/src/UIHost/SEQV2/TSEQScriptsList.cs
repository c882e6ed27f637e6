/*
 * Plain list of scripts with no added behaviour.
 */
using System.Collections.Generic;

namespace ALSAVIA.UIHost.SEQV2
{
    class TSEQScriptsList : List<TSEQScripts>
    {
    }
}
