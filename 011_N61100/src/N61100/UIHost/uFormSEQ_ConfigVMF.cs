/*
 * Declares TSEQ_CheckLB, whose explicit values 0 to 3 start at OFF, and TSEQ_MF, whose eight
 * members are implicitly numbered 0 to 7.
 */
using System.Windows.Forms;

namespace N61100.UIHost
{
    /// <summary>
    /// 控制序列方式 lb 项
    /// </summary>
    public enum TSEQ_CheckLB
    {
        OFF = 0,
        ChkV = 1,
        ChkA = 2,
        ChkP = 3
    }

    public enum TSEQ_MF
    {
        CCH,
        CCL,
        CVH,
        CVL,
        CPH,
        CPL,
        CRH,
        CRL
    }
}
