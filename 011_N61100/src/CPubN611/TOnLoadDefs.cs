/*
 * Small shared enums: a host error flag, channel range labels numbered None = 0 to SlewV = 6, and
 * TDevChlStates, whose bits 0 to 8 equal NAPIConst.CZT_BIT_*.
 */
using CPubN611.APIInstrument;
using System;

namespace CPubN611
{
    public enum THostErrorFlag { eofStop = 1 << 0 };
    /// <summary>
    /// 主机通道档位标志
    /// </summary>
    public enum THostChlRangeLB
    {
        None = 0, V, A, P, R, SlewA, SlewV
    }
}

namespace CPubN611.APIInstrument
{
    [Flags]
    public enum TDevChlStates
    {
        None = 0,
        OV = 1,
        OC = 1 << 1,
        OP = 1 << 2,
        OT = 1 << 3,
        RV = 1 << 4,
        RC = 1 << 5,
        OVP = 1 << 6,
        OCP = 1 << 7,
        OPP = 1 << 8,
        OTP = 1 << 9,
        Err = 1 << 10,
        /// <summary>
        /// Numerically equals OV | Err (1 + 1024).
        /// </summary>
        chesMax = 1025
    }
}
