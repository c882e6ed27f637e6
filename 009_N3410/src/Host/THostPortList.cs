/*
 * Typed list of THostPort objects, adding nothing to List.
 */
using System.Collections.Generic;

namespace N3410.Host
{
    class THostPortList:List<THostPort>
    {
    }
}
