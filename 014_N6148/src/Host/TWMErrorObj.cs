/*
 * The message THostChl posts when a capture fails.
 */
namespace N6148.Host
{
    using FenveDor;

    internal class TWMErrorObj
    {
        public TDevID DevID;

        public THostErrorFlag ErrorFlag;
    }
}
