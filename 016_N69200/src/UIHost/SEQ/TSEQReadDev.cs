/*
 * Pulls a stored sequence file from the device over the host channel's port and fills a TSEQFile
 * with it. DoFile selects the file by number, reads the step count, link file and run count,
 * rebuilds the step list to that count, then calls DoStep for each step, numbered from 1. Every
 * port call stores its success in the shared FLastbRet field, and the next ChkFileInfo or
 * ChkStepInfo call decides whether to stop; stopping returns false and leaves the file partly
 * filled. The later reads carry no file or step number, so each select write has to come before
 * them.
 */
using System;

using CSTX;

namespace N69200.UIHost.SEQ
{
    /// <summary>
    /// 读取指定文件内容
    /// </summary>
    class TSEQReadDev : TCustomDevRW
    {
        /// <summary>
        /// 读记录
        /// </summary>
        public bool DoFile(TSEQFile AFile)
        {
            bool result = false;

            FFileBH = AFile.BH;
            // The select write goes first because the count, link and run reads that follow pass
            // only a command code and depend on this selection.
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.RD_FILE_CMD, AFile.BH);
            if (!ChkFileInfo("ErrCode " + ((int)TSEQ_UITxRxCMD.RD_FILE_CMD).ToString())) return result;
            int sValue;
            FLastbRet = FChl.HostChl.NTXPort.ReadInteger((int)TSEQ_UITxRxCMD.RD_FILE_StepCount, out sValue);
            if (!ChkFileInfo("ErrCode " + ((int)TSEQ_UITxRxCMD.RD_FILE_StepCount).ToString())) return result;
            // The old steps are dropped and the list is rebuilt with blank items, one per counted
            // step. For example, a count of 3 gives three items that DoStep fills as steps 1, 2
            // and 3. A count of zero or less leaves the list empty, so the step loop below does
            // nothing and the method still returns true.
            AFile.ClearItems();
            for (int i = 0; i < sValue; ++i)
            {
                AFile.AddItem();
            }
            // sValue is reused here: after the count loop it is overwritten with the linked file
            // number, and then with the run count.
            FLastbRet = FChl.HostChl.NTXPort.ReadInteger((int)TSEQ_UITxRxCMD.RD_FILE_LinkFile, out sValue);
            if (!ChkFileInfo("ErrCode " + ((int)TSEQ_UITxRxCMD.RD_FILE_LinkFile).ToString())) return result;
            AFile.Config.LinkFileBH = sValue;
            FLastbRet = FChl.HostChl.NTXPort.ReadInteger((int)TSEQ_UITxRxCMD.RD_FILE_LinkFileRun, out sValue);
            if (!ChkFileInfo("ErrCode " + ((int)TSEQ_UITxRxCMD.RD_FILE_LinkFileRun).ToString())) return result;
            AFile.Config.RunCount = sValue;
            // The loop ignores DoStep's return value and tests FLastbRet instead, so the first
            // step whose port call fails ends the whole read.
            if (AFile.Steps.Count > 0)
                for (int i = 0; i < AFile.Steps.Count; ++i)
                {
                    TSEQStepItem aItem = AFile.Steps[i];
                    DoStep(aItem, i + 1);
                    if (!FLastbRet) return result;
                }
            result = true;
            return result;
        }

        /// <summary>
        /// Selects one step by its 1-based number and reads its fields in a fixed order: mode,
        /// setpoint, CV sleep when IsCV is true, two rates, on time, check type and check limits.
        /// The mode is read first because it decides which setpoint and rate commands are sent
        /// after it.
        /// </summary>
        private bool DoStep(TSEQStepItem AStep, int AStepBH)
        {
            bool result = false;

            FnStep = AStepBH;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.RD_STEP_CMD, AStepBH);
            if (!ChkStepInfo("Err:" + ((int)TSEQ_UITxRxCMD.RD_STEP_CMD).ToString())) return result;
            int iMODE;
            FLastbRet = FChl.HostChl.NTXPort.ReadInteger((int)TSEQ_UITxRxCMD.RD_STEP_ModeFuncSet, out iMODE);
            if (!ChkStepInfo("Err:" + ((int)TSEQ_UITxRxCMD.RD_STEP_ModeFuncSet).ToString())) return result;
            AStep.ModeFunc = (TSEQ_MF)iMODE;
            double sValue;
            // The mode picks the setpoint command, and CVBH shares the CVH command while CVBL
            // shares CVL. A mode that is not listed sends no read, stores a setpoint of 0 and sets
            // FLastbRet to true so that the check below passes.
            switch (AStep.ModeFunc)
            {
                case TSEQ_MF.CCH:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CCH, out sValue);
                    break;
                case TSEQ_MF.CCL:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CCL, out sValue);
                    break;
                case TSEQ_MF.CCM:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CCM, out sValue);
                    break;
                case TSEQ_MF.CVH:
                case TSEQ_MF.CVBH:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CVH, out sValue);
                    break;
                case TSEQ_MF.CVL:
                case TSEQ_MF.CVBL:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CVL, out sValue);
                    break;
                case TSEQ_MF.CVM:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CVM, out sValue);
                    break;
                case TSEQ_MF.CRH:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CRH, out sValue);
                    break;
                case TSEQ_MF.CRL:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CRL, out sValue);
                    break;
                case TSEQ_MF.CRM:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CRM, out sValue);
                    break;
                case TSEQ_MF.CPH:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CPH, out sValue);
                    break;
                case TSEQ_MF.CPL:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CPL, out sValue);
                    break;
                case TSEQ_MF.CPM:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CPM, out sValue);
                    break;
                default:
                    FLastbRet = true;
                    sValue = 0;
                    break;
            }
            if (!ChkStepInfo("Err SetValue")) return result;
            AStep.SetValue = sValue;
            if (AStep.IsCV())
            {
                FLastbRet = FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CVSleep, out sValue);
                if (!ChkStepInfo("Err CVSleep")) return result;
                // Convert.ToInt32 rounds to the nearest integer and sends halves to the even
                // neighbour, so 2.5 gives 2 and 3.5 gives 4. A value outside the int range throws,
                // and the empty catch then leaves CVSleep unchanged.
                try
                {
                    AStep.CVSleep = System.Convert.ToInt32(sValue);
                }
                catch { }
            }
            // The five CV modes read the CV rate pair, while every other mode, including one not
            // listed in the setpoint switch, reads the CC rate pair.
            if (AStep.ModeFunc == TSEQ_MF.CVH ||
                AStep.ModeFunc == TSEQ_MF.CVL ||
                AStep.ModeFunc == TSEQ_MF.CVBH ||
                AStep.ModeFunc == TSEQ_MF.CVBL ||
                AStep.ModeFunc == TSEQ_MF.CVM)
            {
                FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CVR1, out sValue);
                if (!ChkStepInfo("Err CVR1")) return result;
                AStep.Rate1 = sValue;
                FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CVR2, out sValue);
                if (!ChkStepInfo("Err CVR2")) return result;
                AStep.Rate2 = sValue;
            }
            else
            {
                FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CCR1, out sValue);
                if (!ChkStepInfo("Err CCR1")) return result;
                AStep.Rate1 =sValue;
                FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_CCR2, out sValue);
                if (!ChkStepInfo("Err CCR2")) return result;
                AStep.Rate2 = sValue;

            }
            FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_OnTime, out sValue);
            if (!ChkStepInfo("Err:" + ((int)TSEQ_UITxRxCMD.RD_STEP_OnTime).ToString())) return result;
            AStep.OnTime = sValue;
            FLastbRet = FChl.HostChl.NTXPort.ReadInteger((int)TSEQ_UITxRxCMD.RD_STEP_ChkLB, out iMODE);
            if (!ChkStepInfo("Err:" + ((int)TSEQ_UITxRxCMD.RD_STEP_ChkLB).ToString())) return result;
            AStep.ChkLB = (TSEQ_CheckLB)iMODE;
            // Both limits start at 0, so a check type other than ChkV, ChkA or ChkW stores 0 for
            // both without any port read.
            double fChkMin = 0, fChkMax = 0;
            switch (AStep.ChkLB)
            {
                case TSEQ_CheckLB.ChkV:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_ChkMinV, out fChkMin);
                    if (!ChkStepInfo("Err ChkMinV")) return result;
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_ChkMaxV, out fChkMax);
                    if (!ChkStepInfo("Err ChkMaxV")) return result;
                    break;
                case TSEQ_CheckLB.ChkA:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_ChkMinA, out fChkMin);
                    if (!ChkStepInfo("Err ChkMinA")) return result;
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_ChkMaxA, out fChkMax);
                    if (!ChkStepInfo("Err ChkMaxA")) return result;
                    break;
                case TSEQ_CheckLB.ChkW:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_ChkMinW, out fChkMin);
                    if (!ChkStepInfo("Err ChkMinW")) return result;
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat((int)TSEQ_UITxRxCMD.RD_STEP_ChkMaxW, out fChkMax);
                    if (!ChkStepInfo("Err ChkMaxW")) return result;
                    break;
            }
            AStep.ChkMin = fChkMin;
            AStep.ChkMax = fChkMax;
            result = true;
            return result;
        }
    }
}
