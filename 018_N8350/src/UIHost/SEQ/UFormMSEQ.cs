/*
 * Defines the check options and load modes that a SEQ list step can take.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using N8350.Host;
using N8350.APIInstrument;


namespace N8350.UIHost.SEQ
{
    /// <summary>
    /// SEQ 步骤检查方式
    /// </summary>
    public enum TSEQ_CheckLB
    {
        OFF = 0,
        ChkV = 1,
        ChkA = 2,
        ChkW = 3,
    }

    /// <summary>
    /// SEQ 步骤加载模式
    /// </summary>
    public enum TSEQ_MF
    {
        /// <summary>
        /// These values differ from TDevModeFunc, where CC is 1 and CP comes before CR, so a direct
        /// cast between the two gives the wrong mode.
        /// </summary>
        CC = 0,
        CV = 1,
        CR = 2,
        CP = 3,
    }
}
