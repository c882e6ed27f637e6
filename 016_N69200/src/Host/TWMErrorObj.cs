/*
 * Names a device and the error flag raised for it.
 */
namespace N69200.Host
{
    public class TWMErrorObj
    {
        public FenveDor.TDevID DevID { get; set; }

        public THostErrorFlag ErrorFlag { get; set; }
    }
}
