/*
 * Two enums for sequence property choices; TSEQ_CheckLB's zero default is OFF.
 */
using N6900.Host;
using N6900.APIInstrument;
namespace N6900.UIHost.SEQ
    {
    public enum TSEQ_CheckLB { OFF, ChkV, ChkA, ChkW }
    public enum TSEQ_MF { CCH, CCL, CVH, CVL, CVBH, CVBL, CRH, CRL, CP }
    }
