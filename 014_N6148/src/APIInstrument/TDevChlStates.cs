namespace N6148.APIInstrument
{
    using System;

    /// <summary>
    /// Channel protection bits of the status words (registers 303/304); they can be combined.
    /// </summary>
    [Flags]
    public enum TDevChlStates
    {
        None = 0,
        OV = 0x00001,                       //电压过载标志
        OC = 0x00002,                       //电流过载标志
        OP = 0x00004,                       //功率过载标志
        OT = 0x00008,                       //超时标志
        RV = 0x00010,                       //反接标志
        RC = 0x00020,                       //反流标志
        OVP = 0x00040,                      //电压过保护标志
        OCP = 0x00080,                      //电流过保护标志
        OPP = 0x00100,                      //功率过保护标志
    }
}
