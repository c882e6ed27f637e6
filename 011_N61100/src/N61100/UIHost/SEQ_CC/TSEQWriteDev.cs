/*
 * Writes a sequence file into a register block that starts at 502. It writes the file header first
 * and, when the file has steps, the file-wide check type, limits, mode and rates. Each step then
 * carries only its number, set value and time. The port is used directly, without a cast. Writes
 * chain as follows: each result goes to FLastbRet, _PutErrorRegAddr records FLastError and returns
 * it, and the first false ends WriteSEQFile.
 */
using System;
using System.Text;
using CPub;
using FenveDor;
using N61100.Host;

namespace N61100.UIHost.SEQ_CC
{
    /// <summary>
    /// 将文件写入到仪器里面
    /// </summary>
    class TSEQWriteDev
    {
        /// <summary>
        /// Channel whose HostChl.NTXPort receives every write; it is set through PutChl, which must
        /// be called before any write method.
        /// </summary>
        private TChlPage FChl;
        private int FnStep;
        private int FFileBH;
        private bool FLastbRet;
        private string FLastError;

        private bool ChkFileInfo(string AMsg)
        {
            StringBuilder AFmt = new StringBuilder();
            AFmt.AppendLine(CPub.LangV2.CommonRs.C_SEQ_FileW + FFileBH.ToString());
            AFmt.AppendLine(AMsg);
            FLastError = AFmt.ToString();
            return FLastbRet;
        }

        private bool ChkStepInfo(string AMsg)
        {
            StringBuilder AFmt = new StringBuilder();
            AFmt.AppendLine(CPub.LangV2.CommonRs.C_SEQ_FileW + FFileBH.ToString());
            AFmt.AppendLine(CPub.LangV2.CommonRs.C_SEQ_StepW + FnStep.ToString());
            AFmt.AppendLine(AMsg);
            FLastError = AFmt.ToString();
            return FLastbRet;
        }

        private bool _PutErrorRegAddr(int ARegAddr)
        {
            StringBuilder AFmt = new StringBuilder();
            AFmt.Append(CPub.LangV2.CommonRs.C_SEQ_ErrorRegAddr_NGI);
            AFmt.Append(ARegAddr.ToString());
            AFmt.Append(CPub.LangV2.CommonRs.C_SEQ_ErrorRegAdd_RTU);
            AFmt.AppendLine((ARegAddr * 2).ToString());
            AFmt.AppendLine(CPub.LangV2.CommonRs.C_SEQ_ErrorRegAddr_Failed);
            return ChkStepInfo(AFmt.ToString());
        }

        public string LastError { get { return FLastError; } }

        /// <summary>
        /// The body is empty here, so the two Save calls in WriteSEQFile send nothing to the
        /// instrument.
        /// </summary>
        private void Save()
        {
        }

        public void PutChl(TChlPage AChl)
        {
            FChl = AChl;
        }

        public bool WriteSEQFile(TListMFile AFile)
        {
            bool ARet = false;
            FFileBH = AFile.BH;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(502, AFile.BH);
            if (!_PutErrorRegAddr(502))
                return ARet;
            TListMStepItem AStep;
            int AStepCount;
            if (AFile.Steps.Count <= 0)
                AStepCount = 1;
            else
                AStepCount = AFile.Steps.Count;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(503, AStepCount);
            if (!_PutErrorRegAddr(503))
                return ARet;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(504, AFile.Config.RunCount);
            if (!_PutErrorRegAddr(504))
                return ARet;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(505, AFile.Config.LinkFileBH);
            if (!_PutErrorRegAddr(505))
                return ARet;
            // The check, mode and rate settings come from AFile.Config and are written only when
            // there is at least one step; an empty file skips them.
            if (AFile.Steps.Count > 0)
            {
                FLastbRet = FChl.HostChl.NTXPort.WriteInteger(510, AFile.Config.GetChkLBInt());
                if (!_PutErrorRegAddr(510))
                    return ARet;

                // Relies on the enum order of TSEQ_CheckLB: any check type after OFF writes the
                // two limits. For ChkA they are first converted from mA with mAToA.
                if (AFile.Config.ChkLB > TSEQ_CheckLB.OFF)
                {
                    //判断界限值
                    double ACMin = AFile.Config.ChkMin;
                    double ACMax = AFile.Config.ChkMax;
                    if (AFile.Config.ChkLB == TSEQ_CheckLB.ChkA)//mA转换A
                    {
                        ACMin = G_AppGlobal.mAToA(ACMin);
                        ACMax = G_AppGlobal.mAToA(ACMax);
                    }
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat(512, ACMin);
                    if (!_PutErrorRegAddr(512))
                        return ARet;
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat(513, ACMax);
                    if (!_PutErrorRegAddr(513))
                        return ARet;
                }

                FLastbRet = FChl.HostChl.NTXPort.WriteInteger(509, AFile.Config.GetModeFuncToInt());
                if (!_PutErrorRegAddr(509))
                    return ARet;
                // Each rate is written only when above 0.0, so a zero rate leaves that register
                // unwritten.
                if (AFile.Config.Rate1 > 0.0)
                {
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat(507, AFile.Config.Rate1);
                    if (!_PutErrorRegAddr(507))
                        return ARet;
                }
                if (AFile.Config.Rate2 > 0.0)
                {
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat(508, AFile.Config.Rate2);
                    if (!_PutErrorRegAddr(508))
                        return ARet;
                }
            }
            Save();
            // FnStep is set to i + 1 before each step because WriteSEQFileStep writes it to
            // register 514; the loop returns as soon as a step leaves FLastbRet false.
            if (AFile.Steps.Count > 0)
                for (int i = 0; i < AFile.Steps.Count; i++)
                {
                    AStep = AFile.Steps[i];
                    FnStep = i + 1;
                    WriteSEQFileStep(AStep);
                    if (!FLastbRet)
                        return ARet;
                }
            else
            {
                //写入一个空的
                FnStep = 1;
                // Placeholder step whose writes are unchecked and whose result is ignored, so
                // success is reported regardless.
                WriteSEQFileStepNone(FnStep);
            }
            Save();
            ARet = true;
            return ARet;
        }

        public bool WriteSEQFileStep(TListMStepItem AStep)
        {
            bool ARet = false;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(514, FnStep);
            if (!_PutErrorRegAddr(514))
                return ARet;
            double AVBuf;
            // Every step's SetValue goes through mAToA whatever the mode, unlike the other writer,
            // which converts only for CCH and CCL.
            AVBuf = G_AppGlobal.mAToA(AStep.SetValue);
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(515, AVBuf);
            if (!_PutErrorRegAddr(515))
                return ARet;
            // The time unit at 517 is written before the dwell time at 516, the same
            // unit-then-value order as in the other writer.
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(517, AStep.OnTimeObj.ShowFS);
            if (!_PutErrorRegAddr(517))
                return ARet;
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(516, AStep.OnTimeObj.DTValueFloat());
            if (!_PutErrorRegAddr(516))
                return ARet;
            return true;
        }

        public bool WriteSEQFileStepNone(int AStepBH)
        {
            // Writes the step number, a zero set value and a dwell value of 1, ignoring each
            // result.
            FChl.HostChl.NTXPort.WriteInteger(514, AStepBH);
            FChl.HostChl.NTXPort.WriteFloat(515, 0);
            FChl.HostChl.NTXPort.WriteFloat(516, 1);
            return true;
        }

        public void WriteSEQEnd()
        {
            FChl.HostChl.NTXPort.WriteInteger(502, 1);
        }
    }
}
