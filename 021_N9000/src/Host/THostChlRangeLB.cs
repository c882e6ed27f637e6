/*
 * Kinds of quantity a channel range can belong to, with None as the default value 0.
 */
using System.Windows.Forms;

namespace N9000.Host
{
    public enum THostChlRangeLB
    {
        None,
        V,
        A,
        P,
        R,
        SlewA,
        SlewV
    }
}
