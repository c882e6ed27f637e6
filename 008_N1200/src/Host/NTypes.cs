/*
 * Host error flag and channel state flags; options combine bitwise.
 */
namespace N1200.Host
{
    using System;

    public enum THostErrorFlag
    {
        eofStop = 1
    }

    [Flags]
    public enum TChlPageZTOptions
    {
        None = 0,
        szoErrorMeasData = 1
    }
}
