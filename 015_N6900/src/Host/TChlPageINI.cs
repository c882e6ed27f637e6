/*
 * Gives the inherited INI page logic its device ID by taking it from the owning TChlPage; any
 * other owner raises an exception.
 */
using FenveDor;
using CPub.Host;

namespace N6900.Host
{
    class TChlPageINI : TPubChlPageINI_V2
    {
        protected override TDevID GetDevID()
        {
            if (this.FOwnerChlPage is TChlPage)
            {
                return (FOwnerChlPage as TChlPage).DevID;
            }
            throw base.thowExp();
        }
    }
}
