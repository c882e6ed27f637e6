/*
 * Gives the INI its device ID from the owning TChlPage; any other or null owner throws.
 */
using CPub.Host;
using FenveDor;


namespace N6140.Host
{
    class TChlPageINI : TPubChlPageINI_V2
    {
        protected override TDevID GetDevID()
        {
            if (FOwnerChlPage is TChlPage)
            {
                return (FOwnerChlPage as TChlPage).DevID;
            }

            throw thowExp();
        }
    }
}
