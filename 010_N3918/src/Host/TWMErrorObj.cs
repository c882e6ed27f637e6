/*
 * Message pairing a device ID with an error flag for posting.
 */
using FenveDor;

namespace N3918.Host
{
    public class TWMErrorObj
    {
        public TDevID DevID;        // 设备编号,DevID永远都是Host设备的ID
        public THostErrorFlag ErrorFlag;
    }

}
