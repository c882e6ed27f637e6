/*
 * Drives one instrument channel over its owner port's shared NTX connection. On each poll cycle
 * the port thread calls ReadData, which captures a measurement block and adds ranges, decimal
 * digits, mode, output state, short state and a mode-specific result, then posts the finished
 * TRXTimeSlice as a message. PutModeFunc and PutShort write registers; PutInput can write at once
 * or queue its on/off value in FFastOnOff, which the thread sends through ThreadFastOnOff before
 * the next reads. The capture, getter and setter methods take the port lock through
 * LockPort/UnlockPort. The plain ReadFloat, ReadInt, WriteFloat and WriteInt take no lock, while
 * the ...Lock variants do. A failed capture latches FIsTXError, after which reads and most writes
 * return at once until ClearTXError; in debug runs FMNObj supplies simulated values.
 */
using System;

using FenveDor;
using CSTX;

using CPub;
using CPubN611;
using CPubN611.APIInstrument;

using CPub.Host;
using CPub.DataFile;

namespace NXI3200.Host
{
    class THostChl
    {
        /// <summary>
        /// Holds simulated channel state. PutModeFunc, PutInput, PutShort and WriteFloat write it,
        /// and ReadData and the state getters read it back when the port runs in debug mode.
        /// </summary>
        THostChlMNData FMNObj;
        /// <summary>
        /// This range configuration is linked back to this channel in the constructor. Its
        /// GetMaxV/A/W/R values feed the decimal-digit reads in ReadData.
        /// </summary>
        THostChlRange FRangeConfig;

        public TDevID FDevID;
        /// <summary>
        /// This key is passed to NTXPort.LockOP on every LockPort call.
        /// </summary>
        public int FSysID;
        public int FDevAddr;

        /// <summary>
        /// Must be set before any port access, because NTXPort and PortName dereference it without
        /// a null check.
        /// </summary>
        public THostPort FOwnerPort;

        public bool FEnabled;

        //发生错误，直接返回，不再处理
        bool FIsTXError;

        public double FProgVer;

        //最大量程
        public TRangeFloatValue FVRange;
        public TRangeFloatValue FIRange;
        public TRangeFloatValue FPRange;
        public TRangeFloatValue FRRange;

        /// <summary>
        /// Holds a pending fast on/off request. It is created by the first PutFastOnOff and reused
        /// after that.
        /// </summary>
        THostChlFastOnOff FFastOnOff;

        public THostChl()
        {
            FMNObj = new THostChlMNData();
            FRangeConfig = new THostChlRange();
            // This back-link gives the range object access to the channel that owns it.
            FRangeConfig.FChl = this;
            FRangeConfig.IsNXI3201 = true;
            // Channels start enabled; ReadData returns at once for a channel whose flag is false.
            FEnabled = true;

        }

        public void Free()
        {

        }

        /// <summary>
        /// 设备ID
        /// </summary>
        public TDevID DevID
        {
            get { return FDevID; }
        }

        /// <summary>
        /// 通道是否使能
        /// </summary>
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
        /// All channels of one owner port get the same connection object here, which is why each
        /// access is wrapped in LockPort/UnlockPort.
        /// </summary>
        public TNTXPort NTXPort
        {
            get { return FOwnerPort.NTXPort; }
        }

        /// <summary>
        /// 返回端口的名称
        /// </summary>
        public string PortName
        {
            get { return FOwnerPort.PortName; }
        }

        /// <summary>
        /// 程序版本
        /// </summary>
        public double ProgVer
        {
            get { return FProgVer; }
        }



        /// <summary>
        /// The GetMax values that ReadData later passes to the digit reads come from the range
        /// configuration filled here.
        /// </summary>
        public void ReadDevInfo()
        {
            //从电源读取量程数
            RangeConfig.ReadValueRange();
        }


        /// <summary>
        /// 从电源读取一个数据到dat中
        /// </summary>
        public void ReadData(DateTime AStartTime)
        {
            //未使能，直接退出
            if (!FEnabled)
            {
                return;
            }
            //已经出错，直接退出
            if (FIsTXError)
            {
                return;
            }

            string s = "";
            // A ret greater than 0 means the capture succeeded; otherwise s carries the port's
            // error text into the log message.
            int ret = 0;
            byte[] AData = null;
            // The capture and the follow-up range and digit reads take the lock in two separate
            // blocks.
            LockPort();
            try
            {
                //通讯
                ret = NTXPort.CapData(ref AData, ref s);
            }
            finally
            {
                UnlockPort();
            }

            //用于模拟
            if (CPub.G_DebugInfo.MNTXError)
            {
                // The debug switch forces exactly one simulated failure because it is reset here,
                // and the channel then stays in error until ClearTXError.
                ret = 0;
                CPub.G_DebugInfo.MNTXError = false;
                s = "(模拟)通讯失败";
            }

            if (ret <= 0)
            {
                // The log text combines the device caption with the port message, and _PutError
                // latches FIsTXError so later cycles return early.
                _PutError(DevID.GetCaption() + "," + s);
                return;
            }

            //将数据和时间放到对象
            TRXTimeSlice ASlice = new TRXTimeSlice();
            ASlice.PutDevID(DevID);
            // The slice time is the PC clock read after a successful capture, not the moment the
            // capture was requested.
            ASlice.SysTime = System.DateTime.Now;

            LockPort();
            try
            {
                //解析读取到的数据
                ParseCapData(AData, AData.Length, ref ASlice);

                // This flag is set on every cycle before the range and digit reads.
                NTXPort.IsNXI3201 = true;
                ASlice.VRange = NTXPort.ReadCapRangeV();
                ASlice.ARange = NTXPort.ReadCapRangeA();
                // Digit counts depend on both the configured maximum and the range just read, so
                // the range reads must come first. The power and resistance digits also use the
                // current range ARange.
                ASlice.Vxsw = NTXPort.ReadVDWxswV2(RangeConfig.GetMaxV(), ASlice.VRange);
                ASlice.Axsw = NTXPort.ReadADWxswV2(RangeConfig.GetMaxA(), ASlice.ARange);
                ASlice.Pxsw = NTXPort.ReadPDWxsw2(RangeConfig.GetMaxW(), ASlice.ARange);
                ASlice.Rxsw = NTXPort.ReadRDWxsw2(RangeConfig.GetMaxR(), ASlice.ARange);
            }
            finally
            {
                UnlockPort();
            }

            //增加读取部分参数-----------------


            GetModeFunc(ref ASlice);
            // Each state getter locks the port separately. The IsON value read here decides below
            // whether current and power are zeroed.
            GetInput(ref ASlice);
            _GetShort(ref ASlice);

            // In debug runs the simulated measurements replace the parsed ones before rounding, so
            // they are rounded like real data.
            if (((CSTX.TTXCSCustomPort)NTXPort).DebugRun)
            {
                ASlice.VValue = FMNObj.UValue;
                ASlice.AValue = FMNObj.IValue;
                ASlice.PValue = FMNObj.PValue;
                ASlice.IsON = FMNObj.IsON;
            }

            // The digit count goes straight into Math.Round; for example, a VValue of 12.34567
            // with a Vxsw of 3 gives 12.346. Math.Round throws if a count lies outside 0..15.
            ASlice.VValue = Math.Round(ASlice.VValue, ASlice.Vxsw);
            ASlice.AValue = Math.Round(ASlice.AValue, ASlice.Axsw);
            ASlice.PValue = Math.Round(ASlice.PValue, ASlice.Pxsw);

            // When the output is off, current and power are forced to 0 after rounding, while the
            // voltage keeps its reading.
            if (ASlice.IsON==false)
            {
                ASlice.AValue = 0;
                ASlice.PValue = 0;
            }





            // Chooses the result reader for the current mode; a mode not listed gets no result
            // read. Every reader stores its result in ZHRetOCP, whatever the mode.
            switch (ASlice.ModeFunc)
            {
                case TDevModeFunc.mfSEQ:
                    GetZHRetSEQ(ref ASlice);
                    break;
                case TDevModeFunc.mfCCW:
                    GetZHRetOCP(ref ASlice);
                    break;
                case TDevModeFunc.mfCVW:
                    GetZHRetOVP(ref ASlice);
                    break;
                case TDevModeFunc.mfCRW:
                    GetZHRetOPP(ref ASlice);
                    break;
                case TDevModeFunc.mfPV:
                    GetZHRetLE(ref ASlice);
                    break;
                case TDevModeFunc.mfDynScan:
                    GetZHRetDynScan(ref ASlice);
                    break;
                case TDevModeFunc.mfTimeTest:
                    GetZHRetTimeTest(ref ASlice);
                    break;
                case TDevModeFunc.mfChange:
                    GetZHRetDischarge(ref ASlice);
                    break;
                case TDevModeFunc.mfListM:
                    GetZHRetListM(ref ASlice);
                    break;
            }

            //放到线程消息中
            TMyWMTransferDataHelper.PostMessageObject(ASlice);
        }

        /// <summary>
        /// Logs the message, latches the error flag and posts a hefError message for this device
        /// ID. The flag stays set until ClearTXError is called.
        /// </summary>
        private void _PutError(string AMsg)
        {
            TWXLogItem.PostMainLog(AMsg);

            FIsTXError = true;
            //发送错误消息
            TWMErrorObj AMsgObj = new TWMErrorObj();
            AMsgObj.DevID = DevID;
            AMsgObj.ErrorFlag = THostErrorFlag.hefError;
            TMyWMTransferDataHelper.PostMessageObject(AMsgObj);
        }

        /// <summary>
        /// Reads the same mode register that PutModeFunc writes and maps the integer back with
        /// IntToDevFunc. Debug runs use the simulated mode instead.
        /// </summary>
        private void GetModeFunc(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                int Item;
                NTXPort.ReadInteger(3, out Item);
                ASlice.ModeFunc = NAPIConst.IntToDevFunc(Item);

                if (((CSTX.TTXCSCustomPort)NTXPort).DebugRun)
                {
                    ASlice.ModeFunc = FMNObj.ModeFunc;
                }

            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// Reads the register that PutInput and ThreadFastOnOff write; only the value 1 counts as
        /// on.
        /// </summary>
        private void GetInput(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                int Item;
                NTXPort.ReadInteger(2, out Item);
                ASlice.IsON = (Item == 1);

                if (((CSTX.TTXCSCustomPort)NTXPort).DebugRun)
                {
                    ASlice.IsON = FMNObj.IsON;
                }
            }
            finally
            {
                UnlockPort();
            }

        }

        /// <summary>
        /// Reads the register that PutShort toggles; only the value 1 counts as shorted.
        /// </summary>
        private void _GetShort(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                int Item;
                NTXPort.ReadInteger(455, out Item);
                ASlice.IsShort = (Item == 1);

                if (((CSTX.TTXCSCustomPort)NTXPort).DebugRun)
                {
                    ASlice.IsShort = FMNObj.IsShort;
                }
            }
            finally
            {
                UnlockPort();
            }

        }

        /// <summary>
        /// Reads two floats with fixed digit counts of 1 and 3. The result is stored only if both
        /// reads succeed, and an early return still unlocks through finally.
        /// </summary>
        private void GetZHRetDischarge(ref TRXTimeSlice ASlice)
        {
            double AValue;
            TPubZHRetSlice ZHRet = new TPubZHRetSlice();


            
            LockPort();
            try
            {
                if (NTXPort.ReadFloat(167, out AValue))
                {
                    ZHRet.Value1 = AValue;
                    ZHRet.Xsw1 = 1;
                }
                else
                {
                    return;
                }
                if (NTXPort.ReadFloat(168, out AValue))
                {
                    ZHRet.Value2 = AValue;
                    ZHRet.Xsw2 = 3;
                }
                else
                {
                    return;
                }
                ASlice.ZHRetOCP = ZHRet;
            }
            finally
            {
                UnlockPort();
            }

        }

        /// <summary>
        /// Takes the state from one integer register and the value from a float converted with
        /// ATomA, like the captured current. In a debug TX run, an output that is on forces the
        /// state to 2.
        /// </summary>
        private void GetZHRetOCP(ref TRXTimeSlice ASlice)
        {
            int Item;
            double AValue;
            TPubZHRetSlice ZHRet = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(830, out Item))
                {
                    return;
                }
                //Debug模式
                if (CPub.G_DebugInfo.DebugTXRun && ASlice.IsON==true)
                {
                    Item = 2;
                }
                ZHRet.State = Item;
                if (!NTXPort.ReadFloat(827, out AValue))
                {
                    return;
                }
                ZHRet.Value1 = G_AppGlobal.ATomA(AValue);
                ASlice.ZHRetOCP = ZHRet;
            }
            finally
            {
                UnlockPort();
            }


        }

        /// <summary>
        /// Follows the same pattern as GetZHRetOCP but uses other registers and no ATomA
        /// conversion.
        /// </summary>
        private void GetZHRetOPP(ref TRXTimeSlice ASlice)
        {
            int Item;
            double AValue;
            TPubZHRetSlice ZHRet = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(870, out Item))
                {
                    return;
                }
                //Debug模式
                if (CPub.G_DebugInfo.DebugTXRun && ASlice.IsON == true)
                {
                    Item = 2;
                }
                ZHRet.State = Item;
                if (!NTXPort.ReadFloat(865, out AValue))
                {
                    return;
                }
                ZHRet.Value1 = AValue;
                ASlice.ZHRetOCP = ZHRet;
            }
            finally
            {
                UnlockPort();
            }

        }

        /// <summary>
        /// Both fields come from integer registers, and Value1 holds the second register's value as
        /// a number.
        /// </summary>
        private void GetZHRetSEQ(ref TRXTimeSlice ASlice)
        {
            int Item;
            TPubZHRetSlice ZHRet = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(255, out Item))
                {
                    return;
                }
                ZHRet.State = Item;
                if (!NTXPort.ReadInteger(259, out Item))
                {
                    return;
                }
                ZHRet.Value1 = Item;
                ASlice.ZHRetOCP = ZHRet;
            }
            finally
            {
                UnlockPort();
            }
        }


        /// <summary>
        /// Follows the same integer-pair pattern as GetZHRetSEQ, with another register pair.
        /// </summary>
        private void GetZHRetListM(ref TRXTimeSlice ASlice)
        {
            int Item;
            TPubZHRetSlice ZHRet = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(519, out Item))
                {
                    return;
                }
                ZHRet.State = Item;
                if (!NTXPort.ReadInteger(522, out Item))
                {
                    return;
                }
                ZHRet.Value1 = Item;
                ASlice.ZHRetOCP = ZHRet;
            }
            finally
            {
                UnlockPort();
            }
        }


        /// <summary>
        /// Reads a state plus three floats. Only Value2 gets a digit count, taken from Vxsw, which
        /// ReadData has already set before this reader runs.
        /// </summary>
        private void GetZHRetLE(ref TRXTimeSlice ASlice)
        {
            int Item;
            double AValue;

            TPubZHRetSlice ZHRet = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(907, out Item))
                {
                    return;
                }
                ZHRet.State = Item;
                if (!NTXPort.ReadFloat(904, out AValue))
                {
                    return;
                }
                ZHRet.Value1 = AValue;
                if (!NTXPort.ReadFloat(905, out AValue))
                {
                    return;
                }
                ZHRet.Value2 = AValue;
                ZHRet.Xsw2 = ASlice.Vxsw;
                if (!NTXPort.ReadFloat(906, out AValue))
                {
                    return;
                }
                ZHRet.Value3 = AValue;
                ASlice.ZHRetOCP = ZHRet;
            }
            finally
            {
                UnlockPort();
            }

        }

        /// <summary>
        /// Value1 gets 1 digit, while Value2 and Value3 use the voltage digits Vxsw. Any failed
        /// read leaves ZHRetOCP untouched.
        /// </summary>
        private void GetZHRetDynScan(ref TRXTimeSlice ASlice)
        {
            int Item;
            double AValue;
            TPubZHRetSlice ZHRet = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(931, out Item))
                {
                    return;
                }
                ZHRet.State = Item;
                if (!NTXPort.ReadFloat(932, out AValue))
                {
                    return;
                }
                ZHRet.Value1 = AValue;
                ZHRet.Xsw1 = 1;
                if (!NTXPort.ReadFloat(929, out AValue))
                {
                    return;
                }
                ZHRet.Value2 = AValue;
                ZHRet.Xsw2 = ASlice.Vxsw;
                if (!NTXPort.ReadFloat(930, out AValue))
                {
                    return;
                }
                ZHRet.Value3 = AValue;
                ZHRet.Xsw3 = ASlice.Vxsw;
                ASlice.ZHRetOCP = ZHRet;
            }
            finally
            {
                UnlockPort();
            }

        }

        /// <summary>
        /// Stores a state and one value with 1 digit, and only when both reads succeed.
        /// </summary>
        private void GetZHRetTimeTest(ref TRXTimeSlice ASlice)
        {
            int Item;
            double AValue;
            TPubZHRetSlice ZHRet = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(948, out Item))
                {
                    return;
                }
                ZHRet.State = Item;
                if (!NTXPort.ReadFloat(949, out AValue))
                {
                    return;
                }
                ZHRet.Value1 = AValue;
                ZHRet.Xsw1 = 1;
                ASlice.ZHRetOCP = ZHRet;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// Values are read only for states 0 and 2. For any other state, such as 1, a result
        /// holding only State is stored.
        /// </summary>
        private void GetZHRetOVP(ref TRXTimeSlice ASlice)
        {
            int Item;
            double AValue;
            TPubZHRetSlice ZHRet = new TPubZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(961, out Item))
                {
                    return;
                }
                ZHRet.State = Item;
                if ((Item == 0) || (Item == 2))
                {
                    if (!NTXPort.ReadFloat(962, out AValue))
                    {
                        return;
                    }
                    ZHRet.Value1 = AValue;
                    ZHRet.Xsw1 = ASlice.Vxsw;
                    if (!NTXPort.ReadFloat(963, out AValue))
                    {
                        return;
                    }
                    ZHRet.Value2 = AValue;
                    ZHRet.Xsw2 = 1;
                }
                ASlice.ZHRetOCP = ZHRet;
            }
            finally
            {
                UnlockPort();
            }
        }



        /// <summary>
        /// 解析采集的数据到 TRXTimeSlice中
        /// </summary>
        public void ParseCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            // Reads a fixed layout of eight 4-byte fields: two status words at offsets 0 and 4,
            // then V, A, R, P and T floats at offsets 8 to 24, then OnTime at 28. AData therefore
            // needs at least 32 bytes.
            int TpInd = 0;
            Int32 Item;

            Item = TConvData.ParseInt(ref AData, TpInd, true, -99);
            // Both status words are ORed into the DevStates the slice already holds, so a flag
            // reported by either word is kept.
            ASlice.DevStates = ASlice.DevStates | _GetStates(Item);
            TpInd = TpInd + 4;

            Item = TConvData.ParseInt(ref AData, TpInd, true, -99);
            ASlice.DevStates = ASlice.DevStates | _GetStates(Item);
            TpInd = TpInd + 4;

            double AValue;
            AValue = TConvData.ParseFloat(ref AData, TpInd, true, -99);
            ASlice.VValue = AValue;
            TpInd = TpInd + 4;

            AValue = TConvData.ParseFloat(ref AData, TpInd, true, -99);
            // The current goes through ATomA, as the OCP result value does.
            ASlice.AValue = G_AppGlobal.ATomA(AValue);
            TpInd = TpInd + 4;

            AValue = TConvData.ParseFloat(ref AData, TpInd, true, -99);
            ASlice.RValue = AValue;
            TpInd = TpInd + 4;

            AValue = TConvData.ParseFloat(ref AData, TpInd, true, -99);
            // Power is stored as its absolute value, so a negative reading becomes positive.
            ASlice.PValue = Math.Abs(AValue);
            TpInd = TpInd + 4;

            AValue = TConvData.ParseFloat(ref AData, TpInd, true, -99);
            // Temperatures outside 0..100 become -99; for example, 120 is stored as -99.
            if (AValue < 0 || AValue > 100) AValue = -99;
            ASlice.TValue = AValue;
            TpInd = TpInd + 4;

            Item = TConvData.ParseInt(ref AData, TpInd, true, -99);
            ASlice.OnTime = Item;

            
        }

        /// <summary>
        /// Tests each mask from 0x1 to 0x100 with CmpFlag, and each match adds one state flag.
        /// Masks not listed here add nothing.
        /// </summary>
        private TDevChlStates _GetStates(int AZT)
        {
            TDevChlStates result = (TDevChlStates)0;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)0x00000001))
                result = result | TDevChlStates.drOVP;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)0x00000002))
                result = result | TDevChlStates.drOCP;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)0x00000004))
                result = result | TDevChlStates.drOPP;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)0x00000008))
                result = result | TDevChlStates.drOT;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)0x00000010))
                result = result | TDevChlStates.drMainSafe;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)0x00000020))
                result = result | TDevChlStates.drDCOver;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)0x00000040))
                result = result | TDevChlStates.drCCCV;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)0x00000080))
                result = result | TDevChlStates.drAuxSafe;
            if (TjcFuncWinEx.CmpFlag(AZT, (int)0x00000100))
                result = result | TDevChlStates.drREV;

            return result;
        }

        private bool HasFastOnOff()
        {
            return FFastOnOff != null;
        }

        /// <summary>
        /// Only the latest value survives, because a second call before the thread runs overwrites
        /// SetValue. For example, PutInput(1) followed by PutInput(0) sends only 0.
        /// </summary>
        private void PutFastOnOff(int AValue)
        {
            if (FFastOnOff == null)
            {
                FFastOnOff = new THostChlFastOnOff();
            }

            FFastOnOff.SetValue = AValue;
            FFastOnOff.IsPut = true;
        }


        /// <summary>
        /// The port thread calls this for each channel before the reads of a cycle. IsPut is
        /// cleared first, then the on/off register is written under the lock.
        /// </summary>
        public void ThreadFastOnOff()
        {
            if (HasFastOnOff())
            {
                if (FFastOnOff.IsPut)
                {
                    FFastOnOff.IsPut = false;
                    LockPort();
                    try
                    {
                        WriteInt(2, FFastOnOff.SetValue);
                    }
                    finally
                    {
                        UnlockPort();
                    }
                }
            }
        }


        /// <summary>
        /// This is the only way out of the error state that _PutError sets; ReadData resumes on the
        /// next thread cycle.
        /// </summary>
        public void ClearTXError()
        {
            FIsTXError = false;

        }

        public bool IsTXError
        {
            get { return FIsTXError;}
        }

        /// <summary>
        /// Every LockPort call in this class is paired with UnlockPort in a finally block, so
        /// exceptions cannot leave the port locked.
        /// </summary>
        public void LockPort()
        {
            NTXPort.LockOP(FSysID);
        }
        public void UnlockPort()
        {
            NTXPort.UnlockOP();
        }


        /// <summary>
        /// 设置工作模式
        /// </summary>
        public bool PutModeFunc(TDevModeFunc AValue)
        {
            // Returns false while the error flag is set or when the register write fails.
            bool result = false;

            //已经出错，直接退出
            if (FIsTXError)
            {
                return result;
            }

            LockPort();
            try
            {
                int i = NAPIConst.DevFuncToInt(AValue);
                result = NTXPort.WriteInteger(3, i);
                //用于模拟
                if (CPub.G_DebugInfo.DebugTXRun)
                {
                    // The simulated mode is updated only in debug TX runs, and it is updated even
                    // if the register write failed.
                    FMNObj.ModeFunc = AValue;
                }
            }
            finally
            {
                UnlockPort();
            }

            return result;

        }

        /// <summary>
        /// With AUseFast, which is the default, nothing is written now and the value waits for
        /// ThreadFastOnOff on the next thread cycle. Otherwise the register is written immediately
        /// under the lock.
        /// </summary>
        public void PutInput(int AValue, bool AUseFast = true)
        {
            if (FIsTXError)
            {
                return;
            }

            if (AUseFast)
            {
                PutFastOnOff(AValue);
            }
            else
            {
                LockPort();
                try
                {
                    NTXPort.WriteInteger(2, AValue);
                }
                finally
                {
                    UnlockPort();
                }
            }



            //用于模拟
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                // Any nonzero value marks the simulated output as on.
                FMNObj.IsON = (AValue != 0);
            }
        }


        /// <summary>
        /// Toggles the register by reading and writing inside one lock: 0 becomes 1 and any other
        /// value becomes 0. If the read fails, nothing is written.
        /// </summary>
        public void PutShort()
        {
            if (FIsTXError)
            {
                return;
            }

            LockPort();
            try
            {
                int Item;
                if (NTXPort.ReadInteger(455, out Item))
                {
                    if (Item == 0)
                        Item = 1;
                    else
                        Item = 0;
                    NTXPort.WriteInteger(455, Item);
                }
            }
            finally
            {
                UnlockPort();
            }
            //用于模拟
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                // The simulated short flag is flipped on its own, without depending on the device
                // read above.
                int Item;
                if (FMNObj.IsShort)
                {
                    Item = 0;
                }
                else
                {
                    Item = 1;
                }
                FMNObj.IsShort = (Item != 0);
            }
        }

        /// <summary>
        /// Takes no lock itself. Writes to registers 11 and 21 are mirrored into the simulated
        /// current and voltage before sending, whatever the debug mode and even if the send then
        /// fails.
        /// </summary>
        public bool WriteFloat(int ARegAddr, double AValue, out string AErrStr, string AErrStrDW = "")
        {
            AErrStr = "";
            bool result = false;

            //已经出错，直接退出
            if (FIsTXError)
            {
                return result;
            }

            //用于模拟-1
            if (ARegAddr == 11)
            {
                FMNObj.IValue = AValue;
            }
            else if (ARegAddr == 21)
            {
                FMNObj.UValue = AValue;
            }
            result = NTXPort.WriteFloat(ARegAddr, AValue, ref AErrStr, AErrStrDW);
            return result;
        }


        /// <summary>
        /// Returns false with an empty error text while the error flag is set.
        /// </summary>
        public bool WriteInt(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr = "";
            bool result = false;

            //已经出错，直接退出
            if (FIsTXError)
            {
                return result;
            }

            result = NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
            return result;
        }


        /// <summary>
        /// Same as the overload above, but the port's error text is discarded.
        /// </summary>
        public bool WriteInt(int ARegAddr, int AValue)
        {
            bool result = false;

            //已经出错，直接退出
            if (FIsTXError)
            {
                return result;
            }

            string AErrStr;
            result = NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
            return result;
        }

        /// <summary>
        /// Calls the port directly, so unlike WriteFloat it neither checks the error flag nor
        /// updates the simulated values.
        /// </summary>
        public bool WriteFloatLock(int ARegAddr, double AValue, out string AErrStr)
        {
            bool result = false;
            LockPort();
            try
            {
                result = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                UnlockPort();
            }
            return result;
        }
        /// <summary>
        /// Locks the port around WriteInt, so WriteInt's error-flag check still applies.
        /// </summary>
        public bool WriteIntLock(int ARegAddr, int AValue, out string AErrStr)
        {
            bool result = false;
            LockPort();
            try
            {
                result = WriteInt(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                UnlockPort();
            }
            return result;
        }
        public bool WriteIntLock(int ARegAddr, int AValue)
        {
            bool result = false;
            LockPort();
            try
            {
                result = WriteInt(ARegAddr, AValue);
            }
            finally
            {
                UnlockPort();
            }
            return result;
        }


        /// <summary>
        /// Returns false with AValue set to 0 while the error flag is set, and takes no lock.
        /// </summary>
        public bool ReadFloat(int ARegAddr, out double AValue)
        {
            AValue = 0;
            bool result = false;

            //已经出错，直接退出
            if (FIsTXError)
            {
                return result;
            }

            result = NTXPort.ReadFloat(ARegAddr, out AValue);
            return result;
        }


        public bool ReadInt(int ARegAddr, out int AValue)
        {
            AValue = 0;
            bool result = false;

            //已经出错，直接退出
            if (FIsTXError)
            {
                return result;
            }

            result = NTXPort.ReadInteger(ARegAddr, out AValue);
            return result;
        }

        /// <summary>
        /// Locks the port around ReadFloat, which keeps its error-flag check.
        /// </summary>
        public bool ReadFloatLock(int ARegAddr, out double AValue)
        {
            bool result = false;
            LockPort();
            try
            {
                result = ReadFloat(ARegAddr, out AValue);
            }
            finally
            {
                UnlockPort();
            }
            return result;
        }
        /// <summary>
        /// Reads the port directly, so it returns data even while the error flag is set.
        /// </summary>
        public bool ReadIntLock(int ARegAddr, out int AValue)
        {
            bool result = false;
            LockPort();
            try
            {
                result = this.NTXPort.ReadInteger(ARegAddr, out AValue);
            }
            finally
            {
                UnlockPort();
            }
            return result;
        }


    }
}
