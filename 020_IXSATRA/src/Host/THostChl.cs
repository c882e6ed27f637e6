/*
 * Represents one measuring channel on a shared instrument port. It reads and writes device
 * registers through the owner port's TNTXPort and turns each capture into a TRXTimeSlice that is
 * posted to the UI. The polling thread in THostPort calls ReadData for each channel. ReadData
 * captures raw bytes and parses them with ParseCapData, then adds digit counts, the mode, the test
 * delay and any mode-specific results, and finally runs the FChkZHRet check and posts the slice.
 * Every port access is wrapped in LockPort/UnlockPort; the plain Read/Write helpers expect the
 * caller to hold that lock, while the *Lock variants take it themselves. A failed capture sets
 * FIsTXError, which blocks further polling and most register access until ClearTXError is called.
 */
using System;
using System.Collections.Generic;

using CSTX;

using CPub;

using FenveDor;

using CPubBattery;
using CPubBattery.Host;
using CPubBattery.APIInstrument;
using CPubBattery.Config;

using IXSATRA.APIInstrument;
using IXSATRA.UIHost.SEQ;

using CPub.Host;

namespace IXSATRA.Host
{
    /// <summary>
    /// Several instances can sit in one THostPort's ChlList and so share one TNTXPort connection,
    /// which is why every device access here takes the port lock first.
    /// </summary>
    internal class THostChl : CPubBattery.Host.IHostChlZHRet
    {
        /// <summary>
        /// Holds the simulated values used in debug runs. WriteFloat, PutInput and PutModeFunc
        /// store values into it, and ReadData and GetModeFunc substitute them for the device data.
        /// </summary>
        private THostChlMNData FMNObj;
        public THostPort FOwnerPort;
        /// <summary>
        /// Set by _PutError after a failed capture and cleared only by ClearTXError. While it is
        /// set, ReadData, PutModeFunc, PutInput, WriteFloat, WriteInt, ReadFloat and ReadInt return
        /// without touching the device.
        /// </summary>
        private bool FIsTXError;
        private CPubBattery.Host.THostChlChkZHRet FChkZHRet;
        /// <summary>
        /// Created on the first ReadData and then refreshed with Assign from every slice; the
        /// object that gets posted is AData itself, not this field.
        /// </summary>
        private TRXTimeSlice FCapData;
        public FenveDor.TRangeFloatValue FVRange;
        public FenveDor.TRangeFloatValue FIRange;
        public FenveDor.TRangeFloatValue FPRange;
        public FenveDor.TRangeFloatValue FRRange;
        public double FRatedV;
        public double FRatedA;
        public double FRatedP;
        /// <summary>
        /// Range maxima read from registers 203 and 205 in LoadDevConfig; _GetRangeStr prints them
        /// as range labels.
        /// </summary>
        private double FRanggAH;
        private double FRanggAL;

        public bool IsTXBoardTestDelay
        {
            get;
            set;
        }
        /// <summary>
        /// The ID passed to NTXPort.LockOP by LockPort.
        /// </summary>
        public int FSysID { get; set; }
        /// <summary>
        /// Last set-point values. LoadDevConfig fills them from registers 20 and 21 when ECR_23_284
        /// is set, and WriteFloat updates them after a successful write to those registers.
        /// </summary>
        public double SetV {get; set;}
        public double SetA {get; set;}
        public TDevID FDevID;
        public int FDevAddr { get; set; }
        /// <summary>
        /// 不显示到界面，可以设置程序不读取这些表位
        /// </summary>
        public bool Enabled {get; set;}

        public THostChl()
        {
            FMNObj = new THostChlMNData();
            // The checker receives this channel when it is built. PutCheckPDConfig,
            // PutCheckPDConfig(min, max) and PutSEQCheckPDConfig later change its settings and
            // limits.
            FChkZHRet = new CPubBattery.Host.THostChlChkZHRet(this);

            // Enabled starts as true. ReadData skips disabled channels, and THostPort.OpenPort
            // does not open the port when no channel is enabled.
            Enabled = true;
        }

        public void Free()
        {
        }

        /// <summary>
        /// 串口
        /// </summary>
        public THostPort OwnerPort
        {
            get
            {
                return FOwnerPort;
            }
        }

        /// <summary>
        /// PortChl
        /// </summary>
        public TDevID DevID
        {
            get
            {
                return FDevID;
            }
        }

        /// <summary>
        /// 串口通讯
        /// </summary>
        public TNTXPort NTXPort
        {
            get
            {
                // Every channel forwards to its owner's port object, so FOwnerPort must be
                // assigned before any register access.
                return FOwnerPort.NTXPort;
            }
        }

        public THostChlMNData MNObj
        {
            get
            {
                return FMNObj;
            }
        }

        public String PortName
        {
            get
            {
                return FOwnerPort.PortName;
            }
        }

        public CPubBattery.Host.THostChlChkZHRet ChkZHRet
        {
            get
            {
                return FChkZHRet;
            }
        }

        private TSEQMgr FSEQMgr;
        public TSEQMgr SEQMgr
        {
            get
            {
                // Created lazily on first access, so PutSEQCheckPDConfig can check List.Count even
                // when LoadSEQFile loaded nothing.
                if (FSEQMgr == null)
                {
                    FSEQMgr = new TSEQMgr();
                }
                return FSEQMgr;
            }
        }

        /// <summary>
        /// 加载顺控文件
        /// </summary>
        public void LoadSEQFile()
        {
            // Sequence files are only loaded when IsBRIVALIOCode is set; otherwise SEQMgr stays
            // empty and PutSEQCheckPDConfig returns early.
            if (!G_AppGlobal.IsBRIVALIOCode)
            {
                return;
            }
            // Sequence definitions are looked up by this channel's caption.
            SEQMgr.LoadFormChl(this.DevID.GetCaption());
        }

        private double FProgVer;
        /// <summary>
        /// 程序版本
        /// </summary>
        public double ProgVer
        {
            get
            {
                return FProgVer;
            }
        }

        /// <summary>
        /// True when the SOC result carries the extra fields (registers 46 and 48); needs firmware
        /// 1.17 or later on IXSATRA, and is always true under DebugTXRun.
        /// </summary>
        public bool EnabledSOCFileBH()
        {
            bool Result = false;
            if (G_DebugInfo.DebugTXRun)
            {
                return true;
            }
            if (G_AppGlobal.IsIXSATRA())
            {//1.17
                Result = (FProgVer >= 1.17);
            }
            return Result;
        }

        /// <summary>
        /// Test delay is read only on IXSATRA with firmware 1.17 or later and when the port reported
        /// the board option (IsTXBoardTestDelay set by THostPort.LoadDevConfig).
        /// </summary>
        public bool EnabledTestDelay()
        {
            bool Result = false;
            if (G_AppGlobal.IsIXSATRA())
            {
                if (G_DebugInfo.DebugTXRun)
                {
                    return true;
                }
                Result = (FProgVer >= 1.17) && IsTXBoardTestDelay;
            }
            return Result;
        }

        public void LoadDevConfig()
        {
            // The port lock is held for the whole method; the early returns also leave through the
            // finally block, which releases the lock.
            LockPort();
            try
            {
                //先读程序版本
                FProgVer = NTXPort.ReadFirmwareVER(2);
                
                double AValue;

                // If register 203 or 205 cannot be read, the method stops here, and the averaging
                // write and set-point reads below are skipped.
                if (!ReadFloat(203, out AValue)) return;
                // Debug runs force the ranges to 1000 and 1, so the range labels read "0~1000" and
                // "0~1".
                if (G_DebugInfo.DebugTXRun) AValue = 1000;
                this.FRanggAH = AValue;//判断是小电流机型

                if (!ReadFloat(205, out AValue)) return;//读取小电流档量程
                if (G_DebugInfo.DebugTXRun) AValue = 1;
                this.FRanggAL = AValue;//判断是小电流机型

                int AValueInt = AfxAppConfig.RDAvgInterval;
                // A zero interval leaves register 104 untouched; any other value is written as it
                // is.
                if (AValueInt != 0)
                {//平均
                    WriteInt(104, AValueInt);
                }
                if (G_AppGlobal.ECR_23_284)
                {
                    ReadFloat(20, out AValue);
                    this.SetV = AValue;
                    ReadFloat(21, out AValue);
                    this.SetA = AValue;
                }
            }
            finally
            {
                UnlockPort();
            }
        }

        public void PutCheckPDConfig()
        {
            // The check is switched on only when IsBRIVALIOCode is set; otherwise the block below
            // is skipped and the checker stays disabled.
            this.FChkZHRet.Enabled = G_AppGlobal.IsBRIVALIOCode;
            if ((this.FChkZHRet != null) && this.FChkZHRet.Enabled)
            {
                this.FChkZHRet.CheckedA = AfxAppConfig.CheckPDAEnabled;
                this.FChkZHRet.AWaitTime.PutSecond(AfxAppConfig.CheckPDSleep);
                // Only the A reading is checked through this setup, because CheckedV is always
                // cleared.
                this.FChkZHRet.CheckedV = false;
                this.FChkZHRet.NGIsStopTest = (AfxAppConfig.CheckStopFS == TCheckPZStopFS.csfs_Stop);
                // Failure counting restarts from zero under the new settings.
                this.FChkZHRet.ClearFailCount();
            }
        }

        public void PutCheckPDConfig(double AMin, double AMax)
        {
            if (this.FChkZHRet == null)
            {
                return;
            }
            // Sets fixed limits directly. The cached step index is left as it is, so a later step
            // change applied by PutSEQCheckPDConfig overwrites these limits.
            this.FChkZHRet.AMax = AMax;
            this.FChkZHRet.AMin = AMin;
            this.FChkZHRet.ClearFailCount();
        }

        /// <summary>
        /// Holds the step whose limits were last applied. It starts at 0, so step 0 is not applied
        /// until PutInput has reset this field to -1 when the output is switched on.
        /// </summary>
        private int FSEQPDConfigIndex;
        public void PutSEQCheckPDConfig(int AStepIndex)
        {
            // Example: if step 3 is read on two polls in a row, its PDMin/PDMax are applied once;
            // the next poll that reads step 4 applies step 4's limits. Negative or out-of-range
            // indexes leave the cache unchanged, so they are checked again on every call.
            if (FSEQPDConfigIndex != AStepIndex)
            {
                if (this.FChkZHRet == null)
                {
                    return;
                }
                if (AStepIndex < 0)
                {
                    return;
                }
                if (this.SEQMgr.List.Count == 0)
                {
                    return;
                }
                // Only the first sequence in SEQMgr.List is consulted.
                if (AStepIndex < this.SEQMgr.List[0].Steps.Count)
                {
                    TSEQStepItem AItem = this.SEQMgr.List[0].Steps[AStepIndex];

                    this.FChkZHRet.AMax = AItem.PDMax;
                    this.FChkZHRet.AMin = AItem.PDMin;
                    // AWaitTime is reinitialised each time a new step's limits take effect.
                    this.FChkZHRet.AWaitTime.Init();
                    FSEQPDConfigIndex = AStepIndex;
                }
            }
        }

        /// <summary>
        /// 加载两个档
        /// </summary>
        /// <param name="AList"></param>
        /// <param name="ARangList"></param>
        /// <param name="AVisibleValue"></param>
        public void LoadDLRangeTwo(TStringList AList, List<int> ARangList, bool AVisibleValue)
        {
            // The order is High, Low, Auto. ARangList receives the same values in the same order,
            // so index i of AList and of ARangList describe the same range. Both lists are
            // appended to, not cleared.
            List<int> RList = new List<int>();
            RList.Add((int)TDevARange.darHigh);
            RList.Add((int)TDevARange.darLow);
            RList.Add((int)TDevARange.darAuto);

            if (ARangList != null)
            {
                    ARangList.AddRange(RList);
            }
            for (int i = 0; i < RList.Count; i++)
            {
                AList.Add(this._GetRangeStr(RList[i], AVisibleValue));
            }
        }
        /// <param name="ARange"></param>
        /// <param name="AVisibleValue">True返回高级界面一样的量程，  ===　XP的格式</param>
        /// <returns></returns>
        private string _GetRangeStr(int ARange, bool AVisibleValue)
        {
            string Result = "";
            // True gives the plain names. darMedium has a name here, but LoadDLRangeTwo never
            // passes it.
            if (AVisibleValue)
            {
                switch (ARange)
                {
                    case (int)TDevARange.darHigh:
                        Result += "High"; break;
                    case (int)TDevARange.darMedium:
                        Result += "Medium"; break;
                    case (int)TDevARange.darLow:
                        Result += "Low"; break;
                    case (int)TDevARange.darAuto:
                        Result += "Auto"; break;
                    default: break;
                }
                return Result;
            }

            //CP/WP/AP/CU   之格式，见DLRangeName
            switch (ARange)
            {
                // Example: FRanggAH 1000 gives "0~1000". double.ToString uses the current culture,
                // so decimals may print with a comma.
                case (int)TDevARange.darHigh://CP1P格式  ===　0-3A，0-60A，0-100A，0-120A；1-6000A
                    Result += "0~" + this.FRanggAH.ToString();
                    break;
                case (int)TDevARange.darLow://1-100A，0-180000A 目前只有小电机的  ===　
                    Result += "0~" + this.FRanggAL.ToString();
                    break;
                case (int)TDevARange.darAuto:
                    Result += "Auto"; break;
                // Any other value, including darMedium, yields an empty string.
                default: break;
            }
            return Result;
        }

        /// <summary>
        /// AValues{VValue, AValue, PValue, Pass})
        /// </summary>
        /// <returns></returns>
        public void ReadData(DateTime AStartTime)
        {
            if (!this.Enabled)
            {
                return;
            }
            if (FIsTXError)
            {//TX 通讯出错后不继续采样
                return;
            }
            String sData = "";
            int Res;
            byte[] ArrData;
            LockPort();
            try
            {
                // The raw capture is taken under the lock, and the lock is released before
                // parsing. The reads that follow each take the lock again, so other channels on
                // the same port can run between them.
                Res = NTXPort.CapData(out ArrData, out sData);
            }
            finally
            {
                UnlockPort();
            }
            // A simulated failure is used up once: the flag is cleared, so only one capture fails.
            if (G_DebugInfo.MNTXError)
            {
                Res = 0;
                G_DebugInfo.MNTXError = false;
                sData = "(模拟)通讯失败";
            }
            // A result of zero or less marks the channel as failed through _PutError, and this
            // channel is not polled again until ClearTXError is called.
            if (Res <= 0)
            {
                this._PutError(this.DevID.GetCaption() + "," + sData);
                return;
            }
            TRXTimeSlice AData = new TRXTimeSlice();
            //加采样开始时间，精确到ms
            AData.PutDevID(this.DevID);
            // SysTime is the local time after the capture completed.
            AData.SysTime = DateTime.Now;
            LockPort();
            try
            {
                this.ParseCapData(ArrData, ArrData.Length, ref AData);
                // Debug runs replace the parsed V, A, P and on state with the values stored by
                // WriteFloat and PutInput.
                if (NTXPort.DebugRun)
                {
                    AData.VValue = FMNObj.VValue;
                    AData.AValue = FMNObj.AValue;
                    AData.PValue = FMNObj.PValue;
                    AData.IsON = FMNObj.IsON;
                }
            }
            finally
            {
                UnlockPort();
            }
            // The digit counts must be set before the rounding below, and the mode must be set
            // before the switch that chooses the extra result.
            _GetValueXsw(ref AData);
            this.GetModeFunc(ref AData);
            GetTestDelay(ref AData);

            // The digit counts are passed to Math.Round as decimals, which must be 0 to 15.
            // Example: VValue 12.34567 with Vxsw 3 gives 12.346.
            AData.VValue = Math.Round(AData.VValue, AData.Vxsw);
            AData.AValue = Math.Round(AData.AValue, AData.Axsw);
            AData.PValue = Math.Round(AData.PValue, AData.Pxsw);

            // When the output is off, current and power are reported as 0 whatever was measured;
            // voltage is kept.
            if (!AData.IsON)
            {
                AData.AValue = 0;
                AData.PValue = 0;
            }

            // Only the SOC and SEQ modes read extra registers into ZHRetOCP.
            switch (AData.ModeFunc)
            {
                case TDevModeFunc.dmAny:
                    break;
                case TDevModeFunc.dmDCR:
                    break;
                case TDevModeFunc.dmPower:
                    break;
                case TDevModeFunc.dmSOC:
                    this.GetZHRetSOC(ref AData);
                    break;
                case TDevModeFunc.dmSEQ:
                    this.GetZHRetSEQ(ref AData);
                    break;
                default:
                    break;
            }
            // The check runs on the final rounded slice, after any SEQ step change has already
            // updated its limits.
            if (FChkZHRet != null)
            {
                FChkZHRet.DoExecute(AData);
            }

            if (FCapData == null)
            {
                FCapData = new TRXTimeSlice();
            }
            FCapData.Assign(AData);
            FenveDor.TMyWMTransferDataHelper.PostMessageObject(AData);
        }

        private void _PutError(string AMsg)
        {
            // Logs the message, sets FIsTXError, then posts a heDevError object that carries this
            // channel's DevID.
            TWXLogItem.PostMainLog(AMsg);

            this.FIsTXError = true;

            FenveDor.TMyWMTransferDataHelper.PostMessageObject(new TPubWMErrorObj
            {
                DevID = this.DevID,
                ErrorFlag = TPubHostErrorFlag.heDevError
            });
        }

        /// <summary>
        /// ZHRet 的数量级
        /// </summary>
        /// <param name="ASlice"></param>
        private void _GetValueXsw(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                // The digit counts depend on the configured maxima: voltage uses FVRange.Max, and
                // current uses FIRange.Max together with the slice's ARange, so ParseCapData must
                // have set ARange first.
                ASlice.Vxsw = NTXPort.ReadVDWxsw2(FVRange.Max);
                ASlice.Axsw = NTXPort.ReadADWxsw2(FIRange.Max, ASlice.ARange);
                ASlice.Pxsw = NTXPort.ReadPDWxsw2(0);
                ASlice.Rxsw = NTXPort.ReadRDWxsw2(0);
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// ModeFunc
        /// </summary>
        private void GetModeFunc(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                int AValue;
                // Register 11 is the same register that PutModeFunc writes.
                NTXPort.ReadInteger(11, out AValue);
                ASlice.ModeFunc = NAPIConst.IntToDevFunc(AValue);
                if (NTXPort.DebugRun)
                {
                    // Debug runs report the mode last written by PutModeFunc.
                    ASlice.ModeFunc = FMNObj.ModeFunc;
                }
            }
            finally
            {
                UnlockPort();
            }
        }

        private void GetZHRetSOC(ref TRXTimeSlice ASlice)
        {
            int AValue;
            double AValueD;
            TPubZHRetSlice AData = new TPubZHRetSlice();
            //OCPStep=62
            //OCPTime=73
            //OCPMax=57  搬离 (1.17修改后)
            //OCPMin=46
            //OCPAvgValue=48
            //OCPT1=51 搬离 (1.17修改后)
            //OCPT2=58 搬离 (1.17修改后)
            LockPort();
            // Any failed read returns through finally, which releases the lock but leaves ZHRetOCP
            // unset for this slice.
            try
            {
                if (!NTXPort.ReadInteger(56, out AValue)) return;
                AData.Value1 = (double)AValue;
                // Each value carries its own digit count: the integer gets 0, the float 3,
                // register 46 uses the slice's voltage digits and register 48 gets 1.
                AData.Xsw1 = 0;
                if (!NTXPort.ReadFloat(57, out AValueD)) return;
                AData.Value2 = AValueD;
                AData.Xsw2 = 3;
                if (EnabledSOCFileBH())
                {
                    if (!NTXPort.ReadFloat(46, out AValueD)) return;
                    AData.Value3 = AValueD;
                    AData.Xsw3 = ASlice.Vxsw;
                    if (!NTXPort.ReadFloat(48, out AValueD)) return;
                    AData.Value4 = AValueD;
                    AData.Xsw4 = 1;
                }
                ASlice.ZHRetOCP = AData;
            }
            finally
            {
                UnlockPort();
            }
        }

        private void GetZHRetSEQ(ref TRXTimeSlice ASlice)
        {
            int AValue;
            double AValueD;
            TPubZHRetSlice AData = new TPubZHRetSlice();
            LockPort();
            try
            {
                // The integer from register 62 becomes Value1 and is also the step index passed to
                // PutSEQCheckPDConfig; the limits follow the step only while the output is on.
                if (!NTXPort.ReadInteger(62, out AValue)) return;
                AData.Value1 = (double)AValue;
                AData.Xsw1 = 0;
                //后面要用做判断
                if (ASlice.IsON) this.PutSEQCheckPDConfig(AValue);

                if (!NTXPort.ReadFloat(73, out AValueD)) return;
                AData.Value2 = AValueD;
                AData.Xsw2 = 3;

                // Any failed read leaves ZHRetOCP unset, as in GetZHRetSOC.
                if (!NTXPort.ReadInteger(74, out AValue)) return;
                AData.Value3 = (double)AValue;
                AData.Xsw3 = 0;
                ASlice.ZHRetOCP = AData;
            }
            finally
            {
                UnlockPort();
            }
        }

        private void GetTestDelay(ref TRXTimeSlice ASlice)
        {
            // Register 90 is read only when EnabledTestDelay allows it; otherwise TestDelayVal is
            // left as it was constructed.
            if (this.EnabledTestDelay())
            {
                LockPort();
                try
                {
                    int AValue;
                    NTXPort.ReadInteger(90, out AValue);
                    ASlice.TestDelayVal = AValue;
                }
                finally
                {
                    UnlockPort();
                }
            }
        }

        private int ZTV { get; set; }
        /// <summary>
        /// 低32位.调试
        /// 高32位.量程，电流     数据的格式是 00 00 00 08  [7]大量程过载 [3]小量程过载 [0]开关
        /// 单位E-6
        /// </summary>
        /// <param name="AData"></param>
        /// <param name="ADataCount"></param>
        /// <param name="ASlice"></param>
        public void ParseCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            // The capture has a fixed layout read in 4-byte steps: the status word at 0, a 4-byte
            // field at 4 that is skipped, then V at 8, A at 12, P at 16, R at 20 and Ah at 24.
            int TypeL = 0;
            int zt = TConvData.ParseInt(ref AData, TypeL, true, -99);

            ASlice.DevStates |= this._GetStates(zt);
            // Example: status word 0x00020001 gives ARange 2 and IsON true.
            ASlice.ARange = this._GetARange(zt);
            ASlice.IsON = this._GetON(zt);
            TypeL += 4;

            TypeL += 4;

            //电压
            double AValue = TConvData.ParseFloat(ref AData, TypeL, true, -99f);
            ASlice.VValue = AValue;
            TypeL += 4;
            AValue = TConvData.ParseFloat(ref AData, TypeL, true, -99f);
            ASlice.AValue = AValue;
            TypeL += 4;
            AValue = TConvData.ParseFloat(ref AData, TypeL, true, -99f);
            // Power, resistance and Ah are stored as absolute values; voltage and current keep
            // their sign.
            ASlice.PValue = Math.Abs(AValue);
            TypeL += 4;
            AValue = TConvData.ParseFloat(ref AData, TypeL, true, -99f);
            ASlice.RValue = Math.Abs(AValue);
            TypeL += 4;
            AValue = TConvData.ParseFloat(ref AData, TypeL, true, -99f);
            ASlice.AhValue = Math.Abs(AValue);
            TypeL += 4;
        }

        /// <summary>
        /// Returns dcs_None for any status word.
        /// </summary>
        private TDevChlStates _GetStates(int AZT)
        {
            return TDevChlStates.dcs_None;
        }

        /// <summary>
        /// 获取设备量程
        /// </summary>
        /// <param name="AZT"></param>
        /// <returns></returns>
        private int _GetARange(int AZT)
        {
            // Takes bits 16 to 18 of the status word, giving a value from 0 to 7; for example,
            // 0x00070000 gives 7.
            return (AZT & 0x00070000) >> 16;
        }

        private bool _GetON(int AZT)
        {
            // Bit 0 holds the on/off state.
            return ((AZT) & (0x1)) == 0x1;
        }

        /// <summary>
        /// This is the only way to resume polling and register access after _PutError.
        /// </summary>
        public void ClearTXError()
        {
            this.FIsTXError = false;
        }

        /// <summary>
        /// TX 通讯是否出错
        /// </summary>
        public bool IsTXError
        {
            get
            {
                return this.FIsTXError;
            }
        }

        public void LockPort()
        {
            // Locks the shared port under this channel's FSysID. Each caller here pairs it with
            // UnlockPort in a finally block.
            NTXPort.LockOP(this.FSysID);
        }

        public void UnlockPort()
        {
            NTXPort.UnlockOP();
        }

        /// <summary>
        /// 输出模式
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public bool PutModeFunc(TDevModeFunc AValue)
        {
            bool Result = false;
            if (FIsTXError)
            {
                return Result;
            }
            LockPort();
            try
            {
                int DataW = NAPIConst.DevFuncToInt(AValue);//0,1,2,3,4
                // Register 11 is the one GetModeFunc reads back.
                Result = NTXPort.WriteInteger(11, DataW);
                if (G_DebugInfo.DebugTXRun)
                {
                    FMNObj.ModeFunc = AValue;
                }
            }
            finally
            {
                UnlockPort();
            }
            return Result;
        }

        public bool PutInput(int AValue)
        {
            bool Result = false;

            if (FIsTXError)
            {
                return Result;
            }
            // Any positive value resets the fail count and the SEQ step cache before register 10
            // is written, so the first step after switching on applies its limits again; zero or
            // negative values leave both alone.
            if (AValue > 0)
            {
                this.FChkZHRet.ClearFailCount();
                this.FSEQPDConfigIndex = -1;
            }
            LockPort();
            try
            {
                Result = NTXPort.WriteInteger(10, AValue);
                if (G_DebugInfo.DebugTXRun)
                {
                    // Debug runs record any non-zero value as on.
                    FMNObj.IsON = (AValue != 0);
                }
            }
            finally
            {
                UnlockPort();
            }

            return Result;
        }

        public bool WriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            AErrStr = "";
            bool Result = false;
            if (FIsTXError)
            {
                return Result;
            }

            // Register 59 is accepted without writing on IXSATRA firmware below 1.22, so callers
            // see success even though the device was not told.
            if (G_AppGlobal.IsIXSATRA() && (ARegAddr == 59))
            {//立即关表位测试
                double MinVer = 1.22;
                if (this.FProgVer < MinVer)
                {//直接返回TRUE
                    Result = true;
                    return Result;
                }
            }
            // Unlike the Lock variants, this method does not take the port lock itself.
            Result = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            //ECR7.4.23 实际输出值显示问题
            if (Result)
            {
                // After a successful write, registers 20 and 21 also update SetV/SetA and the
                // simulated V/A used in debug runs.
                if (ARegAddr == 20)
                {
                    this.SetV =  AValue;
                    this.FMNObj.VValue = AValue;
                }
                else if (ARegAddr == 21)
                {
                    this.SetA = AValue;
                    this.FMNObj.AValue = AValue;
                }
            }
            return Result;
        }

        public bool WriteInt(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr = "";
            bool Result = false;
            if (FIsTXError)
            {
                return Result;
            }
            Result = NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
            return Result;
        }
        public bool WriteInt(int ARegAddr, int AValue)
        {
            bool Result = false;
            if (FIsTXError)
            {
                return Result;
            }
            string AErrStr;
            Result = NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
            return Result;
        }

        public bool WriteFloatLock(int ARegAddr, double AValue, out string AErrStr)
        {
            bool Result = false;
            LockPort();
            try
            {
                // Writes directly, without WriteFloat's FIsTXError check, its register 59 handling
                // or its register 20/21 bookkeeping.
                Result = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                UnlockPort();
            }
            return Result;
        }

        public bool WriteIntLock(int ARegAddr, int AValue, out string AErrStr)
        {
            bool Result = false;
            LockPort();
            try
            {
                // Goes through WriteInt, so the FIsTXError check still applies.
                Result = WriteInt(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                UnlockPort();
            }
            return Result;
        }
        public bool WriteIntLock(int ARegAddr, int AValue)
        {
            bool Result = false;
            LockPort();
            try
            {
                Result = WriteInt(ARegAddr, AValue);
            }
            finally
            {
                UnlockPort();
            }
            return Result;
        }

        /// <summary>
        /// 读Float
        /// </summary>
        /// <param name="ARegAddr"></param>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public bool ReadFloat(int ARegAddr, out double AValue)
        {
            // AValue is 0 when the channel is in error; otherwise it is whatever NTXPort.ReadFloat
            // returns.
            AValue = 0;
            bool Result = false;
            if (FIsTXError)
            {
                return Result;
            }
            Result = NTXPort.ReadFloat(ARegAddr, out AValue);
            return Result;
        }

        public bool ReadInt(int ARegAddr, out int AValue)
        {
            AValue = 0;
            bool Result = false;
            if (FIsTXError)
            {
                return Result;
            }
            Result = NTXPort.ReadInteger(ARegAddr, out AValue);
            return Result;
        }

        public bool ReadFloatLock(int ARegAddr, out double AValue)
        {
            bool Result = false;
            LockPort();
            try
            {
                Result = this.ReadFloat(ARegAddr, out AValue);
            }
            finally
            {
                UnlockPort();
            }
            return Result;
        }

        public bool ReadIntLock(int ARegAddr, out int AValue)
        {
            bool Result = false;
            LockPort();
            try
            {
                // Calls NTXPort directly, so unlike ReadFloatLock it reads even while FIsTXError
                // is set.
                Result = NTXPort.ReadInteger(ARegAddr, out AValue);
            }
            finally
            {
                UnlockPort();
            }
            return Result;
        }
    }  // END CLASS: THostChl / TApp_CHL

    internal class THostChlList : List<THostChl>
    {
        /// <summary>
        /// Searches the list in order with DevID.Compare and returns the first match, or null when
        /// none matches.
        /// </summary>
        public THostChl FindItem(TDevID AdevID)
        {
            THostChl Result = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    Result = this[i];
                    break;
                }
            }
            return Result;
        }
    }
}
