/*
 * Payload pairing a device ID with an error flag, posted on read failures.
 */
using System.Windows.Forms;
using CSTX;
using FenveDor;

using DevExpress.XtraEditors;

namespace N3410.Host
{
    public class TWMErrorObj
    {
        public TDevID DevID;
        public THostErrorFlag ErrorFlag;
    }
}
