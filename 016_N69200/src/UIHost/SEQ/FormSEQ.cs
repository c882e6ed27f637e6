/*
 * Sequence step choices pairing each mode with a range, and the limit check type: off, or checking
 * voltage, current or power.
 */
using System.Windows.Forms;
using CSTX;
using CPub;
using N69200.Host;
using N69200.APIInstrument;

namespace N69200.UIHost.SEQ
{
    public enum TSEQ_MF { CCH, CCL, CVH, CVL, CVBH, CVBL, CRH, CRL, CPH, CPL, CCM,CVM,CRM,CPM }
    public enum TSEQ_CheckLB { OFF, ChkV, ChkA, ChkW }
}
