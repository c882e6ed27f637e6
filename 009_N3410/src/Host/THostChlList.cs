using System.Collections.Generic;

namespace N3410.Host
{
    /// <summary>
    /// Channels served by one port, polled in list order.
    /// </summary>
    class THostChlList: List<THostChl>
    {
    }
}
