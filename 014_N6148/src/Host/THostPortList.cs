/*
 * A plain list of host ports with no added behavior.
 */
namespace N6148.Host
{
    using System.Collections.Generic;

    internal class THostPortList : List<THostPort>
    {

    }
}
