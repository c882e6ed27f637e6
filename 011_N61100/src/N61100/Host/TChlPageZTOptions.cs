/*
 * Combinable flags: None is zero, szoErrorMeasData sets the lowest bit.
 */
using System;

namespace N61100.Host
{
    [Flags]
    public enum TChlPageZTOptions
    {

        None = 0,

        szoErrorMeasData = 0x1,
    }
}
