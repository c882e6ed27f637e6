/*
 * Writes one TSOCFile to a channel as a series of register writes through FChl.HostChl.NTXPort.
 * PutChl must be called first. The order is: the file number (when enabled and the register
 * exists), the step count, InitV (when enabled), then for each step its number followed by its
 * five values. Each checked write stores its result in FLastbRet. _PutErrorRegAddr then rewrites
 * FLastError and returns that result, and the first failure stops the whole sequence with false.
 * FLastError is rebuilt after every checked write, so LastError is meaningful only after a false
 * return.
 */
using N9000.Host;
using System;
using FenveDor;
using System.Linq;
using System.Text;
using static N9000.G_AppGlobal;

namespace N9000.UIHost.NB101.SOC
{
    class TSOCWriteDev
    {
        private TChlPageNB101 FChl;
        private int FnStep;
        private int FFileBH;
        private bool FLastbRet;
        private string FLastError;

        public TSOCWriteDev()
        {
            EnableInitV = true;
            EnabledFileBH = true;
        }

        private bool ChkFileInfo(string AMsg)
        {
            StringBuilder lvErr = new StringBuilder();
            lvErr.AppendLine(CPub.LangV2.CommonRs.C_SEQ_FileW + FFileBH.ToString());
            lvErr.AppendLine(AMsg);
            FLastError = lvErr.ToString();
            return FLastbRet;
        }

        private bool ChkStepInfo(string AMsg)
        {
            StringBuilder lvErr = new StringBuilder();
            lvErr.AppendLine(CPub.LangV2.CommonRs.C_SEQ_FileW + FFileBH.ToString());
            // FnStep is non-zero only after the step loop has started, so errors from the header
            // registers show only the file line.
            if (FnStep > 0)
            {
                lvErr.AppendLine(CPub.LangV2.CommonRs.C_SEQ_StepW + FnStep.ToString());
            }
            lvErr.AppendLine(AMsg);
            FLastError = lvErr.ToString();
            return FLastbRet;
        }

        private Boolean _PutErrorRegAddr(Int32 ARegAddr)
        {
            StringBuilder sbErr = new StringBuilder();
            sbErr.Append(CPub.LangV2.CommonRs.C_SEQ_ErrorRegAddr_NGI); sbErr.Append(ARegAddr.ToString());
            // The message shows the register address both as it is and doubled, for example 1250
            // and 2500.
            sbErr.Append(CPub.LangV2.CommonRs.C_SEQ_ErrorRegAdd_RTU); sbErr.AppendLine((ARegAddr * 2).ToString());
            sbErr.AppendLine(CPub.LangV2.CommonRs.C_SEQ_ErrorRegAddr_Failed);
            return ChkStepInfo(sbErr.ToString());
        }

        public string LastError
        {
            get
            {
                return FLastError;
            }
        }

        public bool EnableInitV
        {
            get;
            set;
        }

        public bool EnabledFileBH
        {
            get;
            set;
        }

        private void Save()
        {
        }

        public void PutChl(TChlPageNB101 AChl)
        {
            FChl = AChl;
        }

        public bool WriteSEQFile(TSOCFile AFile)
        {
            bool lvRet = false;
            FFileBH = AFile.Config.FileBH;
            // ***************************************
            // 文件BH
            if (EnabledFileBH && FChl.HostChl.NTXPort.RegAddrExist(1249))
            {
                FChl.HostChl.NTXPort.WriteInteger(1249, FFileBH);
            }

            // ***************************************
            // Step总数
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(1250, AFile.Steps.Count);
            if (!_PutErrorRegAddr(1250))
            {
                return lvRet;
            }

            if (EnableInitV)
            {
                // ***************************************
                // 初始电压
                FLastbRet = FChl.HostChl.NTXPort.WriteFloat(1284, AFile.Config.InitV);
                if (!_PutErrorRegAddr(1284))
                {
                    return lvRet;
                }
            }

            // SAVE
            Save();

            // ***************************************
            // Step
            if (AFile.Steps.Count > 0)
            {
                TSOCStepItem lvStep;
                for (int i = 0; i < AFile.Steps.Count; i++)
                {
                    lvStep = AFile.Steps[i];
                    // Steps are numbered from 1, so the third row is sent as step 3. The loop
                    // checks FLastbRet, which holds the result of the last failing or final write
                    // in WriteSEQFileStep.
                    FnStep = i + 1;
                    WriteSEQFileStep(FnStep, lvStep);
                    if (!FLastbRet)
                    {
                        return lvRet;
                    }
                }
            }

            // SAVE
            Save();

            lvRet = true;

            return lvRet;
        }

        /// <summary>
        /// The step number goes to its register before the step's values. The values then go in the
        /// order Cap, SetV, SetR, SetA, SetA2, and the first failed write returns false. When this
        /// is called outside WriteSEQFile, error text uses whatever FFileBH and FnStep were last
        /// set.
        /// </summary>
        public bool WriteSEQFileStep(int ASetpBH, TSOCStepItem AStep)
        {
            bool lvRet = false;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(1252, ASetpBH);
            if (!_PutErrorRegAddr(1252))
            {
                return lvRet;
            }
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(1253, AStep.Cap);
            if (!_PutErrorRegAddr(1253))
            {
                return lvRet;
            }
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(1254, AStep.SetV);
            if (!_PutErrorRegAddr(1254))
            {
                return lvRet;
            }
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(1255, AStep.SetR);
            if (!_PutErrorRegAddr(1255))
            {
                return lvRet;
            }
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(1258, AStep.SetA);
            if (!_PutErrorRegAddr(1258))
            {
                return lvRet;
            }
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(1259, AStep.SetA2);
            if (!_PutErrorRegAddr(1259))
            {
                return lvRet;
            }

            return true;
        }

        public void WriteSEQEnd()
        {
        }
    }
}
