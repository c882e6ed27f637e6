/*
 * Declares a flag set of channel page options and a host error flag value.
 */
using System;
using System.Windows.Forms;

namespace N8350.Host
{ 
    [Flags]
    public enum TChlPageZTOptions
    {
        None = 0,
        szoErrorMeasData = 0x00000001
    }

    public enum THostErrorFlag
    {
        eofStop = 0x00000001
    }


}
