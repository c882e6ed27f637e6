using System.Text;
using CPub;
using LangV2 = CPub.LangV2;

namespace IXSATRA.UIHost.SEQ
{
    /// <summary>
    /// Writes a SEQ file to the channel the way TSOCWriteDev writes the SOC table: count, run
    /// count, then per step the step number and its values. The registers are 63..69, the block
    /// beside the SEQ read-backs (62 step, 73 time, 74 cycle); the caller holds the port lock.
    /// </summary>
    class TSEQWriteDev
    {
        public const int C_Reg_StepCount = 63;
        public const int C_Reg_RunCount = 64;
        public const int C_Reg_StepBH = 65;
        public const int C_Reg_SetV = 66;
        public const int C_Reg_SetA = 67;
        public const int C_Reg_SetR = 68;
        public const int C_Reg_OnTime = 69;

        private Host.TChlPage FChl;
        private int FFileBH;
        private int FnStep;
        private bool FLastbRet;
        private string FLastError;

        public string LastError
        {
            get { return FLastError; }
        }

        public void PutChl(Host.TChlPage AChl)
        {
            FChl = AChl;
        }

        private bool _PutErrorRegAddr(int ARegAddr)
        {
            StringBuilder VBld = new StringBuilder();
            VBld.AppendLine(LangV2.CommonRs.C_SEQ_FileW + FFileBH.ToString());
            if (FnStep > 0)
            {
                VBld.AppendLine(LangV2.CommonRs.C_SEQ_StepW + FnStep.ToString());
            }
            VBld.Append(LangV2.CommonRs.C_SEQ_ErrorRegAddr_NGI);
            VBld.Append(ARegAddr.ToString());
            VBld.Append(LangV2.CommonRs.C_SEQ_ErrorRegAdd_RTU);
            VBld.AppendLine((ARegAddr * 2).ToString());
            VBld.AppendLine(LangV2.CommonRs.C_SEQ_ErrorRegAddr_Failed);
            FLastError = VBld.ToString();
            return FLastbRet;
        }

        /// <summary>
        /// Stops at the first failed write, leaving LastError naming that register.
        /// </summary>
        public bool WriteSEQFile(TSEQFile AFile)
        {
            FFileBH = AFile.BH;
            FnStep = 0;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(C_Reg_StepCount, AFile.Steps.Count);
            if (!_PutErrorRegAddr(C_Reg_StepCount)) return false;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(C_Reg_RunCount, AFile.Config.RunCount);
            if (!_PutErrorRegAddr(C_Reg_RunCount)) return false;

            for (int i = 0; i < AFile.Steps.Count; i++)
            {
                FnStep = i + 1;
                if (!WriteSEQFileStep(FnStep, AFile.Steps[i])) return false;
            }
            return true;
        }

        public bool WriteSEQFileStep(int AStepBH, TSEQStepItem AStep)
        {
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(C_Reg_StepBH, AStepBH);
            if (!_PutErrorRegAddr(C_Reg_StepBH)) return false;
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(C_Reg_SetV, AStep.SetV);
            if (!_PutErrorRegAddr(C_Reg_SetV)) return false;
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(C_Reg_SetA, AStep.SetA);
            if (!_PutErrorRegAddr(C_Reg_SetA)) return false;
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(C_Reg_SetR, AStep.SetR);
            if (!_PutErrorRegAddr(C_Reg_SetR)) return false;
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(C_Reg_OnTime, AStep.OnTime);
            if (!_PutErrorRegAddr(C_Reg_OnTime)) return false;
            return true;
        }

        /// <summary>
        /// 最后一步: nothing more to send, as for the SOC table (TSOCWriteDev.WriteSEQEnd). The SEQ
        /// writers of N69200/N8350 end by selecting file 1 again; no file number is written here.
        /// </summary>
        public void WriteSEQEnd()
        {
        }
    }
}
