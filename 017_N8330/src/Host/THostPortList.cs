/*
 * Plain list of host ports with no added behaviour.
 */
using System.Collections.Generic;
namespace N8330.Host
{
    class THostPortList:List<THostPort>
    {
    }
}
