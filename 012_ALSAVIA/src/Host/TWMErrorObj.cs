/*
 * Message payloads keyed by device ID: one carries an error flag, the other an IsNG flag.
 */
using FenveDor;

namespace ALSAVIA.Host
{
    class TWMErrorObj
    {
        public TDevID DevID;
        public THostErrorFlag ErrorFlag;
    }

    class TRXStopTest
    {
        public TDevID DevID { get; set; }
        public bool IsNG { get; set; }
    }
}
