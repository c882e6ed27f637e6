/*
 * Supplies the inherited channel-page settings store with the device ID of its owning page; it
 * accepts only a TChlPage owner and throws for any other owner.
 */
using System.Windows.Forms;
using CPub;
using CPub.Host;
using FenveDor;

namespace N69200.Host
{
    //通道页参数存储
    class TChlPageINI : TPubChlPageINI_V2
    {
        protected override TDevID GetDevID()
        {
            if (FOwnerChlPage is TChlPage)
            {
                return (FOwnerChlPage as TChlPage).DevID;
            }
            else
            {
                throw thowExp();
            }
        }
    }
}
