/*
 * Drives one channel of an instrument that shares its port with other channels. ReadData captures
 * a data packet, decodes it into a TRXTimeSlice, adds the results of the active test mode and
 * posts the slice as a message. The Put and Write methods send the mode, output state and
 * setpoints to the same registers. Port access is bracketed by LockPort and UnlockPort, which pass
 * FSysID to the port's LockOP. A failed capture latches FIsTXError, so most reads and writes
 * return at once until ClearTXError. The PutCmd methods only queue commands on the owning port,
 * whose thread runs them later.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using CSTX;
using FenveDor;
using ALSAVIA.APIInstrument;
using ALSAVIA.Config;
using CPub;

namespace ALSAVIA.Host
{
    /// <summary>
    /// FOwnerPort must be assigned before any port method is called, because NTXPort and PortName
    /// dereference it without a null check; only PutCmd2 tolerates a missing owner.
    /// </summary>
    class THostChl
    {
        /// <summary>
        /// Command codes carried in THostChlCmdItem.Cmd. THostPort.__PutCmd maps Start to
        /// PutDevInit, Stop and OFF to PutDevON(0), ON to PutDevON(1) and CCSet to PutDevSetting.
        /// </summary>
        public const int CCmdStart = 1;
        public const int CCmdStop = 2;
        public const int CCmdON = 11;
        public const int CCmdOFF = 12;
        public const int CCmdCCSet = 1001;

        /// <summary>
        /// Simulated device state. PutModeFunc, PutInput, WriteFloat and PutDevSetting fill it, and
        /// ReadData reports it in place of parsed values when the port runs in debug mode.
        /// </summary>
        private THostChlMNData FMNObj = new THostChlMNData();

        /// <summary>
        /// Stamps every slice and error message from this channel, and THostChlList.FindItem
        /// matches queued commands against it.
        /// </summary>
        public TDevID FDevID;
        /// <summary>
        /// Passed to the port's LockOP on every LockPort call.
        /// </summary>
        public int FSysID;
        public double FVer;
        public int FDevAddr;
        public THostPort FOwnerPort;

        /// <summary>
        /// When false, ReadData returns without touching the port, and THostPort.OpenPort refuses
        /// to open if no channel has it set.
        /// </summary>
        public bool FEnabled = true;
        
        // 当前是否产生了一个TX通讯错误，如果是，则需要重新安装线程
        private bool FIsTXError = false;

        public TRangeFloatValue FVRange;
        public TRangeFloatValue FIRange;
        public TRangeFloatValue FPRange;
        public TRangeFloatValue FRRange;

        private bool FIsAutoTest = false;

        public void Free()
        {

        }

        public TDevID DevID
        {
            get { return FDevID; }
        }

        /// <summary>
        /// 返回当前唯一通道是否有效
        /// </summary>
        public bool Enabled
        {
            get { return FEnabled; }
        }

        /// <summary>
        /// 获得当前所属端口的对象
        /// </summary>
        public THostPort OwnerPort
        {
            get { return FOwnerPort; }
        }

        /// <summary>
        /// Every locked method reaches the port through this property, so a channel with no owner
        /// fails here.
        /// </summary>
        public TNTXPort NTXPort
        {
            get { return FOwnerPort.Port; }
        }
        
        public string PortName
        {
            get { return FOwnerPort.PortName; }
        }

        /// <summary>
        /// 获取或者当前固件版本
        /// </summary>
        public double Ver
        {
            get { return FVer; }
        }

        /// <summary>
        /// Writes rather than reads. Register 783 gets 90 when AfxAppConfig.EnabledVonVoff is on
        /// and 0 otherwise, and it is written only if the port reports that the register exists.
        /// </summary>
        public void ReadDevInfo()
        {
            int vV = 0; // 全局性的关V关C 0:无操作
            if (AfxAppConfig.EnabledVonVoff) {
                vV = 90;
            }
            LockPort();
            try
            {
                if (NTXPort.RegAddrExist(783))
                {
                    NTXPort.WriteInteger(783, vV);
                }
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 读取装置数据
        /// </summary>
        /// <param name="AStartTime"></param>
        public void ReadData(DateTime AStartTime)
        {
            // Disabled channels and channels in the TX error state are skipped without any I/O;
            // the latter resume only after ClearTXError.
            if (!FEnabled) return;
            if (FIsTXError) return;

            string vErrStr = "";
            int vRC = 0;
            byte[] vBuffer;
            // The capture and the later register reads take the lock separately, so another
            // channel can use the port between them.
            LockPort();
            try
            {
                vRC = NTXPort.CapData(out vBuffer, out vErrStr);
            }
            finally
            {
                UnlockPort();
            }

            // A pending simulated failure turns this one capture into a failure and is consumed,
            // so each request produces exactly one failed read.
            if (G_DebugInfo.MNTXError)
            {
                vRC = 0;
                G_DebugInfo.MNTXError = false;
                vErrStr = "(模拟)通讯失败";
            }

            // A result of zero or less counts as failure. The error path latches FIsTXError, so
            // later ReadData calls return early.
            if (vRC <= 0)
            {
                _PutError(this.DevID.GetCaption() + "," + vErrStr);
                return;
            }

            // A new slice starts with V, A, P, T and SEQStep at -99; ParseCapData then overwrites
            // the four measured values.
            TRXTimeSlice vSlice = new TRXTimeSlice();
            vSlice.PutDevID(this.DevID);
            vSlice.SysTime = DateTime.Now;

            LockPort();
            try
            {
                // These decimal-place counts are used after the lock to round the parsed values.
                vSlice.Vxsw = NTXPort.ReadVDWxsw();
                vSlice.Axsw = NTXPort.ReadADWxsw();
                vSlice.Pxsw = NTXPort.ReadPDWxsw();
                vSlice.Rxsw = NTXPort.ReadRDWxsw();

                // Register 3 is the register PutModeFunc writes. Its integer is mapped back to a
                // TDevModeFunc, and that value picks the extra mode reads below.
                int vZT;
                NTXPort.ReadInteger(3, out vZT);
                vSlice.ModeFunc = NAPIConst.IntToDevFunc(vZT);
                if (NTXPort.DebugRun)
                {
                    vSlice.ModeFunc = FMNObj.ModeFunc;
                }

                ParseCapData(vBuffer, vBuffer.Length, ref vSlice);

                // Replaces the IsON that ParseCapData took from bit 0 of the second packet word
                // with a direct read of register 2, the register PutInput writes. _GetON gives
                // false if that read fails.
                vSlice.IsON = _GetON();
                // In a debug run, the simulated voltage, current, power and on state from FMNObj
                // replace the parsed values.
                if (NTXPort.DebugRun)
                {
                    vSlice.VValue = FMNObj.UValue;
                    vSlice.AValue = FMNObj.IValue;
                    vSlice.PValue = FMNObj.PValue;
                    vSlice.IsON = FMNObj.IsON;
                }
            }
            finally
            {
                UnlockPort();
            }

            // Rounds to the reported decimal places; for example, VValue 12.3456 with Vxsw 2
            // becomes 12.35. Math.Round throws if a count lies outside 0 to 15. RValue is left
            // unrounded.
            vSlice.VValue = Math.Round(vSlice.VValue, vSlice.Vxsw);
            vSlice.AValue = Math.Round(vSlice.AValue, vSlice.Axsw);
            vSlice.PValue = Math.Round(vSlice.PValue, vSlice.Pxsw);
            // With the output off, current and power are reported as 0 whatever the packet held.
            if (!vSlice.IsON)
            {
                vSlice.AValue = 0;
                vSlice.PValue = 0;
            }

            // Each mode with result registers gets one more locked read. Other modes, such as CC,
            // add nothing. SEQ fills the SEQ fields, Discharge fills DischargeAH, and the rest
            // fill ZHRetOCP.
            switch (vSlice.ModeFunc)
            {
                case TDevModeFunc.SEQ:
                    GetZHRetSEQ(ref vSlice);
                    break;

                case TDevModeFunc.OCP:
                    GetZHRetOCP(ref vSlice);
                    break;

                case TDevModeFunc.OVP:
                    GetZHRetOVP(ref vSlice);
                    break;

                case TDevModeFunc.OPP:
                    GetZHRetOPP(ref vSlice);
                    break;

                case TDevModeFunc.LoadEffect:
                    GetZHRetLE(ref vSlice);
                    break;

                case TDevModeFunc.DynScan:
                    GetZHRetDynS(ref vSlice);
                    break;

                case TDevModeFunc.TimeTest:
                    GetZHRetTimeMeasure(ref vSlice);
                    break;

                case TDevModeFunc.Discharge:
                    GetZHRetDischarge(ref vSlice);
                    break;
            }
            // The slice is posted even when a mode read returned early; ZHRetOCP then stays null
            // on this new slice.
            TMyWMTransferDataHelper.PostMessageObject(vSlice);
        }

        /// <summary>
        /// Logs the message, latches FIsTXError and posts a TWMErrorObj with eofStop for this
        /// channel. Nothing here clears the latch, so polling resumes only when some caller runs
        /// ClearTXError.
        /// </summary>
        private void _PutError(string AMsg)
        {
            TWXLogItem.PostMainLog(AMsg);

            // 通讯错误，进行超时处理
            FIsTXError = true;
            TWMErrorObj vMsgObj = new TWMErrorObj();
            vMsgObj.DevID = DevID;
            vMsgObj.ErrorFlag = THostErrorFlag.eofStop;
            TMyWMTransferDataHelper.PostMessageObject(vMsgObj);
        }

        /// <summary>
        /// 获取放电输出
        /// </summary>
        /// <param name="ASlice"></param>
        private void GetZHRetDischarge(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                double vValue;
                NTXPort.ReadFloat(168, out vValue);
                ASlice.DischargeAH = vValue;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 获取OC验证反馈
        /// </summary>
        /// <param name="ASlice"></param>
        private void GetZHRetOCP(ref TRXTimeSlice ASlice)
        {
            // Reads a state integer from 830 and five floats from 825 to 829 into a new
            // TZHRetSlice. The first failed read returns early and leaves ASlice.ZHRetOCP
            // untouched, and finally still releases the lock.
            int vValue;
            double vValue2;
            TZHRetSlice vZHSlice = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(830, out vValue)) return;
                // With DebugTXRun set and the output on, the device's state value is replaced by
                // 2.
                if (G_DebugInfo.DebugTXRun && ASlice.IsON) vValue = 2;
                vZHSlice.State = vValue;

                if (!NTXPort.ReadFloat(825, out vValue2)) return;
                vZHSlice.Value1 = vValue2;

                if (!NTXPort.ReadFloat(826, out vValue2)) return;
                vZHSlice.Value2 = vValue2;

                if (!NTXPort.ReadFloat(827, out vValue2)) return;
                vZHSlice.Value3 = vValue2;

                if (!NTXPort.ReadFloat(828, out vValue2)) return;
                vZHSlice.Value4 = vValue2;

                if (!NTXPort.ReadFloat(829, out vValue2)) return;
                vZHSlice.Value5 = vValue2;
                // Set only after all six reads succeed, so a partial result is never stored.
                ASlice.ZHRetOCP = vZHSlice;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 获取OP验证反馈
        /// </summary>
        /// <param name="ASlice"></param>
        private void GetZHRetOPP(ref TRXTimeSlice ASlice)
        {
            // Same layout as GetZHRetOCP, moved to registers 870 and 865 to 869 and with the same
            // debug state override. The result goes into the ZHRetOCP property that the other
            // modes share.
            int vValue;
            double vValue2;
            TZHRetSlice vZHSlice = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(870, out vValue)) return;
                if (G_DebugInfo.DebugTXRun && ASlice.IsON) vValue = 2;
                vZHSlice.State = vValue;

                if (!NTXPort.ReadFloat(865, out vValue2)) return;
                vZHSlice.Value1 = vValue2;

                if (!NTXPort.ReadFloat(866, out vValue2)) return;
                vZHSlice.Value2 = vValue2;

                if (!NTXPort.ReadFloat(867, out vValue2)) return;
                vZHSlice.Value3 = vValue2;

                if (!NTXPort.ReadFloat(868, out vValue2)) return;
                vZHSlice.Value4 = vValue2;

                if (!NTXPort.ReadFloat(869, out vValue2)) return;
                vZHSlice.Value5 = vValue2;
                ASlice.ZHRetOCP = vZHSlice;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 获取SEQ反馈数据
        /// </summary>
        /// <param name="ASlice"></param>
        private void GetZHRetSEQ(ref TRXTimeSlice ASlice)
        {
            // IsALSAVIA_BYDSEQ selects the register set. The V2 set fills step, step repeat count
            // and cycle count, and the V3 set fills only SEQV3State. SEQStep therefore stays -99
            // in the V3 case.
            LockPort();
            try
            {
                int vValue;
                if (G_AppGlobal.IsALSAVIA_BYDSEQ)
                {
                    NTXPort.ReadInteger(NAPIConst_SEQV2.C_RegAddr_n_CC_SEQ_CURRENT_STEP, out vValue);
                    ASlice.SEQStep = vValue;

                    NTXPort.ReadInteger(NAPIConst_SEQV2.C_RegAddr_n_CC_SEQ_CURRENT_STEP_CYCLE, out vValue);
                    ASlice.SEQStepLoop = vValue;

                    NTXPort.ReadInteger(NAPIConst_SEQV2.C_RegAddr_n_CC_SEQ_CURRENT_CYCLE, out vValue);
                    ASlice.SEQLoopNum = vValue;

                }
                else
                {
                    NTXPort.ReadInteger(NAPIConst_SEQV3.C_RegAddr_n_Auto_Result, out vValue);
                    ASlice.SEQV3State = vValue;
                }

            }
            finally
            {
                UnlockPort();
            }
        }
        

        /// <summary>
        /// 获取负载效应
        /// </summary>
        /// <param name="ASlice"></param>
        private void GetZHRetLE(ref TRXTimeSlice ASlice)
        {
            // Reads the state from 907 and three floats from 904 to 906. Value1 is scaled by 100,
            // so a read of 0.015 becomes 1.5. Any failed read returns early and leaves ZHRetOCP
            // unset.
            int vValue;
            double vValue2;
            TZHRetSlice vZHSlice = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(907, out vValue)) return;
                vZHSlice.State = vValue;

                if (!NTXPort.ReadFloat(904, out vValue2)) return;
                vZHSlice.Value1 = vValue2 * 100;

                if (!NTXPort.ReadFloat(905, out vValue2)) return;
                vZHSlice.Value2 = vValue2;

                if (!NTXPort.ReadFloat(906, out vValue2)) return;
                vZHSlice.Value3 = vValue2;
                ASlice.ZHRetOCP = vZHSlice;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 获取DynScan反馈数据
        /// </summary>
        /// <param name="ASlice"></param>
        private void GetZHRetDynS(ref TRXTimeSlice ASlice)
        {
            // Reads the state from 931 and floats from 929 and 930, with the same all-or-nothing
            // storing as the other result readers.
            int vValue;
            double vValue2;
            TZHRetSlice vZHSlice = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(931, out vValue)) return;
                vZHSlice.State = vValue;

                if (!NTXPort.ReadFloat(929, out vValue2)) return;
                vZHSlice.Value1 = vValue2;
                
                if (!NTXPort.ReadFloat(930, out vValue2)) return;
                vZHSlice.Value2 = vValue2;
                ASlice.ZHRetOCP = vZHSlice;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// Reads the state from 948 and one float from 949. ZHRetOCP is set only when both reads
        /// succeed.
        /// </summary>
        private void GetZHRetTimeMeasure(ref TRXTimeSlice ASlice)
        {
            int vValue;
            double vValue2;
            TZHRetSlice vZHSlice = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(948, out vValue)) return;
                vZHSlice.State = vValue;

                if (!NTXPort.ReadFloat(949, out vValue2)) return;
                vZHSlice.Value1 = vValue2;

                ASlice.ZHRetOCP = vZHSlice;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// Reads the state from 961 and floats from 962 and 963. A failed read returns through
        /// finally, so the lock is still released.
        /// </summary>
        private void GetZHRetOVP(ref TRXTimeSlice ASlice)
        {
            int vValue;
            double vValue2;
            TZHRetSlice vZHSlice = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(961, out vValue)) return;
                vZHSlice.State = vValue;

                if (!NTXPort.ReadFloat(962, out vValue2)) return;
                vZHSlice.Value1 = vValue2;

                if (!NTXPort.ReadFloat(963, out vValue2)) return;
                vZHSlice.Value2 = vValue2;

                ASlice.ZHRetOCP = vZHSlice;

            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 解析由装置返回过来的数据包
        /// 其中这些状态均可以使用common类库的库存进行格式化输出
        /// </summary>
        /// <param name="AData">装置返回的数据包</param>
        /// <param name="ADataCount">返回数据包的长度</param>
        /// <param name="ASlice"></param>
        public void ParseCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            // Reads ten 4-byte fields. The first is at offset 4, so bytes 0 to 3 are skipped, and
            // the last starts at offset 40. In order they are: work flags, a word whose bit 0
            // gives IsON, two state words, then V, A, R, P, temperature and on-time.
            int vPC = 0;

            vPC += 4;
            int vZT = TConvData.ParseInt(ref AData, vPC);
            // Flags are OR-ed into the slice, so bits already set on the slice are kept.
            ASlice.WorkStates |= _GetWorkFunc(vZT);

            vPC += 4;
            vZT = TConvData.ParseInt(ref AData, vPC);
            _ReadXsw(vZT, ref ASlice);

            vPC += 4;
            vZT = TConvData.ParseInt(ref AData, vPC);
            // Both state words pass through the same mask, so a flag set in either word appears in
            // DevStates.
            ASlice.DevStates |= _GetStates(vZT);

            vPC += 4;
            vZT = TConvData.ParseInt(ref AData, vPC);
            ASlice.DevStates |= _GetStates(vZT);
            
            vPC += 4;
            double vFloat = TConvData.ParseFloat(ref AData, vPC);
            ASlice.VValue = vFloat;

            vPC += 4;
            vFloat = TConvData.ParseFloat(ref AData, vPC);
            ASlice.AValue = vFloat;

            vPC += 4;
            vFloat = TConvData.ParseFloat(ref AData, vPC);
            ASlice.RValue = vFloat;

            vPC += 4;
            vFloat = TConvData.ParseFloat(ref AData, vPC);
            ASlice.PValue = Math.Abs(vFloat); // 功率总是带绝对值 20130528
            
            vPC += 4;
            vFloat = TConvData.ParseFloat(ref AData, vPC);
            // -99 is also the constructor's unset marker, so a reading of 120.5 is stored exactly
            // as if no temperature had been read.
            if (vFloat < 0 || vFloat > 100)
            {
                // 温度不在0~100度范围，这里进行无效性处理
                vFloat = -99;
            }
            ASlice.TValue = vFloat;

            vPC += 4;
            // The integer field is stored in the double OnTime.
            ASlice.OnTime = TConvData.ParseInt(ref AData, vPC);
        }

        /// <summary>
        /// 负责解析装置的工作状态，如下定义了多种工作状态
        /// </summary>
        /// <param name="AZT"></param>
        /// <returns></returns>
        private TDevChlWorkFunc _GetWorkFunc(int AZT)
        {
            // Builds the result one flag at a time from CmpFlag tests against the raw word. Only
            // CC, CV, CP, CR and SENSE can appear, and with no match the result is None.
            TDevChlWorkFunc vR = TDevChlWorkFunc.None;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlWorkFunc.CC)) vR |= TDevChlWorkFunc.CC;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlWorkFunc.CV)) vR |= TDevChlWorkFunc.CV;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlWorkFunc.CP)) vR |= TDevChlWorkFunc.CP;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlWorkFunc.CR)) vR |= TDevChlWorkFunc.CR;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlWorkFunc.SENSE)) vR |= TDevChlWorkFunc.SENSE;
            return vR;
        }

        private TDevChlStates _GetStates(int AZT)
        {
            // Same flag-by-flag copy for the nine status flags; any other bits in the word are not
            // carried over.
            TDevChlStates vR = TDevChlStates.None;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlStates.OV)) vR |= TDevChlStates.OV;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlStates.OC)) vR |= TDevChlStates.OC;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlStates.OP)) vR |= TDevChlStates.OP;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlStates.OT)) vR |= TDevChlStates.OT;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlStates.RV)) vR |= TDevChlStates.RV;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlStates.RC)) vR |= TDevChlStates.RC;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlStates.OVP)) vR |= TDevChlStates.OVP;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlStates.OCP)) vR |= TDevChlStates.OCP;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)TDevChlStates.OPP)) vR |= TDevChlStates.OPP;
            return vR;
        }

        /// <summary>
        /// True only when register 2 reads successfully as exactly 1; the error latch or a failed
        /// read gives false. No lock is taken here, so the caller must hold it, as ReadData does.
        /// </summary>
        private bool _GetON()
        {
            bool vResult = false;
            if (FIsTXError) return vResult;
            int vValue;
            vResult = NTXPort.ReadInteger(2, out vValue);
            if (vResult)
                vResult = vValue == 1;
            return vResult;
        }

        private void _ReadXsw(int AZT, ref TRXTimeSlice ASlice)
        {
            // Only bit 0 is used; 0x05 gives true and 0x04 gives false. ReadData later overwrites
            // this value with _GetON.
            ASlice.IsON = (AZT & 1) == 1;
        }

        /**
         * 清除TX通讯错误标记，以便让程序开始检测装置
         */
        public void ClearTXError()
        {
            // The only place the latch is reset; the next ReadData call on the port thread
            // contacts the device again.
            FIsTXError = false;
        }

        /**
         * 获取当前TX通讯状态，这个状况可以用户知道TX是否挂死
         */
        public bool IsTXError
        {
            get { return FIsTXError; }
        }

        /// <summary>
        /// 当前通道是否处于自动测试中
        /// </summary>
        public bool IsAutoTest
        {
            get { return FIsAutoTest; }
        }

        public void PutAutoTestFlag(bool AValue)
        {
            FIsAutoTest = AValue;
        }

        public void LockPort()
        {
            // Each caller pairs this with UnlockPort in a finally. UnlockOP takes no ID, so lock
            // and unlock are matched only by call order.
            NTXPort.LockOP(FSysID);
        }

        public void UnlockPort()
        {
            NTXPort.UnlockOP();
        }

        /// <summary>
        /// Returns false without any I/O while the error latch is set; otherwise it returns the
        /// port's write result. In debug runs, the simulated mode is recorded even if the write
        /// fails.
        /// </summary>
        public bool PutModeFunc(TDevModeFunc AValue)
        {
            bool vResult = false;
            if (FIsTXError) return vResult;
            
            LockPort();
            try
            {
                int vZT = NAPIConst.DevFuncToInt(AValue);
                vResult = NTXPort.WriteInteger(3, vZT);
                if (G_DebugInfo.DebugTXRun)
                {
                    FMNObj.ModeFunc = AValue;
                }
            }
            finally
            {
                UnlockPort();
            }
            return vResult;
        }

        /// <summary>
        /// Writes register 2, which _GetON reads back. Any nonzero AValue counts as on in the
        /// simulated state.
        /// </summary>
        public bool PutInput(int AValue)
        {
            bool vResult = false;
            if (FIsTXError) return vResult;

            LockPort();
            try
            {
                vResult = NTXPort.WriteInteger(2, AValue);
                if (G_DebugInfo.DebugTXRun)
                {
                    FMNObj.IsON = AValue != 0;
                }
            }
            finally
            {
                UnlockPort();
            }
            return vResult;
        }

        /// <summary>
        /// Takes no lock; callers such as PutDevSetting lock around it. Writes to registers 11 and
        /// 21 update the simulated current and voltage before the write, whether or not it
        /// succeeds.
        /// </summary>
        public bool WriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            AErrStr = "";

            bool vResult = false;
            if (FIsTXError) return vResult;

            if (ARegAddr == 11)
            {
                FMNObj.IValue = AValue;
            }
            else if (ARegAddr == 21)
            {
                FMNObj.UValue = AValue;
            }
            vResult = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            return vResult;
        }

        /// <summary>
        /// Takes no lock, like WriteFloat; WriteIntegerLock wraps it.
        /// </summary>
        public bool WriteInteger(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr = "";

            bool vResult = false;
            if (FIsTXError) return vResult;

            vResult = NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
            return vResult;
        }

        /// <summary>
        /// Calls the port directly, so unlike WriteFloat it writes even while the error latch is
        /// set and leaves the simulated values alone.
        /// </summary>
        public bool WriteFloatLock(int ARegAddr, double AValue, out string AErrStr)
        {
            bool vResult = false;
            LockPort();
            try
            {
                vResult = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                UnlockPort();
            }
            return vResult;
        }

        /// <summary>
        /// Delegates to WriteInteger, so the error latch still applies inside the lock.
        /// </summary>
        public bool WriteIntegerLock(int ARegAddr, int AValue, out string AErrStr)
        {
            bool vResult = false;
            LockPort();
            try
            {
                vResult = WriteInteger(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                UnlockPort();
            }
            return vResult;

        }

        /// <summary>
        /// While the latch is set, AValue is 0 and the result is false. No lock is taken.
        /// </summary>
        public bool ReadFloat(int ARegAddr, out double AValue)
        {
            AValue = 0;
            bool vResult = false;
            if (FIsTXError) return vResult;
            vResult = NTXPort.ReadFloat(ARegAddr, out AValue);
            return vResult;
        }

        public bool ReadInteger(int ARegAddr, out int AValue)
        {
            AValue = 0;

            bool vResult = false;
            if (FIsTXError) return vResult;

            vResult = NTXPort.ReadInteger(ARegAddr, out AValue);
            return vResult;
        }

        /// <summary>
        /// Goes through ReadFloat, so the latch applies.
        /// </summary>
        public bool ReadFloatLock(int ARegAddr, out double AValue)
        {
            bool vResult = false;
            LockPort();
            try
            {
                vResult = ReadFloat(ARegAddr, out AValue);
            }
            finally
            {
                UnlockPort();
            }
            return vResult;
        }

        /// <summary>
        /// Reads the port directly, so unlike ReadFloatLock it is not stopped by the error latch.
        /// </summary>
        public bool ReadIntegerLock(int ARegAddr, out int AValue)
        {
            bool vResult = false;
            LockPort();
            try
            {
                vResult = NTXPort.ReadInteger(ARegAddr, out AValue);
            }
            finally
            {
                UnlockPort();
            }
            return vResult;
        }


        /// <summary>
        /// The sequence run for the Start command: output off, mode CC, then zero setpoints. Each
        /// step locks separately, and a failed step does not prevent the next one.
        /// </summary>
        public void PutDevInit()
        {
            this.PutInput(0);
            this.PutModeFunc(TDevModeFunc.CC);
            this.PutDevSetting(0, 0);
        }

        public bool PutDevON(int AValue)
        {
            return PutInput(AValue);
        }

        public bool PutDevSetting(double ASetU, double ASetI)
        {
            string vErr;
            return PutDevSetting(ASetU, ASetI, out vErr);
        }

        /// <summary>
        /// Writes ASetI to register 11 through WriteFloat inside the lock. On success, the
        /// simulated current is stored again.
        /// </summary>
        public bool PutDevSetting(double ASetU, double ASetI, out string AErr)
        {
            bool vResult = false;

            AErr = "";
            LockPort();
            try
            {
                vResult = WriteFloat(11, ASetI, out AErr);
            }
            finally
            {
                UnlockPort();
            }

            if (vResult)
            {
                FMNObj.IValue = ASetI;
            }
            return vResult;
        }

        /// <summary>
        /// 准备一个命令给控制线程执行
        /// </summary>
        /// <param name="AOP">命令标记</param>
        protected void PutCmd(int AOP)
        {
            PutCmd2(AOP, 0, 0);
        }

        /// <summary>
        /// Builds a command stamped with this channel's DevID and queues it on the owner port; with
        /// no owner the command is dropped. It runs later on the port thread, so this returns
        /// before the device changes.
        /// </summary>
        protected void PutCmd2(int AOP, double ASetU, double ASetI)
        {
            THostChlCmdItem vCmd = new THostChlCmdItem();
            vCmd.Cmd = AOP;
            vCmd.DevID = DevID;
            vCmd.SetU = ASetU;
            vCmd.SetI = ASetI;
            if (OwnerPort != null)
            {
                OwnerPort.AddCmd(vCmd);
            }
        }

        public void PutCmdStart()
        {
            PutCmd(CCmdStart);
        }

        public void PutCmdStop()
        {
            PutCmd(CCmdStop);
        }

        public void PutCmdON()
        {
            PutCmd(CCmdON);
        }

        public void PutCmdOFF()
        {
            PutCmd(CCmdOFF);
        }

        public void PutCmdCCSet(double ASetU, double ASetI)
        {
            PutCmd2(CCmdCCSet, ASetU, ASetI);
        }
    }

    class THostChlList : List<THostChl>
    {
        /// <summary>
        /// Linear scan that returns the first channel whose DevID.Compare matches, or null when
        /// none does.
        /// </summary>
        public THostChl FindItem(TDevID AdevID)
        {
            THostChl vItem = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    vItem = this[i];
                    break;
                }
            }
            return vItem;
        }
    }
}
