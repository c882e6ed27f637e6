using System;

namespace CPubBattery.APIInstrument;


/// <summary>
/// 设备通道状态
/// </summary>
[Flags]
public enum TDevChlStates
{
    /// <summary>
    /// Single-bit values, so several states can be OR-ed together and tested per bit.
    /// </summary>
    None = 0,
    OV = 1,
    OC = 2,
    OP = 4,
    OT = 8,
    RV = 0x10,
    RC = 0x20,
    OVP = 0x40,
    OCP = 0x80,
    OPP = 0x100,
    OTP = 0x200,
    Short = 0x400,
    Sense = 0x800,
    Err = 0x1000,
    /// <summary>
    /// This value shares bits with OV and Err, so test it by equality rather than as a flag.
    /// </summary>
    chesMax = 0x1001,
    // States of 019_N8352 and 021_N9000 that no member above means
    DELTAP = 0x2000,
    HRBL = 0x4000,
    Persis = 0x8000,

    // The modules name the members so (019_N8352, 020_IXSATRA, 021_N9000)
    dcsNone = None, dcs_None = None,
    CC = OC, Dcc = OC, Imax = OC,
    CV = OV, Vmax = OV,
    CP = OP, Pmax = OP,
    REV = RV,
    DOCP = OCP,
    HardState = Err,
}
