/*
 * Enums shared by the instrument layer. They cover the range codes, channel fault and protection
 * states stored as bit flags, the load mode functions, and the property functions.
 */
using System;

namespace N69200.APIInstrument
{
    /// <summary>
    /// The member order gives H=0, L=1, M=2. The device range register uses 0=L, 1=H, 2=M, so
    /// CalcRangeTow maps register codes explicitly instead of casting.
    /// </summary>
    public enum TDevCCRange { H, L, M }

    /// <summary>
    /// Each state from OV to Err is a distinct power of two, so several can be combined and tested
    /// with bitwise operators.
    /// </summary>
    [Flags]
    public enum TDevChlStates
    {
        None = 0,
        OV = 1,
        OC = 2,
        OP = 4,
        OT = 8,
        RV = 16,
        RC = 32,
        OVP = 64,
        OCP = 128,
        OPP = 256,
        OTP = 512,
        Short = 1024,
        Sense = 2048,
        Err = 4096,
        chesMax = 4097
    }

    public enum TDevModeFunc
    {
        None, CC, CV, CR, CP, CCD, CVD, CPD, CRD, ESR, SEQ, Discharge, Charge, MPPT,
        OCP, OVP, OPP, CVCC, CRCC, CPCC, CVCR, CCDWAVE, Sweep, SZ
    }

    public enum TDevPropFunc { None, Prop, VOnOff, Onther }
}
