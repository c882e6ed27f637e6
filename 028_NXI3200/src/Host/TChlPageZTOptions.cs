/*
 * Declares a bit-flag set of channel page options.
 */
using System;
using System.Windows.Forms;
using CPub;
using FenveDor;
using CPubN611.APIInstrument;
using CPubN611;

namespace NXI3200.Host
{
    /// <summary>
    /// Members combine with bitwise OR, so any new member needs its own power-of-two value; None
    /// (0) means no option set.
    /// </summary>
    [Flags]
    public enum TChlPageZTOptions
    {
        None = 0,
        szoErrorMeasData = 1,
    }
}
