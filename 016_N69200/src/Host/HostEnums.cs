/*
 * Bit-flag enums for channel page display options, host error conditions and received-message
 * actions; every value is zero or a power of two, so they combine.
 */
using System;

namespace N69200.Host
{
    [Flags]
    public enum TChlPageZTOptions
    {
        None = 0,
        szoErrorMeasData = 1
    }

    [Flags]
    public enum THostErrorFlag
    {
        None = 0,
        eofStop = 1,
        eofTXFaied = 2
    }

    [Flags]
    public enum TRXMessageFlag
    {
        None = 0,
        OFFStop = 1,
        StopRecordDAT = 2
    }
}
