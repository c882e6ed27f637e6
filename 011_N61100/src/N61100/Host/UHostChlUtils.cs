/*
 * Models one instrument channel on a shared port, together with the register-level operations on
 * it. ReadData is the periodic poll: it fetches a capture block, parses it into a TRXTimeSlice,
 * reads ranges and decimal counts, the mode, input and short flags, and any mode-specific results,
 * then posts the slice. Every port access is wrapped in LockPort/UnlockPort, because the channels
 * of one THostPort share a single TNTXPort. A failed capture sets FIsTXError, which stops polling
 * and most read/write helpers until ClearTXError is called. Fast on/off values are queued by
 * PutInput and sent later by the port thread through ThreadFastOnOff.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPub;
using CPub.Host;
using FenveDor;
using CPubN611;
using CPubN611.APIInstrument;

namespace N61100.Host
{
    // 通道控制类. Begin
    internal class THostChlFastOnOff
    {
        /// <summary>
        /// Set when a switching value is queued; ThreadFastOnOff clears it before sending, so each
        /// queued value goes out at most once.
        /// </summary>
        public bool IsPut { get; set; }
        public int SetValue { get; set; }
    }
    // 通道控制类. End
    internal class THostChl
    {
        /// <summary>
        /// Simulation state. WriteFloat, PutInput, PutShort and PutModeFunc write into it, and the
        /// readers substitute its values for the device's when NTXPort.DebugRun is set.
        /// </summary>
        private THostChlMNData FMNObj;
        /// <summary>
        /// Range helper back-linked to this channel. ReadData takes from it the GetMaxV/A/W/R
        /// limits it passes to the decimal-count reads.
        /// </summary>
        private THostChlRange FRangeConfig;
        public TDevID FDevID;
        /// <summary>地址:读写参数时要带上地址参数。一般为0</summary>
        public int FSysID;
        // 2015-6-12, 以下变量是为了ModbusRTU协议而增加的参数.
        public int FDevAddr;
        /// <summary>
        /// Must be set before any port access, because NTXPort and PortName dereference it without
        /// a null check.
        /// </summary>
        public THostPort FOwnerPort;
        /// <summary>
        /// ReadData skips a disabled channel, and THostPort.OpenPort refuses to open a port with no
        /// enabled channel.
        /// </summary>
        public bool FEnabled;
        /// <summary>该通道通讯是否故障,此时该通道将暂停通知，只有手动才能使其还原通讯</summary>
        private bool FIsTXError;
        // 2015-6-12,量程参数
        public TRangeFloatValue FVRange;
        public TRangeFloatValue FIRange;
        public TRangeFloatValue FPRange;
        public TRangeFloatValue FRRange;  

        /// <summary>
        /// IsNXI3201 is copied into the range helper once, here. ReadData separately refreshes the
        /// port's own flag on every poll.
        /// </summary>
        public THostChl()
        {
            FMNObj = new THostChlMNData();
            FRangeConfig = new THostChlRange();
            FRangeConfig.FChl = this;
            FRangeConfig.IsNXI3201 = G_AppGlobal.IsNXI3200;
            FEnabled = true;
        }

        public void Free()
        {
        }

        public TDevID DevID
        {
            get { return FDevID; }
        }

        public bool Enabled
        {
            get { return FEnabled; }
        }

        public THostChlRange RangeConfig
        {
            get { return FRangeConfig; }
        }

        public THostPort OwnerPort
        {
            get { return FOwnerPort; }
        }

        /// <summary>
        /// Throws a NullReferenceException if FOwnerPort has not been set.
        /// </summary>
        public TNTXPort NTXPort
        {
            get { return FOwnerPort.NTXPort; }
        }

        public String PortName
        {
            get { return FOwnerPort.PortName; }
        }

        /// <summary>编程版本(操作系统)</summary>
        public double ProgVer
        {
            get { return this.FProgVer; }
        }
        public double FProgVer;   //编程版本(操作系统)

        /// <summary>
        /// Loads the range helper's limits. ReadData later feeds these to the V, A, W and R
        /// decimal-count reads.
        /// </summary>
        public void ReadDevInfo()
        {
            RangeConfig.ReadValueRange();
        }
        /// <summary>ovp是否有效,如果某个通道有ovp功能，读取该
        /// 参数，否则，读取一次数据的时间就增多。</summary>
        public bool EnabledOVP { get; set; }

        /// <summary>
        /// 读取上传的数据(周期触发)
        /// </summary>
        /// <param name="AStartTime"></param>
        public void ReadData(DateTime AStartTime)
        {
            // A disabled channel or one with a communication error is skipped silently, and no
            // slice is posted.
            if (!FEnabled) return;
            if (this.FIsTXError) return;       // 2020-02-11 通道通讯故障，必须手动修复，否则暂停周期取数
            string errStr = "";
            int iRes = 0;
            // The port is locked in several short sections rather than for the whole poll, so
            // another channel or a writer can use the shared port between them.
            this.LockPort();
            Byte[] btData;
            try
            {
                iRes = this.NTXPort.CapData(out btData, out errStr);
            }
            finally
            {
                this.UnlockPort();
            }

            // Debug hook: a set MNTXError forces exactly one simulated failure and then resets
            // itself.
            if (G_DebugInfo.MNTXError)
            {
                iRes = 0;
                G_DebugInfo.MNTXError = false;
                errStr = "(模拟)通讯失败";
            }
            // A result of zero or less marks the channel in error through _PutError. Polling then
            // stays stopped until ClearTXError is called.
            if (iRes <= 0)
            {
                _PutError(DevID.GetCaption() + "," + errStr);
                return;
            }
            //-----------------------
            // 解析数据报文...
            //-----------------------
            TRXTimeSlice rSlice = new TRXTimeSlice();
            rSlice.PutDevID(DevID);
            rSlice.SysTime = DateTime.Now;
            this.LockPort();
            try
            {
                // ParseCapData reads eight 4-byte fields at offsets 0 to 28, so the block must
                // hold at least 32 bytes.
                ParseCapData(btData, btData.Length, ref rSlice);
                // The model flag is refreshed from the global before the range and decimal reads
                // that follow.
                NTXPort.IsNXI3201 = G_AppGlobal.IsNXI3200;
                rSlice.VRange = NTXPort.ReadCapRangeV();
                rSlice.ARange = NTXPort.ReadCapRangeA();
                // Voltage decimals use the voltage range just read. Current, power and resistance
                // decimals all use the current range.
                rSlice.Vxsw = NTXPort.ReadVDWxswV2(RangeConfig.GetMaxV(), rSlice.VRange);
                rSlice.Axsw = NTXPort.ReadADWxswV2(RangeConfig.GetMaxA(), rSlice.ARange);
                rSlice.Pxsw = NTXPort.ReadPDWxsw2(RangeConfig.GetMaxW(), rSlice.ARange);
                rSlice.Rxsw = NTXPort.ReadRDWxsw2(RangeConfig.GetMaxR(), rSlice.ARange);
            }
            finally
            {
                this.UnlockPort();
            }

            // N62100 mode reads a second block of peak values. A failure there also puts the
            // channel in error and drops this slice.
            if (G_AppGlobal.IsN62100)
            {
                rSlice.VisibleVpp = true;
                this.LockPort();
                try
                {
                    iRes = NTXPort.CapDataVpp(out btData, out errStr);
                    // ParseCapDataVpp reads offsets 0, 4, 8 and 20, 24, 28 and skips 12 and 16, so
                    // this block also needs at least 32 bytes.
                    if (iRes > 0) ParseCapDataVpp(btData, btData.Length, ref rSlice);
                }
                finally
                {
                    this.UnlockPort();
                }

                if (iRes <= 0)
                {
                    _PutError(DevID.GetCaption() + "," + errStr);
                    return;
                }
            }

            // These reads must come before the code below: ModeFunc picks the switch branch, and
            // IsON decides whether current and power are zeroed.
            GetModeFunc(ref rSlice);
            GetInput(ref rSlice);
            this._GetShort(ref rSlice);
            // In simulation the measured values come from FMNObj. WriteFloat fills UValue and
            // IValue when registers 21 and 11 are written.
            if (NTXPort.DebugRun)
            {
                rSlice.VValue = FMNObj.UValue;
                rSlice.AValue = FMNObj.IValue;
                rSlice.PValue = FMNObj.PValue;
                rSlice.IsON = FMNObj.IsON;
            }
            // Values are rounded to the decimal counts read above. For example, 12.3456 with Vxsw
            // 2 becomes 12.35.
            rSlice.VValue = Math.Round(rSlice.VValue, rSlice.Vxsw);
            rSlice.AValue = Math.Round(rSlice.AValue, rSlice.Axsw);
            rSlice.PValue = Math.Round(rSlice.PValue, rSlice.Pxsw);
            // With the input off, current and power are forced to 0 and voltage is kept.
            if (!rSlice.IsON)
            {
                rSlice.AValue = 0;
                rSlice.PValue = 0;
            }

            // Every mode result here lands in ASlice.ZHRetOCP. OVP, shortTest, Von and any
            // unlisted mode add nothing at this step.
            switch (rSlice.ModeFunc)
            {
                case TDevModeFunc.SEQ:
                    GetZHRetSEQ(ref rSlice);
                    break;
                case TDevModeFunc.OCP:
                    GetZHRetOCP(ref rSlice);
                    break;
                case TDevModeFunc.OPP:
                    GetZHRetOPP(ref rSlice);
                    break;
                case TDevModeFunc.LoadEffect:
                    GetZHRetLE(ref rSlice);
                    break;
                case TDevModeFunc.DynScan:
                    GetZHRetDynScan(ref rSlice);
                    break;
                case TDevModeFunc.TimeTest:
                    GetZHRetTimeTest(ref rSlice);
                    break;
                case TDevModeFunc.Discharge:   // 2014-12-22 增加
                    GetZHRetDischarge(ref rSlice);
                    break;
                case TDevModeFunc.List:      //20190520拓展功能
                    GetZHRetListM(ref rSlice);
                    break;
                case TDevModeFunc.OVP:
                    break;
                case TDevModeFunc.shortTest:
                    break;
                case TDevModeFunc.Von:
                    break;
            }

            // OVP values are read after the mode switch for any mode, into the separate ZHRetOVP
            // slot, so both results can travel in one slice.
            GetZHRetOVP(ref rSlice);

            // The finished slice is handed on through TMyWMTransferDataHelper. Every early return
            // above skips this step.
            TMyWMTransferDataHelper.PostMessageObject(rSlice);
        }

        // **********************读取过程. 按键值. 1个数据报文. Begin
        /// <summary>异常通知</summary>
        /// <param name="AMsg"></param>
        private void _PutError(string AMsg)
        {
            // The message is logged first. Then the error flag is latched and an eofStop error
            // object for this device is posted.
            TWXLogItem.PostMainLog(AMsg, "", default(TWXLogTypes), false);

            FIsTXError = true;
            TWMErrorObj rObj = new TWMErrorObj();
            rObj.DevID = DevID;
            rObj.ErrorFlag = THostErrorFlag.eofStop;
            TMyWMTransferDataHelper.PostMessageObject(rObj);
        }

        /// <summary>读取功能模式</summary>
        /// <param name="ASlice"></param>
        private void GetModeFunc(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                int iZT;
                // Register 3 is the same register PutModeFunc writes. NAPIConst converts between
                // the device integer and TDevModeFunc.
                this.NTXPort.ReadInteger(3, out iZT);
                ASlice.ModeFunc = NAPIConst.IntToDevFunc(iZT);
                if (NTXPort.DebugRun)
                {
                    ASlice.ModeFunc = FMNObj.ModeFunc;
                }
            }
            finally
            {
                UnlockPort();
            }

        }
        /// <summary>输入状态</summary>
        private void GetInput(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                int iZT;
                // PutInput and ThreadFastOnOff write register 2. Only a value of exactly 1 counts
                // as on.
                this.NTXPort.ReadInteger(2, out iZT);
                ASlice.IsON = iZT == 1;
                if (NTXPort.DebugRun)
                {
                    ASlice.IsON = FMNObj.IsON;
                }
            }
            finally
            {
                UnlockPort();
            }

        }
        /// <summary>短路</summary>
        /// <param name="ASlice"></param>
        private void _GetShort(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                int iData;
                // PutShort toggles register 455. Only a value of exactly 1 counts as shorted.
                this.NTXPort.ReadInteger(455, out iData);
                ASlice.IsShort = (iData == 1);
                if (NTXPort.DebugRun)
                {
                    ASlice.IsShort = FMNObj.IsShort;
                }
            }
            finally
            {
                UnlockPort();
            }

        }
        #region // *** 执行 value1,2,3 不同数量的数据读取 ***
        /// <summary>获取deGcharge值. 一个值+2地址。</summary>
        /// <remarks>2014-12-22</remarks>
        /// <param name="ASlice"></param>
        private void GetZHRetDischarge(ref TRXTimeSlice ASlice)
        {
            double o1;
            TPubZHRetSlice rAns = new TPubZHRetSlice();
            LockPort();
            try
            {
                // Any failed read returns early and leaves the slice slot untouched, so no partial
                // result is stored. The finally block still unlocks. The other result readers
                // follow the same pattern.
                if (!NTXPort.ReadFloat(167, out o1))
                {
                    return;
                }
                rAns.Value1 = o1;
                // This reader uses fixed Xsw counts (1, then 3 and 3). The LE, DynScan and OVP
                // readers instead copy ASlice.Vxsw for their voltage-like values.
                rAns.Xsw1 = 1;
                if (!NTXPort.ReadFloat(168, out o1))
                {
                    return;
                }
                rAns.Value2 = o1;
                rAns.Xsw2 = 3;
                if (!NTXPort.ReadFloat(170, out o1))
                {
                    return;
                }
                rAns.Value3 = o1;
                rAns.Xsw3 = 3;
                // The discharge result also goes into the ZHRetOCP slot.
                ASlice.ZHRetOCP = rAns;
            }
            finally
            {
                UnlockPort();
            }

        }
        /// <summary>OCP</summary>
        /// <param name="ASlice"></param>
        private void GetZHRetOCP(ref TRXTimeSlice ASlice)
        {
            int iData;
            double dData;
            TPubZHRetSlice rAns = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(830, out iData))
                {
                    return;
                }
                // 2015-7-1 仿真模式
                if (G_DebugInfo.DebugTXRun)
                {
                    if (ASlice.IsON)
                    {
                        iData = 2;
                    }
                }
                rAns.State = iData;
                if (!NTXPort.ReadFloat(827, out dData))
                {
                    return;
                }
                // The OCP value goes through the same ATomA conversion that ParseCapData applies
                // to the captured current.
                rAns.Value1 = G_AppGlobal.ATomA(dData);
                ASlice.ZHRetOCP = rAns;
            }
            finally
            {
                UnlockPort();
            }
        }
        /// <summary>OPP</summary>
        /// <param name="ASlice"></param>
        private void GetZHRetOPP(ref TRXTimeSlice ASlice)
        {
            int iData;
            double dData;
            TPubZHRetSlice rAns = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(870, out iData))
                {
                    return;
                }
                // 2015-7-1 仿真模式
                if (G_DebugInfo.DebugTXRun)
                {
                    if (ASlice.IsON)
                    {
                        // Same simulation override as OCP: State 2 while the input is on.
                        iData = 2;
                    }
                }
                rAns.State = iData;
                if (!NTXPort.ReadFloat(865, out dData))
                {
                    return;
                }
                // Unlike OCP, this value is stored without ATomA conversion.
                rAns.Value1 = dData;
                ASlice.ZHRetOCP = rAns;
            }
            finally
            {
                UnlockPort();
            }
        }
        /// <summary>序列测试</summary>
        /// <param name="ASlice"></param>
        private void GetZHRetSEQ(ref TRXTimeSlice ASlice)
        {
            int iData;
            TPubZHRetSlice rAns = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(255, out iData))
                {
                    return;
                }
                rAns.State = iData;
                if (!NTXPort.ReadInteger(259, out iData))
                {
                    return;
                }
                // Both registers are integers here. The second one is stored as Value1 without any
                // decimal count.
                rAns.Value1 = iData;
                ASlice.ZHRetOCP = rAns;
            }
            finally
            {
                UnlockPort();
            }
        }
        /// <summary>ListM20190319</summary>
        /// <param name="ASlice"></param>
        private void GetZHRetListM(ref TRXTimeSlice ASlice)
        {
            int iData;
            TPubZHRetSlice rAns = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(519, out iData))
                {
                    return;
                }
                rAns.State = iData;
                if (!NTXPort.ReadInteger(522, out iData))
                {
                    return;
                }
                // Same two-integer layout as the sequence reader, using different registers.
                rAns.Value1 = iData;
                ASlice.ZHRetOCP = rAns;
            }
            finally
            {
                UnlockPort();
            }
        }
        /// <summary>负载效应测试</summary>
        /// <param name="ASlice"></param>
        private void GetZHRetLE(ref TRXTimeSlice ASlice)
        {
            int iData;
            double dData;
            TPubZHRetSlice rAns = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(907, out iData))
                {
                    return;
                }
                rAns.State = iData;
                if (!NTXPort.ReadFloat(904, out dData))
                {
                    return;
                }
                rAns.Value1 = dData;
                if (!NTXPort.ReadFloat(905, out dData))
                {
                    return;
                }
                rAns.Value2 = dData;
                // Only Value2 gets a decimal count, copied from the voltage's. Value1 and Value3
                // keep the defaults of a new TPubZHRetSlice.
                rAns.Xsw2 = ASlice.Vxsw;
                if (!NTXPort.ReadFloat(906, out dData))
                {
                    return;
                }
                rAns.Value3 = dData;
                ASlice.ZHRetOCP = rAns;
            }
            finally
            {
                UnlockPort();
            }
        }
        /// <summary>动态扫描测试</summary>
        /// <param name="ASlice"></param>
        private void GetZHRetDynScan(ref TRXTimeSlice ASlice)
        {
            int iData;
            double dData;
            TPubZHRetSlice rAns = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(931, out iData))
                {
                    return;
                }
                rAns.State = iData;
                if (!NTXPort.ReadFloat(932, out dData))
                {
                    return;
                }
                rAns.Value1 = dData;
                // Value1 has a fixed count of 1, while Value2 and Value3 follow the voltage
                // decimals.
                rAns.Xsw1 = 1;
                if (!NTXPort.ReadFloat(929, out dData))
                {
                    return;
                }
                rAns.Value2 = dData;
                rAns.Xsw2 = ASlice.Vxsw;
                if (!NTXPort.ReadFloat(930, out dData))
                {
                    return;
                }
                rAns.Value3 = dData;
                rAns.Xsw3 = ASlice.Vxsw;
                ASlice.ZHRetOCP = rAns;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>time test 20190520</summary>
        /// <param name="ASlice"></param>
        private void GetZHRetTimeTest(ref TRXTimeSlice ASlice)
        {
            int iData;
            double dData;
            TPubZHRetSlice rAns = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(948, out iData))
                {
                    return;
                }
                rAns.State = iData;
                if (!NTXPort.ReadFloat(949, out dData))
                {
                    return;
                }
                rAns.Value1 = dData;
                // Only a state and one value are read for this mode.
                rAns.Xsw1 = 1;
                ASlice.ZHRetOCP = rAns;
            }
            finally
            {
                UnlockPort();
            }
        }
        // 20200903 改进过电压读取,先读取state
        private void GetZHRetOVP(ref TRXTimeSlice ASlice)
        {
            // Without EnabledOVP no OVP registers are touched, and ZHRetOVP keeps whatever the
            // slice already holds.
            if (!EnabledOVP)
            {
                return;
            }
            int iData;
            double dData;
            TPubZHRetSlice rAns = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(961, out iData))
                {
                    return;
                }
                rAns.State = iData;
                if (!NTXPort.ReadFloat(962, out dData))
                {
                    return;
                }
                rAns.Value1 = dData;
                // The first OVP value follows the voltage decimals, and the second uses a fixed
                // count of 1.
                rAns.Xsw1 = ASlice.Vxsw;
                if (!NTXPort.ReadFloat(963, out dData))
                {
                    return;
                }
                rAns.Value2 = dData;
                rAns.Xsw2 = 1;
                ASlice.ZHRetOVP = rAns;
            }
            finally
            {
                UnlockPort();
            }
        }
        #endregion // *** 执行 value1,2,3 不同数量的数据读取 ***
        #region // ** 解析 **
        /// <summary>解析通道1的数据信息</summary>
        public void ParseCapData(Byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            // Layout, 4 bytes per field: status words at 0 and 4, then V at 8, A at 12, R at 16, P
            // at 20, T at 24 and OnTime at 28. Both status words are ORed into DevStates, so a
            // flag set in either one counts.
            int idx = 0;
            int iData = TConvData.ParseInt(ref AData, idx);
            ASlice.DevStates |= _GetStates(iData);
            idx += 4;
            iData = TConvData.ParseInt(ref AData, idx);
            ASlice.DevStates |= _GetStates(iData);
            idx += 4;
            double rData = TConvData.ParseFloat(ref AData, idx);
            ASlice.VValue = rData;
            idx += 4;
            rData = TConvData.ParseFloat(ref AData, idx);
            // The current passes through G_AppGlobal.ATomA before it is stored.
            ASlice.AValue = G_AppGlobal.ATomA(rData);
            idx += 4;
            rData = TConvData.ParseFloat(ref AData, idx);
            ASlice.RValue = rData;
            idx += 4;
            rData = TConvData.ParseFloat(ref AData, idx);
            // Power is stored as its absolute value, so a negative reading shows as positive.
            ASlice.PValue = Math.Abs(rData);
            idx += 4;
            rData = TConvData.ParseFloat(ref AData, idx);
            // A T reading below 0 or above 100 is replaced by TAppPublic.KConstZZ.
            if (rData < 0 || rData > 100)
            {
                rData = TAppPublic.KConstZZ;
            }
            ASlice.TValue = rData;
            idx += 4;
            ASlice.OnTime = TConvData.ParseInt(ref AData, idx);
        }
        /// <summary>解析Vpp1的数据信息</summary>
        public void ParseCapDataVpp(Byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            int idx = 0;
            Double rData = TConvData.ParseFloat(ref AData, idx);
            ASlice.Vpp1 = rData;
            idx += 4;
            rData = TConvData.ParseFloat(ref AData, idx);
            ASlice.Vpp2 = rData;
            idx += 4;
            rData = TConvData.ParseFloat(ref AData, idx);
            ASlice.Vpp3 = rData;
            idx += 4;
            // The two fields at offsets 12 and 16 are skipped.
            idx += 4;
            idx += 4;
            rData = TConvData.ParseFloat(ref AData, idx);
            ASlice.App1 = rData;
            idx += 4;
            rData = TConvData.ParseFloat(ref AData, idx);
            ASlice.App2 = rData;
            idx += 4;
            rData = TConvData.ParseFloat(ref AData, idx);
            ASlice.App3 = rData;
        }

        /// <summary>根据给定的整数状态转换成状态集合</summary>
        /// <param name="AZT"></param>
        private TDevChlStates _GetStates(int AZT)
        {
            // Tests the masks 1 through 256 one by one and ORs in the matching flag for each, so
            // several flags can be set from one status word.
            TDevChlStates rAns = TDevChlStates.None;
            if (TjcFuncWinEx.CmpFlag(AZT, 1))
            {
                rAns |= TDevChlStates.OV;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 2))
            {
                rAns |= TDevChlStates.OC;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 4))
            {
                rAns |= TDevChlStates.OP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 8))
            {
                rAns |= TDevChlStates.OT;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 16))
            {
                rAns |= TDevChlStates.RV;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 32))
            {
                rAns |= TDevChlStates.RC;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 64))
            {
                rAns |= TDevChlStates.OVP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 128))
            {
                rAns |= TDevChlStates.OCP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 256))
            {
                rAns |= TDevChlStates.OPP;
            }

            return rAns;
        }
        #endregion // ** 解析 **
        // **********************读取过程. 按键值. 1个数据报文. End
        
        // **********************快速开关. Begin
        private THostChlFastOnOff FFastOnOff;

        /// <summary>是否启用快速开关</summary>
        private bool HasFastOnOff()
        {
            return (FFastOnOff != null);
        }
        /// <summary>放置快速开关</summary>
        /// <remarks>此时，无需立即加锁发送，在ThreadFastOnOff中发送。</remarks>
        private void PutFastOnOff(int AValue)
        {
            if (FFastOnOff == null)
            {
                FFastOnOff = new THostChlFastOnOff();
            }
            // A newer value overwrites one that has not been sent yet, so only the latest queued
            // value reaches the device.
            FFastOnOff.SetValue = AValue;
            FFastOnOff.IsPut = true;
        }
        /// <summary>发送一次快速开关报文</summary>
        public void ThreadFastOnOff()
        {
            if (HasFastOnOff() && this.FFastOnOff.IsPut)
            {
                // A value queued while this send runs raises IsPut again and goes out on the next
                // cycle. A failed write is not retried.
                this.FFastOnOff.IsPut = false;
                this.LockPort();
                try
                {
                    // WriteInt returns false without sending if the channel is in error, and the
                    // queued value is then dropped.
                    WriteInt(2, this.FFastOnOff.SetValue);
                }
                finally
                {
                    this.UnlockPort();
                }
            }
        }
        // **********************快速开关. End
        /// <summary>清除通讯故障,清除后，对该通道可以继续执行。</summary>
        public void ClearTXError()
        {
            // Lets ReadData and the guarded helpers reach the port again. Nothing is sent to the
            // device here.
            this.FIsTXError = false;
        }

        public bool IsTXError
        {
            get { return this.FIsTXError; }
        }

        //========================发送和接收数据=================================
        /// <summary>加锁发送</summary>
        public void LockPort()
        {
            // Locks the shared TNTXPort and passes this channel's FSysID to it. Every LockPort
            // must be matched by UnlockPort, and the callers here do that in finally blocks.
            this.NTXPort.LockOP(this.FSysID);
        }
        /// <summary>解锁</summary>
        public void UnlockPort()
        {
            this.NTXPort.UnlockOP();
        }
        #region // ** 原子操作. Begin **
        /// <summary>写功能模式</summary>
        /// <param name="AValue"></param>
        public Boolean PutModeFunc(TDevModeFunc AValue)
        {
            Boolean rRight = false;
            if (this.FIsTXError)
            {
                return rRight;
            }
            this.LockPort();
            try
            {
                // The enum is converted to the device integer and written to register 3, the
                // register GetModeFunc reads back.
                int iData = NAPIConst.DevFuncToInt(AValue);
                rRight = this.NTXPort.WriteInteger(3, iData);
                // 2015-6-29 仿真模式
                if (G_DebugInfo.DebugTXRun)
                {
                    // The simulated mode is updated even when the device write fails.
                    FMNObj.ModeFunc = AValue;
                }
            }
            finally
            {
                this.UnlockPort();
            }
            return rRight;
        }
        /// <summary>此值由oo_timer或者快速调用，故无需加锁操作。</summary>
        /// <param name="AValue">0或者1</param>
        public void PutInput(int AValue, bool AUseFast = true)
        {
            // A channel in error ignores the request, including the simulation update below.
            if (FIsTXError) return;
            if (AUseFast)
            {
                // The fast path only queues the value, and the port thread sends it on its next
                // cycle. The direct path below writes immediately under the lock.
                PutFastOnOff(AValue);
            }
            else
            {
                this.LockPort();
                try
                {
                    this.NTXPort.WriteInteger(2, AValue);
                }
                finally
                {
                    this.UnlockPort();
                }
            }
            if (G_DebugInfo.DebugTXRun)
            {
                FMNObj.IsON = (AValue != 0);
            }
        }
        /// <summary>PutShort</summary>
        public void PutShort()
        {
            if (FIsTXError) return;
            this.LockPort();
            try
            {
                int iData;
                // Toggles register 455: it writes 1 when the register read 0, and 0 for any other
                // value. If the read fails, nothing is written.
                if (NTXPort.ReadInteger(455, out iData))
                {
                    if (iData == 0)
                    {
                        iData = 1;
                    }
                    else
                    {
                        iData = 0;
                    }
                    NTXPort.WriteInteger(455, iData);
                }
            }
            finally
            {
                this.UnlockPort();
            }
            if (G_DebugInfo.DebugTXRun)
            {
                // The simulated short flag is toggled even if the device read or write failed.
                FMNObj.IsShort = FMNObj.IsShort ? false : true;
            }
        }
        /// <summary>写浮点数据. 一般由编辑框或者"<="键值发生. 仿真和非仿真不一样</summary>
        /// <param name="ARegAddr">寄存器地址</param>
        /// <param name="AValue">具体的设定值</param>
        /// <param name="AErrStr">具体的错误信息</param>
        /// <returns>是否正确执行. True.正确执行; False.发生异常</returns>
        public Boolean WriteFloat(int ARegAddr, Double AValue, out string AErrStr, string AErrStrDW = "")
        {
            AErrStr = "";
            Boolean rRight = false;
            if (FIsTXError)
            {
                return rRight;
            }
            // Registers 11 and 21 are mirrored into FMNObj.IValue and UValue before the write,
            // even outside simulation, and even if the write then fails.
            switch (ARegAddr)
            {
                case 11:
                    FMNObj.IValue = AValue;
                    break;
                case 21:
                    FMNObj.UValue = AValue;
                    break;
                default:
                    break;
            }
            // No lock is taken here, so callers that share the port hold LockPort themselves.
            rRight = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr, AErrStrDW);
            return rRight;
        }
        /// <summary>写整数据. 一般由编辑框或者"<="键值发生. 仿真和非仿真不一样</summary>
        /// <param name="ARegAddr">寄存器地址</param>
        /// <param name="AValue">具体的设定值</param>
        /// <param name="AErrStr">具体的错误信息</param>
        /// <returns>是否正确执行. True.正确执行; False.发生异常</returns>
        public Boolean WriteInt(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr = "";
            Boolean rRight = false;
            if (FIsTXError)
            {
                return rRight;
            }
            rRight = NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
            return rRight;
        }
        /// <summary>
        /// 写整数据
        /// </summary>
        /// <param name="ARegAddr"></param>
        /// <param name="AValue"></param>
        public Boolean WriteInt(int ARegAddr, int AValue)
        {
            Boolean rRight = false;
            if (FIsTXError)
            {
                return rRight;
            }
            string AErrStr = "";
            // Same call as the overload above; the error text is simply discarded.
            rRight = NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
            return rRight;
        }
        /// <summary>写浮点数据. 并加锁放送</summary>
        /// <param name="ARegAddr">寄存器地址</param>
        /// <param name="AValue">具体的设定值</param>
        /// <param name="AErrStr">具体的错误信息</param>
        /// <returns>是否正确执行. True.正确执行; False.发生异常</returns>
        public Boolean WriteFloatLock(int ARegAddr, Double AValue, out string AErrStr)
        {
            Boolean rRight = false;
            this.LockPort();
            try
            {
                // Calls the port directly, so unlike WriteFloat this neither checks FIsTXError nor
                // updates FMNObj.
                rRight = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                this.UnlockPort();
            }
            return rRight;
        }
        /// <summary>写整型数据. 并加锁放送</summary>
        /// <param name="ARegAddr">寄存器地址</param>
        /// <param name="AValue">具体的设定值</param>
        /// <param name="AErrStr">具体的错误信息</param>
        /// <returns>是否正确执行. True.正确执行; False.发生异常</returns>
        public Boolean WriteIntLock(int ARegAddr, int AValue, out string AErrStr)
        {
            Boolean rRight = false;
            this.LockPort();
            try
            {
                // Goes through WriteInt, so a channel in error returns false without touching the
                // port.
                rRight = WriteInt(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                this.UnlockPort();
            }
            return rRight;
        }
        /// <summary>写整型数据. 并加锁放送. 最快的方法，无需错误信息</summary>
        /// <param name="ARegAddr">寄存器地址</param>
        /// <param name="AValue">具体的设定值</param>
        /// <returns></returns>
        public Boolean WriteIntLock(int ARegAddr, int AValue)
        {
            Boolean rRight = false;
            this.LockPort();
            try
            {
                rRight = WriteInt(ARegAddr, AValue);
            }
            finally
            {
                this.UnlockPort();
            }
            return rRight;
        }
        /// <summary>读浮点数据. 读状态监视数据</summary>
        /// <param name="ARegAddr">寄存器地址</param>
        /// <param name="AValue">具体的返回值</param>
        /// <returns>是否正确执行. True.正确执行; False.发生异常</returns>
        public Boolean ReadFloat(int ARegAddr, out Double AValue)
        {
            // AValue is 0 when the channel is in error and the port is not asked.
            AValue = 0;
            Boolean rRight = false;
            if (FIsTXError)
            {
                return rRight;
            }
            rRight = NTXPort.ReadFloat(ARegAddr, out AValue);
            return rRight;
        }
        /// <summary>读整数据. 读状态监视数据</summary>
        /// <param name="ARegAddr">寄存器地址</param>
        /// <param name="AValue">具体的返回值</param>
        /// <returns>是否正确执行. True.正确执行; False.发生异常</returns>
        public Boolean ReadInt(int ARegAddr, out int AValue)
        {
            AValue = 0;
            Boolean rRight = false;
            if (FIsTXError)
            {
                return rRight;
            }
            rRight = NTXPort.ReadInteger(ARegAddr, out AValue);
            return rRight;
        }
        /// <summary>读浮点数据. 读状态监视数据. 并加锁</summary>
        /// <param name="ARegAddr">寄存器地址</param>
        /// <param name="AValue">具体的返回值</param>
        /// <returns>是否正确执行. True.正确执行; False.发生异常</returns>
        public Boolean ReadFloatLock(int ARegAddr, out Double AValue)
        {
            Boolean rRight = false;
            this.LockPort();
            try
            {
                // Goes through ReadFloat, so the error check applies here too.
                rRight = ReadFloat(ARegAddr, out AValue);
            }
            finally
            {
                this.UnlockPort();
            }
            return rRight;
        }
        /// <summary>读整数据. 读状态监视数据. 并加锁</summary>
        /// <param name="ARegAddr">寄存器地址</param>
        /// <param name="AValue">具体的返回值</param>
        /// <returns>是否正确执行. True.正确执行; False.发生异常</returns>
        public Boolean ReadIntLock(int ARegAddr, out int AValue)
        {
            Boolean rRight = false;
            this.LockPort();
            try
            {
                // Reads the port directly, without the FIsTXError check that ReadInt performs.
                rRight = NTXPort.ReadInteger(ARegAddr, out AValue);
            }
            finally
            {
                this.UnlockPort();
            }
            return rRight;
        }
        #endregion // ** 原子操作. End **
    }
}
