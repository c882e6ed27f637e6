/*
 * Creates one shared Host.THostObj the first time AfxHostObj is read, and returns that same
 * instance on every later read.
 */
using System.Windows.Forms;
using FenveDor;
using CPub;
using CPubN611;

namespace N61100
{
    partial class G_AppGlobal
    {
        static Host.THostObj G_Host;
        public static Host.THostObj AfxHostObj
        {
            get
            {
                if (G_Host == null) G_Host = new Host.THostObj();
                return G_Host;
            }
        }
    }
}
