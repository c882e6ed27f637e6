/*
 * Represents one device channel on a shared host port. The port's polling thread calls ReadData,
 * which does the following in order: a bulk capture under the port lock, a second locked pass of
 * register reads, optional simulated overrides, rounding, and a mode-specific result read. The
 * finished TRXTimeSlice is then posted as a message. A failed capture latches FIsTXError and posts
 * a stop object. After that, polls and most reads and writes return early until ClearTXError is
 * called. LockPort and UnlockPort serialise access to the shared NTXPort, and every locked section
 * pairs them in try/finally.
 */
using System;
using N6140.APIInstrument;
using CPub;
using CPub.Host;
using FenveDor;
using CSTX;

using DevID = FenveDor.TDevID;
namespace N6140.Host
{
    class THostChl
    {
        /// <summary>
        /// Holds simulated mode, output and voltage/current values. PutModeFunc, PutInput and
        /// WriteFloat write into it, and ReadData or GetCapData2 copy it into the slice when
        /// NTXPort.DebugRun is set.
        /// </summary>
        private THostChlMNData FMNObj;       //仿真用
        public DevID FDevID;
        /// <summary>
        /// Passed to NTXPort.LockOP each time this channel takes the port lock.
        /// </summary>
        public int FSysID;
        public double FVer;
        public Int32 FDevAddr;

        public THostPort FOwnerPort;
        //
        private bool FIsTXError;


        /// <summary>
        /// Of these ranges, only FPRange is read in this class, by PmMax. It must be assigned
        /// before PMax is read.
        /// </summary>
        public TRangeFloatValue FVRange,  //电压量程
                                FIRange,  //电流量程
                                FPRange,  //功率量程
                                FRRange;  //内阻量程

        #region 构造函数--------------------------------
        public THostChl()
        {
            FMNObj = new THostChlMNData();
            // Channels start enabled. ReadData skips disabled channels, and THostPort.OpenPort
            // refuses to open when no channel on the port is enabled.
            Enabled = true;
        }

        public void Free()
        {
        }
        #endregion

        public DevID DevID
        {
            get { return FDevID; }
        }

        public bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// Needs FOwnerPort to be set, because every lock, read and write goes through this
        /// property.
        /// </summary>
        public TNTXPort NTXPort
        {
            get { return FOwnerPort.NTXPort; }
        }

        public String PortName
        { get { return FOwnerPort.PortName; } }

        public double Ver
        {
            get { return FVer; }
        }

        public double PMax
        {
            get { return FPRange.Max; }
        }

        public void ReadData(DateTime AStartTime)
        {
            string vErrorStr;
            int vRecCount;
            if (!Enabled)
                return;
            // Once a capture has failed, this channel stops polling until ClearTXError resets the
            // latch.
            if (FIsTXError)
                return;
            vErrorStr = "";

            TRXTimeSlice vData;
            vRecCount = 0;
            byte[] vRetData;

            // Locks the port only for the capture, so other channels can use the port between this
            // step and the register reads below.
            LockPort();
            try
            {
                vRecCount = NTXPort.CapData(out vRetData, out vErrorStr);
            }
            finally
            {
                UnlockPort();
            }

            //模拟情况，本次通讯返回失败
            if (G_DebugInfo.MNTXError)
            {
                vRecCount = 0;
                G_DebugInfo.MNTXError = false;
                vErrorStr = "(模拟)通讯失败";
            }

            // A zero or negative record count, whether real or simulated, is treated as a
            // communication failure. _PutError latches FIsTXError, so no slice is posted for this
            // poll or for later ones.
            if (vRecCount <= 0)
            {
                _PutError(DevID.GetCaption() + "," + vErrorStr);
                return;
            }
            vData = new TRXTimeSlice();
            vData.PutDevID(DevID);
            vData.SysTime = System.DateTime.Now;

            // GetCapData2 does not lock by itself, so this second locked section covers its run of
            // register reads.
            LockPort();
            try
            {
                GetCapData(vRetData, vRetData.Length, ref vData);
                GetCapData2(ref vData);
            }
            finally
            {
                UnlockPort();
            }

            // The simulated values replace the parsed ones before rounding, so they are rounded
            // with the same digit counts.
            if (NTXPort.DebugRun)
            {
                vData.VValue = FMNObj.UValue;
                vData.AValue = FMNObj.IValue;
                vData.PValue = FMNObj.PValue;
                vData.IsON = FMNObj.IsON;
            }

            // The digit counts come from ReadXsw in GetCapData2. If that read failed, they stay 0
            // and the values round to whole numbers: 12.3456 with Vxsw 3 gives 12.346, and with 0
            // gives 12. Math.Round throws if a digit count is outside 0..15.
            vData.VValue = Math.Round(vData.VValue, vData.Vxsw);
            vData.AValue = Math.Round(vData.AValue, vData.Axsw);
            vData.RValue = Math.Round(vData.RValue, vData.Rxsw);
            vData.PValue = Math.Round(vData.PValue, vData.Pxsw);
            vData.QValue = Math.Round(vData.QValue, vData.Qxsw);

            //故意调低，( 输出等于 0 时 )
            if (!vData.IsON)
            {
                vData.AValue = 0;
                vData.PValue = 0;
            }
            //取 ZHRet --------------------------------
            switch (vData.ModeFunc)
            {
                case TDevModeFunc.SEQ:
                    GetZHRetSEQ(ref vData);
                    break;
                case TDevModeFunc.OCP:
                    GetZHRetOCP(ref vData);
                    break;
                case TDevModeFunc.OVP:
                    GetZHRetOVP(ref vData);
                    break;
                case TDevModeFunc.OPP:
                    GetZHRetOPP(ref vData);
                    break;
                case TDevModeFunc.LoadEffect:
                    GetZHRetLE(ref vData);
                    break;
            }
            // The slice is handed to the message consumer and is not kept by this object.
            TMyWMTransferDataHelper.PostMessageObject(vData);
        }

        /// <summary>
        /// Logs the message as a hint, latches FIsTXError, and posts a TWMErrorObj with the stop
        /// flag for this channel's DevID.
        /// </summary>
        private void _PutError(string AMsg)
        {
            TWXLogItem.PostMainLog(AMsg, "", TWXLogTypes.wltHint);

            FIsTXError = true;
            //Stop
            TMyWMTransferDataHelper.PostMessageObject(new TWMErrorObj() { DevID = DevID, ErrorFlag = THostErrorFlag.eofStop });
        }


        private void GetZHRetDischarge(ref TRXTimeSlice ASlice)
        {
        }

        /// <summary>
        /// Reads the state integer from register 810, then floats from 805 to 809 into Value1 to
        /// Value5. Any failed read returns early, so ASlice.ZHRetOCP stays unchanged and the
        /// partial result is dropped. The finally block still unlocks on those returns.
        /// </summary>
        private void GetZHRetOCP(ref TRXTimeSlice ASlice)
        {
            int vValue;
            double vSValue;
            TZHRetSlice vRetSlice;

            vRetSlice = new TZHRetSlice();

            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(810, out vValue))
                    return;
                // In a debug run with the output on, the state read from the device is replaced by
                // 2.
                if (G_DebugInfo.DebugTXRun && ASlice.IsON)
                {
                    vValue = 2;
                }
                vRetSlice.State = vValue;

                if (!NTXPort.ReadFloat(805, out vSValue))
                    return;
                vRetSlice.Value1 = vSValue;

                if (!NTXPort.ReadFloat(806, out vSValue))
                    return;
                vRetSlice.Value2 = vSValue;


                if (!NTXPort.ReadFloat(807, out vSValue))
                    return;
                vRetSlice.Value3 = vSValue;

                if (!NTXPort.ReadFloat(808, out vSValue))
                    return;
                vRetSlice.Value4 = vSValue;

                if (!NTXPort.ReadFloat(809, out vSValue))
                    return;
                vRetSlice.Value5 = vSValue;

                ASlice.ZHRetOCP = vRetSlice;

            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// Follows the same pattern as GetZHRetOCP, using state register 870 and float registers
        /// 865 to 869. The result goes into the same ZHRetOCP slot that every result reader fills.
        /// </summary>
        private void GetZHRetOPP(ref TRXTimeSlice ASlice)
        {
            int vValue;
            double vSValue;
            TZHRetSlice vRetSlice;

            vRetSlice = new TZHRetSlice();

            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(870, out vValue))
                    return;
                if (G_DebugInfo.DebugTXRun && ASlice.IsON)
                {
                    vValue = 2;
                }
                vRetSlice.State = vValue;

                if (!NTXPort.ReadFloat(865, out vSValue))
                    return;
                vRetSlice.Value1 = vSValue;

                if (!NTXPort.ReadFloat(866, out vSValue))
                    return;
                vRetSlice.Value2 = vSValue;


                if (!NTXPort.ReadFloat(867, out vSValue))
                    return;
                vRetSlice.Value3 = vSValue;

                if (!NTXPort.ReadFloat(868, out vSValue))
                    return;
                vRetSlice.Value4 = vSValue;

                if (!NTXPort.ReadFloat(869, out vSValue))
                    return;
                vRetSlice.Value5 = vSValue;

                ASlice.ZHRetOCP = vRetSlice;

            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// Register 355 gives the result code. Register 356 packs the step number in its low 16
        /// bits and the run count in its high 16 bits.
        /// </summary>
        private void GetZHRetSEQ(ref TRXTimeSlice ASlice)
        {
            int vZT, vStepRun;
            TSEQRunItem vSEQData;
            Int64 vRunCount;
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(355, out vZT))
                    return;
                if (!NTXPort.ReadInteger(356, out vStepRun))
                    return;
                vSEQData = new TSEQRunItem();
                vSEQData.ZHRet = vZT;
                vSEQData.Step = vStepRun & 0xFFFF;
                // The int is widened to long for the uint mask, so the shifted count is 0..65535
                // and Convert.ToInt32 cannot overflow. For example, 0x00030002 gives Step 2 and
                // RunCount 3.
                vRunCount = (vStepRun & 0xFFFF0000) >> 16;
                vSEQData.RunCount = Convert.ToInt32(vRunCount);
                ASlice.SEQData = vSEQData;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// Reads state register 907 and float registers 904 to 906, setting only Value1 to Value3.
        /// Value4 and Value5 stay 0, while their Xsw digit counts stay at the default of 3.
        /// </summary>
        private void GetZHRetLE(ref TRXTimeSlice ASlice)
        {
            int vValue;
            double vSValue;
            TZHRetSlice vRetSlice;
            vRetSlice = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(907, out vValue))
                    return;
                vRetSlice.State = vValue;

                if (!NTXPort.ReadFloat(904, out vSValue))
                    return;

                //取 ZHRet负载效应中Ω
                vSValue = vSValue * 100;
                // The raw value is multiplied by 100 before it is stored; for example, a read of
                // 0.0123 is stored as 1.23.
                vRetSlice.Value1 = vSValue;

                if (!NTXPort.ReadFloat(905, out vSValue))
                    return;
                vRetSlice.Value2 = vSValue;

                if (!NTXPort.ReadFloat(906, out vSValue))
                    return;
                vRetSlice.Value3 = vSValue;

                ASlice.ZHRetOCP = vRetSlice;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// Reads state register 931 and float registers 929 to 930 into Value1 and Value2. Any
        /// failed read leaves ZHRetOCP unchanged.
        /// </summary>
        private void GetZHRetDynS(ref TRXTimeSlice ASlice)
        {
            int vValue;
            double vSValue;
            TZHRetSlice vRetSlice;
            vRetSlice = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(931, out vValue))
                    return;
                vRetSlice.State = vValue;

                if (!NTXPort.ReadFloat(929, out vSValue))
                    return;
                vRetSlice.Value1 = vSValue;


                if (!NTXPort.ReadFloat(930, out vSValue))
                    return;
                vRetSlice.Value2 = vSValue;

                ASlice.ZHRetOCP = vRetSlice;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// Reads state register 948 and a single float from register 949 into Value1.
        /// </summary>
        private void GetZHRetTimeMeasure(ref TRXTimeSlice ASlice)
        {
            int vValue;
            double vSValue;
            TZHRetSlice vRetSlice;
            vRetSlice = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(948, out vValue))
                    return;
                vRetSlice.State = vValue;

                if (!NTXPort.ReadFloat(949, out vSValue))
                    return;
                vRetSlice.Value1 = vSValue;

                ASlice.ZHRetOCP = vRetSlice;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// Reads state register 961 and float registers 962 to 963 into Value1 and Value2. It is
        /// used for the OVP mode.
        /// </summary>
        private void GetZHRetOVP(ref TRXTimeSlice ASlice)
        {
            int vValue;
            double vSValue;
            TZHRetSlice vRetSlice;
            vRetSlice = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(961, out vValue))
                    return;
                vRetSlice.State = vValue;

                if (!NTXPort.ReadFloat(962, out vSValue))
                    return;
                vRetSlice.Value1 = vSValue;

                if (!NTXPort.ReadFloat(963, out vSValue))
                    return;
                vRetSlice.Value2 = vSValue;

                ASlice.ZHRetOCP = vRetSlice;

            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// Parses four-byte fields at offsets 4 (status bits), 8 (voltage), 12 (current), 16
        /// (resistance) and 20 (power), and skips bytes 0 to 3. The -99 arguments are the fallback
        /// values handed to TConvData.
        /// </summary>
        public void GetCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            int vIndex = 0;

            vIndex += 4;
            Int32 vDevStates = TConvData.ParseInt(ref AData, vIndex, true, -99);
            // The status bits are OR-ed into DevStates, so any flags already on the slice are
            // kept.
            ASlice.DevStates |= _GetStates(vDevStates);
            //
            vIndex += 4;
            double vValue = TConvData.ParseFloat(ref AData, vIndex, true, -99f);
            ASlice.VValue = vValue; ;
            vIndex += 4;
            vValue = TConvData.ParseFloat(ref AData, vIndex, true, -99f);
            ASlice.AValue = vValue;
            vIndex += 4;
            vValue = TConvData.ParseFloat(ref AData, vIndex, true, -99f);
            ASlice.RValue = vValue;
            vIndex += 4;
            vValue = TConvData.ParseFloat(ref AData, vIndex, true, -99f);
            // Power is stored as an absolute value, so a negative reading becomes positive.
            ASlice.PValue = Math.Abs(vValue);
            vIndex += 4;
        }

        /// <summary>
        /// Reads in this order: digit counts, mode, output state, temperature, charge and run time.
        /// The first failed read returns early and leaves every later field at its current value,
        /// for example TValue at -99. ReadData's rounding, off-state zeroing and mode dispatch all
        /// depend on what this method filled in.
        /// </summary>
        private void GetCapData2(ref TRXTimeSlice ASlice)
        {
            #region 均设不标签
            int vValue;
            double vValue2;
            int VxswValue, AxswValue, PxswValue, RxswValue;
            if (!NTXPort.ReadXsw(out VxswValue, out AxswValue, out PxswValue, out RxswValue))
                return;
            ASlice.Vxsw = VxswValue;
            ASlice.Axsw = AxswValue;
            ASlice.Pxsw = PxswValue;
            ASlice.Rxsw = RxswValue;

            //取功能
            if (!NTXPort.ReadInteger(3, out vValue))
                return;
            // Register 3 is the same register PutModeFunc writes.
            ASlice.ModeFunc = NAPIConst.IntToDevFunc(vValue);
            if (NTXPort.DebugRun)
            {
                ASlice.ModeFunc = FMNObj.ModeFunc;
            }
            //取输出
            if (!NTXPort.ReadInteger(2, out vValue))
                return;
            // Register 2 is the same register PutInput writes. Any non-zero value counts as on.
            ASlice.IsON = vValue != 0;
            if (NTXPort.DebugRun)
            {
                ASlice.IsON = FMNObj.IsON;
            }
            //取温度
            if (!NTXPort.ReadFloat(629, out vValue2))
                return;
            ASlice.TValue = vValue2;

            //电池-Qt取电量
            {
                if (!NTXPort.ReadFloat(715, out vValue2))
                    return;
                ASlice.QValue = vValue2;
                // Replaces the constructor's Qxsw of 3, so QValue is rounded to 5 digits.
                ASlice.Qxsw = 5;
            }
            //电池-Qt取运行时间
            {
                if (!NTXPort.ReadFloat(636, out vValue2))
                    return;
                ASlice.OnTime = vValue2;
            }
            #endregion
        }

        /// <summary>
        /// Converts the raw status word into channel flags by testing masks 0x0001 to 0x0100, one
        /// flag per mask, and combining every match.
        /// </summary>
        private TDevChlStates _GetStates(int AZT)
        {
            TDevChlStates vRetValue = TDevChlStates.None;

            if (TjcFuncWinEx.CmpFlag(AZT, 0x0001))
                vRetValue |= TDevChlStates.OV;
            if (TjcFuncWinEx.CmpFlag(AZT, 0x0002))
                vRetValue |= TDevChlStates.OC;
            if (TjcFuncWinEx.CmpFlag(AZT, 0x0004))
                vRetValue |= TDevChlStates.OP;
            if (TjcFuncWinEx.CmpFlag(AZT, 0x0008))
                vRetValue |= TDevChlStates.OT;
            if (TjcFuncWinEx.CmpFlag(AZT, 0x0010))
                vRetValue |= TDevChlStates.RV;
            if (TjcFuncWinEx.CmpFlag(AZT, 0x0020))
                vRetValue |= TDevChlStates.RC;
            if (TjcFuncWinEx.CmpFlag(AZT, 0x0040))
                vRetValue |= TDevChlStates.OVP;
            if (TjcFuncWinEx.CmpFlag(AZT, 0x0080))
                vRetValue |= TDevChlStates.OCP;
            if (TjcFuncWinEx.CmpFlag(AZT, 0x0100))
                vRetValue |= TDevChlStates.OPP;
            return vRetValue;
        }

        private void _ReadXsw(int AZT, ref TRXTimeSlice ASlice)
        {
            // Only bit 0 is examined; a set bit means the output is on.
            ASlice.IsON = (AZT & 0x0001) == 0x0001;
        }

        public void ClearTXError()
        {
            // Re-enables polling and unlatched reads and writes after _PutError. It does not
            // reopen the port or retry anything.
            FIsTXError = false;
        }

        /// <summary>
        /// Every call must be followed by UnlockPort, and the callers in this class do this in a
        /// finally block so an exception or an early return cannot leave the port locked.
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
        /// Returns false without writing while FIsTXError is set. In a debug run, the requested
        /// mode is mirrored into FMNObj even if the write fails.
        /// </summary>
        public bool PutModeFunc(TDevModeFunc AValue)
        {
            bool vRetValue = false;
            if (FIsTXError)
                return vRetValue;
            LockPort();
            try
            {
                int vValue = NAPIConst.DevFuncToInt(AValue);
                vRetValue = NTXPort.WriteInteger(3, vValue);
                if (G_DebugInfo.DebugTXRun)
                {
                    FMNObj.ModeFunc = AValue;
                }
            }
            finally
            {
                UnlockPort();
            }

            return vRetValue;
        }

        /// <summary>
        /// Writes to register 2. In a debug run, non-zero values mark the simulated output as on.
        /// </summary>
        public bool PutInput(int AValue)
        {
            bool vRetValue = false;
            if (FIsTXError)
                return vRetValue;
            LockPort();
            try
            {
                vRetValue = NTXPort.WriteInteger(2, AValue);
                if (G_DebugInfo.DebugTXRun)
                {
                    FMNObj.IsON = AValue != 0;
                }
            }
            finally
            {
                UnlockPort();
            }
            return vRetValue;
        }

        /// <summary>
        /// Does not lock, so the caller must hold the port lock. Values for registers 31 and 11 are
        /// mirrored into FMNObj.IValue and UValue in every run, before the write and whether or not
        /// it succeeds.
        /// </summary>
        public bool WriteFloat(int ARegAddr, double AValue,out string AErrStr)
        {
            AErrStr = "";
            bool vRetValue = false;
            if (FIsTXError)
                return vRetValue;
            if (ARegAddr == 31)
            {
                FMNObj.IValue = AValue;
            }
            else if (ARegAddr == 11)
            {
                FMNObj.UValue = AValue;
            }
            vRetValue = NTXPort.WriteFloat(ARegAddr, AValue,out AErrStr);
            return vRetValue;
        }

        /// <summary>
        /// Discards the error text from the three-argument overload.
        /// </summary>
        public bool WriteInteger(int ARegAddr, int AValue)
        {
            string vErrStr;
            return WriteInteger(ARegAddr, AValue, out vErrStr);
        }
        /// <summary>
        /// Does not lock by itself. While the latch is set, it returns false with an empty error
        /// string.
        /// </summary>
        public bool WriteInteger(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr = "";
            bool vRetValue = false;
            if (FIsTXError)
                return vRetValue;
            vRetValue = NTXPort.WriteInteger(ARegAddr, AValue,out AErrStr);
            return vRetValue;
        }

        /// <summary>
        /// Calls the port directly, so unlike WriteIntegerLock it still writes while FIsTXError is
        /// set.
        /// </summary>
        public bool WriteFloatLock(int ARegAddr, double AValue ,out string AErrStr)
        {
            bool vRetValue = false;
            LockPort();
            try
            {
                vRetValue = NTXPort.WriteFloat(ARegAddr, AValue,out AErrStr);
            }
            finally
            {
                UnlockPort();
            }
            return vRetValue;
        }

        public bool WriteIntegerLock(int ARegAddr, int AValue, out string AErrStr)
        {
            bool vRetValue = false;
            LockPort();
            try
            {
                // This goes through WriteInteger, so the error latch applies.
                vRetValue = WriteInteger(ARegAddr, AValue,out AErrStr);
            }
            finally
            {
                UnlockPort();
            }
            return vRetValue;
        }

        public bool WriteIntegerLock(int ARegAddr, int AValue)
        {
            string vStr;
            return WriteIntegerLock(ARegAddr,AValue,out vStr);
        }

        /// <summary>
        /// Does not lock by itself. While the latch is set, it returns false with AValue set to 0.
        /// </summary>
        public bool ReadFloat(int ARegAddr, out double AValue)
        {
            AValue = 0;
            bool vRetValue = false;
            if (FIsTXError)
                return vRetValue;
            vRetValue = NTXPort.ReadFloat(ARegAddr, out AValue);
            return vRetValue;
        }

        public bool ReadInteger(int ARegAddr, out int AValue)
        {
            AValue = 0;
            bool vRetValue = false;
            if (FIsTXError)
                return vRetValue;
            vRetValue = NTXPort.ReadInteger(ARegAddr, out AValue);
            return vRetValue;
        }

        public bool ReadFloatLock(int ARegAddr, out double AValue)
        {
            bool vRetValue = false;
            LockPort();
            try
            {
                // This goes through ReadFloat, so the error latch applies.
                vRetValue = ReadFloat(ARegAddr, out AValue);
            }
            finally
            {
                UnlockPort();
            }
            return vRetValue;
        }

        /// <summary>
        /// Calls the port directly, so unlike ReadFloatLock it still reads while FIsTXError is set.
        /// </summary>
        public bool ReadIntegerLock(int ARegAddr, out int AValue)
        {
            bool vRetValue = false;
            LockPort();
            try
            {
                vRetValue = NTXPort.ReadInteger(ARegAddr, out AValue);
            }
            finally
            {
                UnlockPort();
            }
            return vRetValue;
        }

    }
}
