/*
 * Declares two enums of selectable device functions, one for modes and one for properties; in
 * both, None comes first and equals zero, so default-initialised values read as None.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using NorleBex;

namespace CPubN611.APIInstrument
{
    public enum TDevModeFunc
    {
        None,
        CC,
        CV,
        CP,
        CR,
        CCD,
        CVD,
        CPD,
        CRD,
        SEQ,
        OCP,
        OVP,
        OPP,
        shortTest,
        LoadEffect,
        DynScan,
        TimeTest,
        Von,
        Discharge,
        Charge,
        CVCC,
        CRCC,
        CPCC,
        CVCR,
        LED,
        List,
        SZ
    }

    public enum TDevPropFunc
    {
        None,
        Prop,
        OVP,
        Onther
    }
}
