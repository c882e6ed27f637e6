/*
 * Names the sequence registers twice, once for reading (RD_) and once for writing (WT_), and sets
 * each pair to the same NAPIConst_SEQ address, so both sides follow any change to an address
 * constant. In each half the file-level members come first and the step-level members follow. Only
 * the write half ends with StepStatus and SAVE, which have no read twin.
 */
using N69200.APIInstrument;

namespace N69200.UIHost.SEQ
{
    /// <summary>
    /// Sequence registers as TSEQReadDev and TSEQWriteDev name them: the device reads and writes
    /// a file or step through the same registers (NAPIConst_SEQ), after its number is written to
    /// the FILE_CMD or STEP_CMD register.
    /// </summary>
    internal enum TSEQ_UITxRxCMD
    {
        /// <summary>
        /// An RD_ member and the WT_ member with the same suffix share one underlying value, so
        /// they compare equal after a cast. A switch over this enum cannot list both as separate
        /// case labels, and ToString on such a value may return either name.
        /// </summary>
        RD_FILE_CMD = NAPIConst_SEQ.C_RegAddr_n_Auto_File,
        RD_FILE_StepCount = NAPIConst_SEQ.C_RegAddr_n_Auto_StepNum,
        RD_FILE_LinkFile = NAPIConst_SEQ.C_RegAddr_n_Auto_Link,
        RD_FILE_LinkFileRun = NAPIConst_SEQ.C_RegAddr_n_Auto_Loop,
        RD_STEP_CMD = NAPIConst_SEQ.C_RegAddr_n_Auto_Step,
        RD_STEP_ModeFuncSet = NAPIConst_SEQ.C_RegAddr_n_Auto_Mode,
        RD_STEP_CVH = NAPIConst_SEQ.C_RegAddr_f_Auto_CVHValue,
        RD_STEP_CVL = NAPIConst_SEQ.C_RegAddr_f_Auto_CVLValue,
        RD_STEP_CVM = NAPIConst_SEQ.C_RegAddr_f_Auto_CVMValue,
        RD_STEP_CVSleep = NAPIConst_SEQ.C_RegAddr_f_Auto_CVSleep,
        RD_STEP_CCH = NAPIConst_SEQ.C_RegAddr_f_Auto_CCHValue,
        RD_STEP_CCL = NAPIConst_SEQ.C_RegAddr_f_Auto_CCLValue,
        RD_STEP_CCM = NAPIConst_SEQ.C_RegAddr_f_Auto_CCMValue,
        RD_STEP_CRH = NAPIConst_SEQ.C_RegAddr_f_Auto_CRHValue,
        RD_STEP_CRL = NAPIConst_SEQ.C_RegAddr_f_Auto_CRLValue,
        RD_STEP_CRM = NAPIConst_SEQ.C_RegAddr_f_Auto_CRMValue,
        RD_STEP_CPH = NAPIConst_SEQ.C_RegAddr_f_Auto_CPHValue,
        /// <summary>
        /// The power entries run H, M, L, while CV, CC and CR run H, L, M. The order here changes
        /// no value, because each value comes from its named constant.
        /// </summary>
        RD_STEP_CPM = NAPIConst_SEQ.C_RegAddr_f_Auto_CPMValue,
        RD_STEP_CPL = NAPIConst_SEQ.C_RegAddr_f_Auto_CPLValue,
        RD_STEP_CCR1 = NAPIConst_SEQ.C_RegAddr_f_Auto_CSlope1,
        RD_STEP_CCR2 = NAPIConst_SEQ.C_RegAddr_f_Auto_CSlope2,
        RD_STEP_CVR1 = NAPIConst_SEQ.C_RegAddr_f_Auto_VSlope1,
        RD_STEP_CVR2 = NAPIConst_SEQ.C_RegAddr_f_Auto_VSlope2,
        RD_STEP_ChkLB = NAPIConst_SEQ.C_RegAddr_n_Auto_CheckLBS,
        RD_STEP_ChkMaxV = NAPIConst_SEQ.C_RegAddr_f_Auto_CheckVH,
        RD_STEP_ChkMinV = NAPIConst_SEQ.C_RegAddr_f_Auto_CheckVL,
        RD_STEP_ChkMaxA = NAPIConst_SEQ.C_RegAddr_f_Auto_CheckCH,
        RD_STEP_ChkMinA = NAPIConst_SEQ.C_RegAddr_f_Auto_CheckCL,
        RD_STEP_ChkMaxW = NAPIConst_SEQ.C_RegAddr_f_Auto_CheckPH,
        RD_STEP_ChkMinW = NAPIConst_SEQ.C_RegAddr_f_Auto_CheckPL,
        RD_STEP_OnTime = NAPIConst_SEQ.C_RegAddr_f_Auto_StepTime,
        /// <summary>
        /// The write half repeats each read address. Changing one side's initializer alone would
        /// make a pair point at different registers.
        /// </summary>
        WT_FILE_CMD = NAPIConst_SEQ.C_RegAddr_n_Auto_File,
        WT_FILE_StepCount = NAPIConst_SEQ.C_RegAddr_n_Auto_StepNum,
        WT_FILE_LinkFile = NAPIConst_SEQ.C_RegAddr_n_Auto_Link,
        WT_FILE_LinkFileRun = NAPIConst_SEQ.C_RegAddr_n_Auto_Loop,
        WT_STEP_CMD = NAPIConst_SEQ.C_RegAddr_n_Auto_Step,
        WT_STEP_ModeFuncSet = NAPIConst_SEQ.C_RegAddr_n_Auto_Mode,
        WT_STEP_CVH = NAPIConst_SEQ.C_RegAddr_f_Auto_CVHValue,
        WT_STEP_CVL = NAPIConst_SEQ.C_RegAddr_f_Auto_CVLValue,
        WT_STEP_CVM = NAPIConst_SEQ.C_RegAddr_f_Auto_CVMValue,
        WT_STEP_CVSleep = NAPIConst_SEQ.C_RegAddr_f_Auto_CVSleep,
        WT_STEP_CCH = NAPIConst_SEQ.C_RegAddr_f_Auto_CCHValue,
        WT_STEP_CCL = NAPIConst_SEQ.C_RegAddr_f_Auto_CCLValue,
        WT_STEP_CCM = NAPIConst_SEQ.C_RegAddr_f_Auto_CCMValue,
        WT_STEP_CRH = NAPIConst_SEQ.C_RegAddr_f_Auto_CRHValue,
        WT_STEP_CRL = NAPIConst_SEQ.C_RegAddr_f_Auto_CRLValue,
        WT_STEP_CRM = NAPIConst_SEQ.C_RegAddr_f_Auto_CRMValue,
        WT_STEP_CPH = NAPIConst_SEQ.C_RegAddr_f_Auto_CPHValue,
        WT_STEP_CPM = NAPIConst_SEQ.C_RegAddr_f_Auto_CPMValue,
        WT_STEP_CPL = NAPIConst_SEQ.C_RegAddr_f_Auto_CPLValue,
        WT_STEP_CCR1 = NAPIConst_SEQ.C_RegAddr_f_Auto_CSlope1,
        WT_STEP_CCR2 = NAPIConst_SEQ.C_RegAddr_f_Auto_CSlope2,
        WT_STEP_CVR1 = NAPIConst_SEQ.C_RegAddr_f_Auto_VSlope1,
        WT_STEP_CVR2 = NAPIConst_SEQ.C_RegAddr_f_Auto_VSlope2,
        WT_STEP_ChkLB = NAPIConst_SEQ.C_RegAddr_n_Auto_CheckLBS,
        WT_STEP_ChkMaxV = NAPIConst_SEQ.C_RegAddr_f_Auto_CheckVH,
        WT_STEP_ChkMinV = NAPIConst_SEQ.C_RegAddr_f_Auto_CheckVL,
        WT_STEP_ChkMaxA = NAPIConst_SEQ.C_RegAddr_f_Auto_CheckCH,
        WT_STEP_ChkMinA = NAPIConst_SEQ.C_RegAddr_f_Auto_CheckCL,
        WT_STEP_ChkMaxW = NAPIConst_SEQ.C_RegAddr_f_Auto_CheckPH,
        WT_STEP_ChkMinW = NAPIConst_SEQ.C_RegAddr_f_Auto_CheckPL,
        WT_STEP_OnTime = NAPIConst_SEQ.C_RegAddr_f_Auto_StepTime,
        /// <summary>
        /// Written with 1 before each step's time, which it qualifies.
        /// </summary>
        WT_STEP_StepStatus = NAPIConst_SEQ.C_RegAddr_n_Auto_StepTimeDW,
        /// <summary>
        /// Has no RD_ twin, so reading code has no member for this register.
        /// </summary>
        WT_FILE_SAVE = NAPIConst_SEQ.C_RegAddr_n_Auto_Save,
    }
}
