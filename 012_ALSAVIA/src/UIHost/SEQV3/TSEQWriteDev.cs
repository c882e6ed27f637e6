/*
 * Pushes a sequence file into a device by writing its header and steps, one value at a time, to
 * fixed registers on the channel's NTXPort. PutChl must be called first, since every write goes
 * through FChl. WriteSEQFile drives the whole transfer: header registers, a save, each step
 * through WriteSEQFileStep (or one blank step through WriteSEQFileStepNone when the file has
 * none), then a second save. After each checked write the result is kept in FLastbRet and passed
 * through _PutErrorRegAddr, which composes the text returned by LastError. The first failed
 * checked write ends the transfer with false.
 */
using System;
using System.Text;
using CSTX;
using ALSAVIA.APIInstrument;
using ALSAVIA.Host;

using FenveDor;

namespace ALSAVIA.UIHost.SEQV3
{
    // SEQ 写入设备工具
    class TSEQWriteDev
    {
        private TChlPage FChl;
        /// <summary>
        /// 1-based number of the step being written; WriteSEQFileStep reads it instead of taking a
        /// step number, so it must be set before each call.
        /// </summary>
        private int FnStep;
        private int FFileBH;
        /// <summary>
        /// Result of the latest checked port write; ChkStepInfo returns it, and WriteSEQFile tests
        /// it after each step.
        /// </summary>
        private bool FLastbRet;
        private string FLastError;


        // SEQ 流程步检查错误
        private bool ChkStepInfo(string AMsg)
        {
            // The file number, step number and given message are combined on every call, success
            // or not, so LastError reflects the last checked write and callers act only on the
            // returned flag.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(CPub.LangV2.CommonRs.C_SEQ_FileW + FFileBH.ToString());
            sb.AppendLine(CPub.LangV2.CommonRs.C_SEQ_StepW + FnStep.ToString());
            sb.AppendLine(AMsg);
            FLastError = sb.ToString();
            return FLastbRet;
        }


        //配置位置的错误通知
        private bool _PutErrorRegAddr(int ARegAddr)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(CPub.LangV2.CommonRs.C_SEQ_ErrorRegAddr_BRIMERIO);
            sb.Append(ARegAddr);
            sb.Append(CPub.LangV2.CommonRs.C_SEQ_ErrorRegAdd_RTU);
            // The second form is the given address doubled, so 202 is reported alongside 404.
            sb.AppendLine(Convert.ToString(ARegAddr * 2));
            sb.AppendLine(CPub.LangV2.CommonRs.C_SEQ_ErrorRegAddr_Failed);
            return ChkStepInfo(sb.ToString());
        }


        // 读取错误信息
        public string LastError
        { get { return FLastError; } }


        // 保存到CPU模块去
        private void Save()
        {
            // Writing 1 to the auto-save register is done once after the header and once after the
            // steps in WriteSEQFile.
            FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_Save, 1);
        }



        // 关联的设备页面
        public void PutChl(TChlPage AChl)
        {
            FChl = AChl;
        }


        // 写入盘文件
        public bool WriteSEQFile(TSEQFile AFile)
        {
            bool ret = false;

            // Recorded before any write so that every error message from this transfer names the
            // file.
            FFileBH = AFile.BH;


            //发送文件的头 =========================
            //发送本盘文件的代用BH
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_File, AFile.BH);
            // Each write is followed by this check; the number passed is only the address shown in
            // the error text.
            if (_PutErrorRegAddr(202) == false)
                return ret;


            //  发送文件步数
            int lStepCount;
            // An empty file is still sent as one step: 0 steps writes a count of 1 and a blank
            // step is sent below, while 5 steps writes 5.
            if (AFile.Steps.Count <= 0)
            {
                lStepCount = 1;
            }
            else
            {
                lStepCount = AFile.Steps.Count;
            }

            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_StepNum, lStepCount);
            if (_PutErrorRegAddr(203) == false)
                return ret;

            //发送关联文件号
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_Link, AFile.Config.LinkFileBH);
            if (_PutErrorRegAddr(205) == false)
                return ret;

            //发送盘循环次数
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_Loop, AFile.Config.RunCount);
            if (_PutErrorRegAddr(204) == false)
                return ret;

            // The header is saved before any step data is sent.
            Save();


            // 发送步数据 ============================
            if (AFile.Steps.Count > 0)
            {
                TSEQStepItem item;
                for (int i = 0; i < AFile.Steps.Count; i++)
                {
                    item = AFile.Steps[i];
                    // Steps are numbered from 1 on the device, so list index 0 becomes step 1.
                    FnStep = i + 1;
                    WriteSEQFileStep(item);
                    // WriteSEQFileStep leaves FLastbRet false when one of its writes fails, so
                    // that is tested here and the rest of the file is not sent.
                    if (FLastbRet !=true)
                        return ret;
                }
            }
            else
            {
                // 没有步，发送一个全0的
                FnStep = 1;
                // The blank step's writes are not checked, so this branch goes on to the final
                // save whatever the port returned.
                WriteSEQFileStepNone(FnStep);
            }

            Save();
            ret = true;
            return ret;
        }

        //写入盘中的一个步
        public bool WriteSEQFileStep(TSEQStepItem AStep)
        {
            bool ret = false;

            //发送步BH
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_Step, FnStep);
            if (_PutErrorRegAddr(207) == false)
                return ret;


            // 发送ModFunc
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_Mode, AStep.GetModeFuncToInt());
            if (_PutErrorRegAddr(208) == false)
                return ret;

            // 发送本步值
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(NAPIConst_SEQV3.C_RegAddr_f_Auto_SetValue, AStep.SetValue);
            if (_PutErrorRegAddr(210) == false)
                return ret;
            

            // 发送本步斜率
            if (AStep.ModeFunc ==TSEQ_MF.CC)
            {
                if (AStep.Rate1 > 0)
                {
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat(NAPIConst_SEQV3.C_RegAddr_f_Auto_CSlope1, AStep.Rate1);
                    if (_PutErrorRegAddr(212) == false)                         
                        return ret;
                }

                if (AStep.Rate2 > 0)
                {
                    FLastbRet = FChl.HostChl.NTXPort.WriteFloat(NAPIConst_SEQV3.C_RegAddr_f_Auto_CSlope2, AStep.Rate2);
                    if (_PutErrorRegAddr(213) == false) 
                        return ret;
                }
            }


            // 发送停留时间
            FLastbRet = FChl.HostChl.NTXPort.WriteFloat(NAPIConst_SEQV3.C_RegAddr_f_Auto_OnTime, AStep.OnTime);
            if (_PutErrorRegAddr(211) == false)
                return ret;


            //发送 检查项目
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_CheckLBS, AStep.GetChkLBInt());
            if (_PutErrorRegAddr(250) == false)
                return ret;

            //发送 不中止条件项目
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_CheckLBS_OP, AStep.StopTJ);
            if (_PutErrorRegAddr(251) == false)
                return ret;


            //考虑是检查二个参数
            if (AStep.ChkLB != TSEQ_CheckLB.OFF)
            {
                FLastbRet = FChl.HostChl.NTXPort.WriteFloat(NAPIConst_SEQV3.C_RegAddr_f_Auto_CheckL, AStep.ChkMin);
                if (_PutErrorRegAddr(252) == false)
                    return ret;

                FLastbRet = FChl.HostChl.NTXPort.WriteFloat(NAPIConst_SEQV3.C_RegAddr_f_Auto_CheckH, AStep.ChkMax);
                if (_PutErrorRegAddr(253) == false)
                    return ret;
            }
            ret = true;
            return ret;
        }


        //写入空的步模块
        public bool WriteSEQFileStepNone(int AStepBH)
        {
            bool ret = false;
            // Writes a step with mode 0, set value 0, on-time 1 and no check items; no slope or
            // limit registers are touched.
            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_Step, AStepBH);

            FLastbRet = FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_Mode, 0);
            FChl.HostChl.NTXPort.WriteFloat(NAPIConst_SEQV3.C_RegAddr_f_Auto_SetValue, 0);
            FChl.HostChl.NTXPort.WriteFloat(NAPIConst_SEQV3.C_RegAddr_f_Auto_OnTime, 1);
            FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_CheckLBS, 0);
            FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_CheckLBS_OP, 0);
            return ret;
        }


        //写入结束
        public void WriteSEQEnd()
        {
            // Writes 1 to the same register WriteSEQFile uses for the file number.
            FChl.HostChl.NTXPort.WriteInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_File, 1);
        }

    }
}
