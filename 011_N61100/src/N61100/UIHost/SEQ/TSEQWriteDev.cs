/*
 * Sends one sequence file to the instrument as a chain of register writes through the channel's
 * port, which must be a TTXCSCustomPort or the cast throws. WriteSEQFile writes the file header
 * and commits with Save. It then calls WriteSEQFileStep once per step with FnStep set to that
 * step's 1-based number, or WriteSEQFileStepNone for an empty file, and commits again. Every
 * checked write stores its result in FLastbRet and then goes through _PutErrorRegAddr, which
 * rewrites FLastError and returns FLastbRet, so the first failed write stops the whole chain.
 * PutChl must be called before any write.
 */
using System;
using System.Linq;
using System.Text;
using CPub;
using LangV2 = CPub.LangV2;
using CSTX;
using N61100.Host;

namespace N61100.UIHost.SEQ
{
    class TSEQWriteDev
    {
        /// <summary>
        /// Rewritten by every checked write, not only failing ones, so LastError describes a
        /// failure only after a write method has returned false.
        /// </summary>
        private string FLastError;
        private bool ChkFileInfo(string AMsg)
        {
            StringBuilder SSB = new StringBuilder();
            SSB.AppendLine(LangV2.CommonRs.C_SEQ_FileW + FFileBH.ToString());
            SSB.AppendLine(AMsg);
            this.FLastError = SSB.ToString();
            return this.FLastbRet;
        }
        /// <summary>
        /// Builds the message from the file number, the current step number in FnStep and AMsg. It
        /// returns FLastbRet unchanged, so one call both records the context and yields the write
        /// result.
        /// </summary>
        private bool ChkStepInfo(string AMsg)
        {
            StringBuilder SSB = new StringBuilder();
            SSB.AppendLine(LangV2.CommonRs.C_SEQ_FileW + this.FFileBH.ToString());
            SSB.AppendLine(LangV2.CommonRs.C_SEQ_StepW + this.FnStep.ToString());
            SSB.AppendLine(AMsg);
            this.FLastError = SSB.ToString(); ;
            return this.FLastbRet;
        }
        /// <summary>
        /// Adds the register address and twice that address to the step message (for register 202
        /// these are 202 and 404), then returns the result of the write just made.
        /// </summary>
        private bool _PutErrorRegAddr(int ARegAddr)
        {
            StringBuilder SSB = new StringBuilder();
            SSB.Append(LangV2.CommonRs.C_SEQ_ErrorRegAddr_NGI);
            SSB.Append(ARegAddr.ToString());
            SSB.Append(LangV2.CommonRs.C_SEQ_ErrorRegAdd_RTU);
            SSB.AppendLine((ARegAddr * 2).ToString());
            SSB.AppendLine(LangV2.CommonRs.C_SEQ_ErrorRegAddr_Failed);
            return ChkStepInfo(SSB.ToString());
        }
        public string LastError { get => FLastError; }

        private N61100.Host.TChlPage FChl;
        /// <summary>
        /// The 1-based number of the step being written; WriteSEQFileStep reads it rather than
        /// taking a step number, so it must be set before each call.
        /// </summary>
        private int FnStep;
        /// <summary>
        /// 文件编号 1~10
        /// </summary>
        private int FFileBH;

        /// <summary>
        /// Result of the most recent checked port write; WriteSEQFile tests it after each step
        /// because a failing WriteSEQFileStep leaves false here.
        /// </summary>
        private bool FLastbRet;
        /// <summary>
        /// Writes 1 to register 258, once after the header and once after the steps; the write
        /// result is ignored, so a failed save does not stop WriteSEQFile.
        /// </summary>
        private void Save()
        {
            ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(258, 1);
        }
        public void PutChl(Host.TChlPage AChl)
        {
            FChl = AChl;
        }
        public bool WriteSEQFile(TSEQFile AFile)
        {
            bool Result = false;
            FFileBH = AFile.BH;
            //批次编号->寄存器地址
            FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(202, AFile.BH);
            if (!_PutErrorRegAddr(202)) return Result;
            //步骤数量->寄存器地址
            int NStepCount;
            // The count is at least 1 because an empty file still gets one placeholder step
            // written below.
            if (AFile.Steps.Count <= 0) NStepCount = 1; else NStepCount = AFile.Steps.Count;
            FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(203, NStepCount);
            if (!_PutErrorRegAddr(203)) return Result;
            //循环次数->寄存器地址
            FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(204, AFile.Config.RunCount);
            if (!_PutErrorRegAddr(204)) return Result;
            //连接子文件编号->寄存器地址
            FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(205, AFile.Config.LinkFileBH);
            if (!_PutErrorRegAddr(205)) return Result;
            //保存参数
            Save();
            //步骤->寄存器地址
            if (AFile.Steps.Count > 0)
            {
                for (int i = 0; i < AFile.Steps.Count; i++)
                {
                    TSEQStepItem AStep = AFile.Steps[i];
                    // WriteSEQFileStep writes this number to register 207, so the first step goes
                    // out as 1, the second as 2.
                    this.FnStep = i + 1;
                    this.WriteSEQFileStep(AStep);
                    if (!this.FLastbRet)
                        return Result;
                }
            }
            else
            {
                this.FnStep = 1;
                // The placeholder's writes are not checked and its return value is ignored, so an
                // empty file reports success even if those writes fail.
                this.WriteSEQFileStepNone(this.FnStep);
            }
            //保存参数
            Save();
            Result = true;
            return Result;
        }
        public bool WriteSEQFileStep(TSEQStepItem AStep)
        {
            bool Result = false;
            FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(207, this.FnStep);
            if (!_PutErrorRegAddr(207)) return Result;

            //模式
            FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(208, AStep.GetModeFuncToInt());
            if (!_PutErrorRegAddr(208)) return Result;
            //控制值单位为mA,
            double FVValue = AStep.SetValue;
            // Only the CCH and CCL modes convert SetValue through mAToA; every other mode writes
            // SetValue as given.
            if ((AStep.ModeFunc == TSEQ_MF.CCH) || (AStep.ModeFunc == TSEQ_MF.CCL))
            {
                FVValue = G_AppGlobal.mAToA(AStep.SetValue);
            }
            //3006控制值
            FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteFloat(210, FVValue);
            if (!_PutErrorRegAddr(210)) return Result;
            // Non-CV steps write each rate only when it is above zero, leaving register 212 or 213
            // unwritten otherwise; CV steps write CVSleep to 215 instead.
            if (AStep.IsCVMode() == false)
            {
                //3008 升降速率1
                if (AStep.Rate1 > 0)
                {
                    FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteFloat(212, AStep.Rate1);
                    if (!_PutErrorRegAddr(212)) return Result;
                }
                //3009 升降速率2
                if (AStep.Rate2 > 0)
                {
                    FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteFloat(213, AStep.Rate2);
                    if (!_PutErrorRegAddr(213)) return Result;
                }
            }
            if (AStep.IsCVMode())
            {
                //3012 模块保持时间
                FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(215, AStep.CVSleep);
                if (!_PutErrorRegAddr(215)) return Result;
            }
            //3011 页面选择的时间单位,AStep.OnTimeObj.ShowFS
            FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(214, AStep.OnTimeObj.ShowFS);
            if (!_PutErrorRegAddr(214)) return Result;
            //3007停留时间Float值
            FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteFloat(211, AStep.OnTimeObj.DTValueFloat());
            if (!_PutErrorRegAddr(211)) return Result;

            //测试比较
            FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(250, AStep.GetChkLBInt());
            if (!_PutErrorRegAddr(250)) return Result;
            // The limits go out only when a check type is set, and for ChkA both are converted
            // with mAToA first.
            if (AStep.ChkLB > 0)
            {
                double FMinV = AStep.ChkMin;
                double FMaxV = AStep.ChkMax;
                if (AStep.ChkLB == TSEQ_CheckLB.ChkA)
                {
                    FMinV = G_AppGlobal.mAToA(FMinV);
                    FMaxV = G_AppGlobal.mAToA(FMaxV);
                }
                //3028 最小
                FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteFloat(252, FMinV);
                if (!_PutErrorRegAddr(252)) return Result;
                //3029 最大
                FLastbRet = ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteFloat(253, FMaxV);
                if (!_PutErrorRegAddr(253)) return Result;
            }
            return true;
        }
        public bool WriteSEQFileStepNone(int AStepBH)
        {
            //步骤编号
            ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(207, AStepBH);
            //模式
            ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(208, 0);
            //控制值单位为mA,
            ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteFloat(210, 0);
            ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteFloat(211, 1);

            //测试比较
            ((TTXCSCustomPort)FChl.HostChl.NTXPort).WriteInteger(250, 0);

            return true;
        }
        public void WriteSEQEnd()
        {
            ((TTXCSCustomPort)this.FChl.HostChl.NTXPort).WriteInteger(202, 1);
        }
    }
}
