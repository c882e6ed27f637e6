/*
 * The message payload that names a device and the error flag it should act on.
 */
using FenveDor;

namespace N6140.Host
{
    class TWMErrorObj
    {
        public TDevID DevID;
        public THostErrorFlag ErrorFlag;
    }
}
