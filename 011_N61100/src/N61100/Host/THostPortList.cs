/*
 * A list type that holds THostPort objects.
 */
using System.Collections.Generic;

namespace N61100.Host
{
    internal class THostPortList : List<THostPort>
    {
    }
}
