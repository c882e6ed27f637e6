/*
 * Device type codes: NB101 to NB103 take 0 to 2, and Custom is fixed at 99.
 */
namespace N9000.Config
{
    public enum TDevLX
    {
        NB101,
        NB102,
        NB103,
        Custom = 99
    }
}
