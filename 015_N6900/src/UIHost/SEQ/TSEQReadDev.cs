/*
 * Reads a sequence file and all its steps from the instrument through the channel's port, one
 * register at a time. DoFile first writes the file number to register 91, which selects it. It
 * then reads the step count, linked file and run count, and hands each step to DoStep. DoStep
 * writes the step number to register 93 and then reads that step's mode, set value, rates,
 * on-time, check type and limits. Each read sets FLastbRet and is tested through _PutErrorRegAddr
 * or ChkStepInfo. The first failure ends the read with false, leaving the file partly filled.
 */
using N6900.APIInstrument;
using FenveDor;

namespace N6900.UIHost.SEQ
{
    class TSEQReadDev : TCustomDevRW
    {
        #region 发送

        /// <summary>
        ///类似TSEQ_UI_cmd中的MBCommand 
        /// </summary>
        public bool DoFile(TSEQFile AFile)
        {
            // Every early exit returns this false. Only the final line returns true.
            bool Result = false;

            FFileBH = AFile.BH;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(91, AFile.BH);
            if (!_PutErrorRegAddr(91)) return Result;

            //获取步骤清除
            int nCount;
            // Register 92 must be read only after the selection at 91 has been written.
            FLastbRet = FChl.HostChl.NTXPort.ReadInteger(92, out nCount);
            if (!_PutErrorRegAddr(92)) return Result;
            // Existing items are dropped and one placeholder with -1 is added per step reported. A
            // count of 0 leaves the file empty and skips the step loop.
            AFile.ClearItems();
            for (int i = 0; i < nCount; i++)
            {
                AFile.AddItem(-1);
            }

            // The same variable is reused for register 133 (linked file number) and register 134
            // (run count).
            FLastbRet = FChl.HostChl.NTXPort.ReadInteger(133, out nCount);
            if (!_PutErrorRegAddr(133)) return Result;
            AFile.Config.LinkFileBH = nCount;

            FLastbRet = FChl.HostChl.NTXPort.ReadInteger(134, out nCount);
            if (!_PutErrorRegAddr(134)) return Result;
            AFile.Config.RunCount = nCount;

            if (AFile.Steps.Count > 0)
            {
                for (int i = 0; i < AFile.Steps.Count; i++)
                {
                    TSEQStepItem Step = AFile.Steps[i];
                    // Steps are numbered from 1 on the device, so list index 0 is step 1. The loop
                    // stops on FLastbRet, not on DoStep's return value.
                    DoStep(Step, i + 1);
                    if (!FLastbRet)
                        return Result;
                }
            }

            return true;
        }

        /// <summary>
        ///类似TSEQ_UI_cmd中的MBget_Steproperty，MBGet_step_all
        ///特殊一点是不通过全局值FStepBH,通过传进来的BH去读步骤信息
        /// </summary>
        /// <param name="AStepBH">步骤编号</param>
        private bool DoStep(TSEQStepItem AStep, int AStepBH)
        {
            bool result = false;
            FnStep = AStepBH;

            // Writing the step number first selects the step, and all of registers 94 to 113 read
            // below refer to it.
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(93, AStepBH);
            if (!ChkStepInfo("Err StepEdit")) return result;

            int nTmp;

            FLastbRet = FChl.HostChl.NTXPort.ReadInteger(94, out nTmp);
            if (!ChkStepInfo("Err StepMode")) return result;

            AStep.ModeFunc = (TSEQ_MF)nTmp;
            double dTmp;
            // The set-value register depends on the mode. CCH reads 97, CCL 98, CVH and CVBH 95,
            // CVL and CVBL 96, CRH 99, CRL 100 and CP 101. Any other mode reads nothing, gets 0
            // and forces FLastbRet true so the check passes.
            switch (AStep.ModeFunc)
            {
                case TSEQ_MF.CCH:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(97, out dTmp);
                    break;
                case TSEQ_MF.CCL:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(98, out dTmp);
                    break;
                case TSEQ_MF.CVH:
                case TSEQ_MF.CVBH:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(95, out dTmp);
                    break;
                case TSEQ_MF.CVL:
                case TSEQ_MF.CVBL:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(96, out dTmp);
                    break;
                case TSEQ_MF.CRH:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(99, out dTmp);
                    break;
                case TSEQ_MF.CRL:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(100, out dTmp);
                    break;
                case TSEQ_MF.CP:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(101, out dTmp);
                    break;
                default:
                    FLastbRet = true;
                    dTmp = 0;
                    break;
            }

            if (!ChkStepInfo("Err SetValue")) return result;

            AStep.SetValue = dTmp;

            // The four CV modes take their two rates from registers 104 and 105. Every other mode,
            // including those without a set value, uses 102 and 103.
            switch (AStep.ModeFunc)
            {
                case TSEQ_MF.CVH:
                case TSEQ_MF.CVL:
                case TSEQ_MF.CVBH:
                case TSEQ_MF.CVBL:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(104, out dTmp);
                    if (!ChkStepInfo("Err CVR1")) return result;
                    AStep.Rate1 = dTmp;

                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(105, out dTmp);
                    if (!ChkStepInfo("Err CVR2")) return result;
                    AStep.Rate2 = dTmp;
                    break;
                default:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(102, out dTmp);
                    if (!ChkStepInfo("Err CCR1")) return result;
                    AStep.Rate1 = dTmp;

                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(103, out dTmp);
                    if (!ChkStepInfo("Err CCR2")) return result;
                    AStep.Rate2 = dTmp;
                    break;
            }

            FLastbRet = FChl.HostChl.NTXPort.ReadFloat(113, out dTmp);
            if (!ChkStepInfo("Err:" + 113.ToString())) return result;
            AStep.OnTime = dTmp;

            FLastbRet = FChl.HostChl.NTXPort.ReadInteger(106, out nTmp);
            if (!ChkStepInfo("Err:" + 106.ToString())) return result;
            AStep.ChkLB = (TSEQ_CheckLB)nTmp;

            double dMax;
            double dMin;

            dMax = 0;
            dMin = 0;
            // Limits are read minimum first, then maximum: 108 and 107 for voltage, 110 and 109
            // for current, 112 and 111 for power. Any other check type leaves both at 0, and the
            // step still receives them.
            switch (AStep.ChkLB)
            {
                case TSEQ_CheckLB.ChkV:
                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(108, out dMin);
                    if (!ChkStepInfo("Err ChkMinV")) return result;

                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(107, out dMax);
                    if (!ChkStepInfo("Err ChkMaxV")) return result;
                    break;
                case TSEQ_CheckLB.ChkA:

                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(110, out dMin);
                    if (!ChkStepInfo("Err ChkMinA")) return result;

                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(109, out dMax);
                    if (!ChkStepInfo("Err ChkMaxA")) return result;
                    break;
                case TSEQ_CheckLB.ChkW:

                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(112, out dMin);
                    if (!ChkStepInfo("Err ChkMinW")) return result;

                    FLastbRet = FChl.HostChl.NTXPort.ReadFloat(111, out dMax);
                    if (!ChkStepInfo("Err ChkMaxW")) return result;
                    break;
            }
            AStep.ChkMin = dMin;
            AStep.ChkMax = dMax;

            return true;
        }
        #endregion


    }
}
