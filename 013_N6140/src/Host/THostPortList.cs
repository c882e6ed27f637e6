/*
 * A plain list of host ports with no members of its own.
 */
using System.Collections.Generic;

namespace N6140.Host
{
    class THostPortList : List<THostPort>
    {

    }
}
