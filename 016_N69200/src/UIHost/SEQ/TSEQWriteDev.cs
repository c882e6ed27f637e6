/*
 * Sends a TSEQFile to the device over the host channel's port and then has the device store it.
 * WriteSEQFile selects the file by number, writes the step count, link file and run count, and
 * writes each step through WriteSEQFileStep. A file with no steps gets one filler step through
 * WriteSEQFileStepNone instead, and the method then ends with Save. Each port call leaves its
 * success in the shared FLastbRet field, and a failed ChkFileInfo or ChkStepInfo check returns
 * false at once, leaving whatever was already sent on the device.
 */
using System;


namespace N69200.UIHost.SEQ
{
    /// <summary>
    /// 写指定的指令
    /// </summary>
    class TSEQWriteDev : TCustomDevRW
    {
        /// <summary>
        /// Tells the device to store the file, then waits 200 ms before anything else is sent. The
        /// result is left in FLastbRet.
        /// </summary>
        private void Save()
        {
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_FILE_SAVE, 1);
            System.Threading.Thread.Sleep(200);
        }
        /// <summary>
        /// 写记录
        /// </summary>
        public bool WriteSEQFile(TSEQFile AFile)
        {
            bool result = false;

            FFileBH = AFile.BH;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_FILE_CMD, AFile.BH);
            if (!ChkFileInfo("ErrCode " + ((int)TSEQ_UITxRxCMD.WT_FILE_CMD).ToString())) return result;
            // The device is always given at least one step, so an empty file sends a count of 1 to
            // match the filler step written below. For example, 0 steps sends 1 and 4 steps sends
            // 4.
            int iCount;
            if (AFile.Steps.Count <= 0)
                iCount = 1;
            else
                iCount = AFile.Steps.Count;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_FILE_StepCount, iCount);
            if (!ChkFileInfo("ErrCode " + ((int)TSEQ_UITxRxCMD.WT_FILE_StepCount).ToString())) return result;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_FILE_LinkFile, AFile.Config.LinkFileBH);
            if (!ChkFileInfo("ErrCode " + ((int)TSEQ_UITxRxCMD.WT_FILE_LinkFile).ToString())) return result;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_FILE_LinkFileRun, AFile.Config.RunCount);
            if (!ChkFileInfo("ErrCode " + ((int)TSEQ_UITxRxCMD.WT_FILE_LinkFileRun).ToString())) return result;
            // Steps are numbered from 1. The loop ignores WriteSEQFileStep's return value and
            // stops when FLastbRet is false.
            if (AFile.Steps.Count > 0)
                for (int i = 0; i < AFile.Steps.Count; ++i)
                {
                    TSEQStepItem aItem = AFile.Steps[i];
                    WriteSEQFileStep(aItem, i + 1);
                    if (!FLastbRet) return result;
                }
            else
            {
                // Neither the filler step's return value nor its FLastbRet is checked here,
                // because Save overwrites FLastbRet and only the save result decides success.
                WriteSEQFileStepNone(1);
            }
            // Save is reached only after every step was sent, and the check below tests its
            // result.
            Save();
            if (!ChkFileInfo("ErrCode " + ((int)TSEQ_UITxRxCMD.WT_FILE_SAVE).ToString())) return result;
            result = true;
            return result;
        }

        /// <summary>
        /// Writes one step, selected by its 1-based number. The mode integer from GetModeFuncToInt
        /// goes first, and the mode then decides which setpoint, rate and limit commands follow.
        /// </summary>
        private bool WriteSEQFileStep(TSEQStepItem AStep, int AStepBH)
        {
            bool result = false;

            FnStep = AStepBH;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_STEP_CMD, AStepBH);
            if (!ChkStepInfo("Err:" + ((int)TSEQ_UITxRxCMD.WT_STEP_CMD).ToString())) return result;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_STEP_ModeFuncSet, AStep.GetModeFuncToInt());
            if (!ChkStepInfo("Err:" + ((int)TSEQ_UITxRxCMD.WT_STEP_ModeFuncSet).ToString())) return result;
            // CVBH and CVBL reuse the CVH and CVL setpoint commands. A mode that is not listed
            // sends no setpoint, and FLastbRet still holds the mode write's result, which has
            // already passed its check.
            switch (AStep.ModeFunc)
            {
                case TSEQ_MF.CCH:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CCH, AStep.SetValue);
                    break;
                case TSEQ_MF.CCL:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CCL, AStep.SetValue);
                    break;
                case TSEQ_MF.CCM:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CCM, AStep.SetValue);
                    break;
                case TSEQ_MF.CVH:
                case TSEQ_MF.CVBH:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CVH, AStep.SetValue);
                    break;
                case TSEQ_MF.CVL:
                case TSEQ_MF.CVBL:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CVL, AStep.SetValue);
                    break;
                case TSEQ_MF.CVM:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CVM, AStep.SetValue);
                    break;
                case TSEQ_MF.CRH:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CRH, AStep.SetValue);
                    break;
                case TSEQ_MF.CRL:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CRL, AStep.SetValue);
                    break;
                case TSEQ_MF.CRM:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CRM, AStep.SetValue);
                    break;
                case TSEQ_MF.CPH:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CPH, AStep.SetValue);
                    break;
                case TSEQ_MF.CPL:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CPL, AStep.SetValue);
                    break;
                case TSEQ_MF.CPM:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CPM, AStep.SetValue);
                    break;
            }
            if (!ChkStepInfo("Err SetValue")) return result;
            if (AStep.IsCV())
            {
                // CVSleep is an integer on the step, but it is cast to double and sent with the
                // float write, the same way the read side receives it as a float.
                FLastbRet = FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CVSleep, (double)AStep.CVSleep);
                if (!ChkStepInfo("Err CVSleep")) return result;
            }

            if (AStep.ModeFunc == TSEQ_MF.CVH ||
                AStep.ModeFunc == TSEQ_MF.CVL ||
                AStep.ModeFunc == TSEQ_MF.CVBH ||
                AStep.ModeFunc == TSEQ_MF.CVBL ||
                AStep.ModeFunc == TSEQ_MF.CVM)
            {
                // Each rate is sent only when it is greater than 0. A zero or negative rate skips
                // both its command and its check, so nothing for that rate reaches the device.
                if (AStep.Rate1 > 0)
                {
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CVR1, AStep.Rate1);
                    if (!ChkStepInfo("Err CVR1")) return result;
                }
                if (AStep.Rate2 > 0)
                {
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CVR2, AStep.Rate2);
                    if (!ChkStepInfo("Err CVR2")) return result;
                }
            }
            else
            {
                if (AStep.Rate1 > 0)
                {
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CCR1, AStep.Rate1);
                    if (!ChkStepInfo("Err CCR1")) return result;
                }
                if (AStep.Rate2 > 0)
                {
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CCR2, AStep.Rate2);
                    if (!ChkStepInfo("Err CCR2")) return result;
                }
            }
            // Every real step is sent with a step status of 1 before its on time. The read side
            // has no matching read for this value.
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_STEP_StepStatus, 1);
            if (!ChkStepInfo("Err:" + ((int)TSEQ_UITxRxCMD.WT_STEP_StepStatus).ToString())) return result;
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_OnTime, AStep.OnTime);
            if (!ChkStepInfo("Err:" + ((int)TSEQ_UITxRxCMD.WT_STEP_OnTime).ToString())) return result;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_STEP_ChkLB, AStep.GetChkLBInt());
            if (!ChkStepInfo("Err:" + ((int)TSEQ_UITxRxCMD.WT_STEP_ChkLB).ToString())) return result;
            // Limits are sent only for ChkV, ChkA and ChkW. Any other check type sends only the
            // type integer above.
            switch (AStep.ChkLB)
            {
                case TSEQ_CheckLB.ChkV:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_ChkMinV, AStep.ChkMin);
                    if (!ChkStepInfo("Err ChkMinV")) return result;
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_ChkMaxV, AStep.ChkMax);
                    if (!ChkStepInfo("Err ChkMaxV")) return result;
                    break;
                case TSEQ_CheckLB.ChkA:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_ChkMinA, AStep.ChkMin);
                    if (!ChkStepInfo("Err ChkMinA")) return result;
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_ChkMaxA, AStep.ChkMax);
                    if (!ChkStepInfo("Err ChkMaxA")) return result;
                    break;
                case TSEQ_CheckLB.ChkW:
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_ChkMinW, AStep.ChkMin);
                    if (!ChkStepInfo("Err ChkMinW")) return result;
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_ChkMaxW, AStep.ChkMax);
                    if (!ChkStepInfo("Err ChkMaxW")) return result;
                    break;
            }
            result = true;
            return result;
        }

        /// <summary>
        /// Writes a filler step by number without checking any call: mode 0, CCH and CCL setpoints
        /// of 0, an on time of 1 and check type 0. The three float writes are not stored in
        /// FLastbRet, so it ends up holding the check-type write's result. The method returns false
        /// in every case.
        /// </summary>
        public bool WriteSEQFileStepNone(int AStepBH)
        {
            bool result = false;
            FnStep = AStepBH;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_STEP_CMD, AStepBH);
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_STEP_ModeFuncSet, 0);
            FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CCH, 0);
            FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_CCL, 0);
            FChl.HostChl.NTXPort.WriteFloat((int)TSEQ_UITxRxCMD.WT_STEP_OnTime, 1);
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_STEP_ChkLB, 0);


            return result;
        }

        /// <summary>
        /// 设置写指令结束
        /// </summary>
        public void WriteSEQEnd()
        {
            // Sends the file select command with a value of 1. The result is neither stored in
            // FLastbRet nor checked.
            FChl.HostChl.NTXPort.WriteInteger((int)TSEQ_UITxRxCMD.WT_FILE_CMD, 1);
        }

    }

}
