/*
 * Declares the channel status flags and the mode-function enum. TDevChlStates shares its bit
 * values with NAPIConst.CZT_BIT_*. TDevModeFunc numbers differ from the device codes (CC and CV
 * are swapped), so values must go through NAPIConst.DevFuncToInt and IntToDevFunc.
 */
namespace N6140.APIInstrument
{
    using System;

    [Flags]
    public enum TDevChlStates
    {
        chesMax = 0x401,
        None = 0,
        OC = 2,
        OP = 4,
        OT = 8,
        OV = 1,
        OVP = 0x40,
        OCP = 0x80,
        OPP = 0x100,
        OTP = 0x200,
        RC = 0x20,
        RV = 0x10,
        Err = 0x400
    }

    public enum TDevModeFunc
    {
        None = 0,
        CC = 1,
        CV = 2,
        CP = 3,
        CR = 4,
        CCD = 5,
        CVD = 6,
        CPD = 7,
        CRD = 8,
        SEQ = 9,
        OCP = 10,
        OVP = 11,
        OPP = 12,
        shortTest = 13,
        LoadEffect = 14
    }
}
