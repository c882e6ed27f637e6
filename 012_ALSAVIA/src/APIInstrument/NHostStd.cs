/*
 * Enums shared by the instrument layer: channel status bits, channel work-mode flags and the
 * host-side mode list. TDevModeFunc numbers differ from the device codes; for example, SEQ is 9
 * here but 109 or 129 on the device. NAPIConst.DevFuncToInt and IntToDevFunc convert between the
 * two. Each chesMax equals the highest single bit plus one.
 */
using System;
using System.Windows.Forms;
using CPub;

namespace ALSAVIA.APIInstrument
{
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
        OTP = 0x00200,                      //温度过保护标志
        Err = 0x00400,                      //错误
        chesMax = 0x00401,
    }

    [Flags]
    public enum TDevChlWorkFunc
    {
        None = 0x00,
        CC = 0x01,
        CV = 0x02,
        CP = 0x04,
        CR = 0x08,
        SENSE = 0x10,
        chesMax = 0x11,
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
        LoadEffect = 14,
        DynScan = 15,
        TimeTest = 16,
        Von = 17,
        Discharge = 18,
    }
}
