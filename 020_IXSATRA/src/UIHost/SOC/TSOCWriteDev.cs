/*
 * Sends a TSOCFile to a device through the NTXPort of the channel given to PutChl, which must be
 * called before any write. WriteSEQFile writes the step count to register 50 and, optionally, the
 * initial voltage to 59. It then writes each step through WriteSEQFileStep: the step number to 52,
 * Cap, SetV and SetR to 53–55, and optionally LimitA to 58. The file number goes to register 49
 * only through WriteFileBH, when EnabledFileBH is set. Each checked write stores its result in
 * FLastbRet and rebuilds the LastError text.
 */
using System;
using System.Linq;
using System.Text;
using CPub;
using LangV2 = CPub.LangV2;
using CSTX;


namespace IXSATRA.UIHost.SOC
{
    class TSOCWriteDev
    {

        /// <summary>
        /// By default the initial voltage and the current limit are written, and the file number is
        /// not.
        /// </summary>
        public TSOCWriteDev()
        {
            EnableInitV = true;
            EnabledLimitI = true;
            EnabledFileBH = false;
        }

        private bool ChkFileInfo(string AMsg)
        {
            StringBuilder VBld = new StringBuilder();
            VBld.AppendLine(LangV2.CommonRs.C_SEQ_FileW + FFileBH.ToString());
            VBld.AppendLine(AMsg);
            FLastError = VBld.ToString();
            return FLastbRet;
        }
        private bool ChkStepInfo(string AMsg)
        {
            StringBuilder VBld = new StringBuilder();
            VBld.AppendLine(LangV2.CommonRs.C_SEQ_FileW + FFileBH.ToString());
            // The step line is added only when FnStep is above 0. WriteSEQFile sets FnStep to the
            // 1-based step number inside its loop.
            if (FnStep > 0)
            {
                VBld.AppendLine(LangV2.CommonRs.C_SEQ_StepW + FnStep.ToString());
            }
            VBld.AppendLine(AMsg);
            FLastError = VBld.ToString();
            return FLastbRet;
        }

        /// <summary>
        /// Builds the message for every write, success or not, and returns FLastbRet. So a caller's
        /// check tests the write result, while LastError always describes the last register
        /// written. Register 53, for instance, is reported together with 106.
        /// </summary>
        private bool _PutErrorRegAddr(int ARegAddr)
        {
            StringBuilder VBld = new StringBuilder();
            VBld.Append(LangV2.CommonRs.C_SEQ_ErrorRegAddr_NGI);
            VBld.Append(ARegAddr.ToString());
            VBld.Append(LangV2.CommonRs.C_SEQ_ErrorRegAdd_RTU);
            VBld.AppendLine((ARegAddr * 2).ToString());
            VBld.AppendLine(LangV2.CommonRs.C_SEQ_ErrorRegAddr_Failed);

            return ChkStepInfo(VBld.ToString());
        }

        public string LastError
        {
            get
            {
                return FLastError;
            }
        }
        /// <summary>
        /// 使用电压设置
        /// </summary>
        public bool EnableInitV { get; set; }

        /// <summary>
        /// 使用文件编号
        /// </summary>
        public bool EnabledFileBH { get; set; }

        /// <summary>
        /// 使用限流
        /// </summary>
        public bool EnabledLimitI { get; set; }



        private void Save()
        {

        }


        /// <summary>
        /// 文件编号
        /// </summary>
        private int FFileBH;


        /// <summary>
        /// 序号(顺序号)
        /// </summary>
        private int FnStep;

        /// <summary>
        /// 最后一次写操作的结果
        /// </summary>
        private bool FLastbRet;

        /// <summary>
        /// 最后一次的错误信息
        /// </summary>
        private string FLastError;

        /// <summary>
        /// 通道类的引用
        /// </summary>
        private Host.TChlPage FChl;

        /// <summary>
        /// 设置通道
        /// </summary>
        /// <param name="AChl">通道类</param>
        public void PutChl(Host.TChlPage AChl)
        {
            FChl = AChl;
        }



        /// <summary>
        /// 写SEQ文件
        /// </summary>
        /// <param name="AFile">SEQ文件对象</param>
        /// <returns>操作结果</returns>
        public bool WriteSEQFile(TSOCFile AFile)
        {//按照modbus通讯协议的方式来配置SOC参数
            bool Result = false;



            //1.工序总数
            FFileBH = AFile.Config.FileBH;
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(50, AFile.Steps.Count);
            if (!_PutErrorRegAddr(50)) return Result;

            //2.初始电压

            if (EnableInitV)
            {
                FLastbRet = FChl.HostChl.NTXPort.WriteFloat(59, AFile.Config.InitV);
                if (!_PutErrorRegAddr(59)) return Result;
            }

            Save();

            if (AFile.Steps.Count > 0)
            { //检查至少1个工序
                for (int i = 0; i < AFile.Steps.Count; i++)
                {//分解写入
                    TSOCStepItem VSecItem = AFile.Steps[i];

                    // Steps are numbered from 1, so three steps write 1, 2 and 3 to register 52
                    // ahead of each step's values.
                    FnStep = i + 1;

                    //写入本步骤中的项目
                    WriteSEQFileStep(FnStep, VSecItem);

                    // FLastbRet holds the result of the last register write in the step, so the
                    // first failed register ends the whole upload with false.
                    if (!FLastbRet)
                    {//写工步有失败，中止
                        return Result;
                    }
                }
            }

            Save();

            return true;
        }


        public void WriteFileBH(TSOCFile AFile)
        {
            if (EnabledFileBH)
            {
                FFileBH = AFile.Config.FileBH;
                // This write leaves FLastbRet and LastError as they were.
                FChl.HostChl.NTXPort.WriteInteger(49, FFileBH);
            }
        }
        /// <summary>
        /// 写SEQ步骤
        /// </summary>
        /// <param name="ASetpBH">步骤序号</param>
        /// <param name="AStep">步骤对象</param>
        /// <returns>操作结果</returns>
        public bool WriteSEQFileStep(int ASetpBH, TSOCStepItem AStep)
        {
            bool Result = false;

            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(52, ASetpBH);
            if (!_PutErrorRegAddr(52)) return Result;
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(53, AStep.Cap);
            if (!_PutErrorRegAddr(53)) return Result;
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(54, AStep.SetV);
            if (!_PutErrorRegAddr(54)) return Result;
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(55, AStep.SetR);
            if (!_PutErrorRegAddr(55)) return Result;
            if (EnabledLimitI)
            {
                FLastbRet = FChl.HostChl.NTXPort.WriteFloat(58, AStep.LimitA);
                if (!_PutErrorRegAddr(58)) return Result;
            }

            return true;
        }

        /// <summary>
        /// 最后一步
        /// </summary>
        public void WriteSEQEnd()
        {
        }


    }
}
