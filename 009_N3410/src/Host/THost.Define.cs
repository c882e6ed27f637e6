/*
 * Declares the Stop error flag and a card ID and version struct.
 */
using CPub;

namespace N3410.Host
{
    public enum THostErrorFlag
    {
        Stop = 0x01,
    }

    struct THostPortTXCS
    {
        public string FCardID;
        public double dVer;
    }
}
