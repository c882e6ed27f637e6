/*
 * A plain list of host ports with no added members.
 */
using System.Collections.Generic;

namespace N6900.Host
{
    class THostPortList:List<THostPort>
    {

    }
}
