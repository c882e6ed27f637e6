/*
 * Models the channels of a device reached through a shared port and turns each poll into a time
 * slice posted as a message. THostChlNB101 captures a block of measured values, then reads mode,
 * input state, on time, test delay and mode-specific result registers, rounds them and posts the
 * slice. Every port access is bracketed by LockPort/UnlockPort, keyed by the channel's FSysID. A
 * failed capture sets FIsTXError, which stops polling, guarded reads and guarded writes until
 * ClearTXError. LoadDevConfig sets the current range maxima that GetDVM and LoadDLRangeTwo read,
 * and THostChlRangeNB101 holds limits and validators for values the channel writes.
 */
namespace N9000.Host
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CPub;
    using CPub.Host;
    using CPub.LangV2;
    using CPubBattery;
    using CPubBattery.Host;
    using CSTX;
    using FenveDor;
    using N8352.APIInstrument;
    using CPubBattery.APIInstrument;
    using N9000;
    using N9000.Host;



    /// <summary>
    /// Base channel with no-op LoadDevConfig and ReadData that subclasses override; a new channel
    /// starts enabled, and DevID is what THostChlList.FindItem matches on.
    /// </summary>
    internal class TCustomHostChl
    {
        public TDevID FDevID;
        public bool FEnabled;

        public TCustomHostChl()
        {
            this.FEnabled = true;
        }

        public TDevID DevID
        {
            get
            {
                return this.FDevID;
            }
        }

        public bool Enabled
        {
            get
            {
                return this.FEnabled;
            }
        }

        public string DevLX { get; set; }

        public virtual void LoadDevConfig()
        {
        }

        public virtual void ReadData(DateTime AStartTime)
        {
        }
    }

    internal class THostChlList : List<TCustomHostChl>
    {
        /// <summary>
        /// Linear search with TDevID.Compare that returns the first matching channel, or null when
        /// none matches or the list is empty.
        /// </summary>
        public TCustomHostChl FindItem(TDevID AdevID)
        {
            TCustomHostChl found = null;
            for (int i = 0; i < base.Count; i++)
            {
                if (base[i].DevID.Compare(AdevID))
                {
                    found = base[i];
                    break;
                }
            }
            return found;
        }
    }

    /// <summary>
    /// Pending input switch shared by PutFastOnOff, which fills it, and ThreadFastOnOff, which
    /// consumes it; IsPut marks an unsent value and SetValue holds only the latest one.
    /// </summary>
    internal class THostChlFastOnOff
    {
        public bool IsPut { get; set; }

        public int SetValue { get; set; }
    }

    /// <summary>
    /// Per-channel register settings: DVMRange starts at 1 and is refreshed by GetDVM when
    /// DVMRangeExist is set, and a RegAddrACDC of zero or less means no ACDC register is read.
    /// </summary>
    internal class THostChlRegValue
    {
        public THostChlRegValue()
        {
            this.DVMRange = 1;
        }

        public bool EnabledDVMRange { get; set; }

        public bool DVMRangeExist { get; set; }

        public int DVMRange { get; set; }

        public int RegAddrACDC { get; set; }

        public bool EnabledPowerSetR { get; set; }

        /// <summary>
        /// Picks the decimal places used to round DVMV in ReadData: 4 unless EnabledDVMRange is set
        /// and DVMRange is not 1, which gives 5, e.g. EnabledDVMRange true and DVMRange 2 gives 5.
        /// </summary>
        public int GetDVMXsw()
        {
            int dvmXsw = 4;
            if (this.EnabledDVMRange)
            {
                if (this.DVMRange == 1)
                {
                    dvmXsw = 4;
                }
                else
                {
                    dvmXsw = 5;
                }
            }
            return dvmXsw;
        }
    }

    /// <summary>
    /// Polled channel: ReadData drives the measurement cycle, and the Write/Read helpers give other
    /// code register access. Helpers without "Lock" in their name assume the caller already holds
    /// the port lock.
    /// </summary>
    internal class THostChlNB101 : TCustomHostChl
    {
        private THostChlMNData FMNObj;
        private THostChlRangeNB101 FRangeConfig;
        /// <summary>
        /// Passed to NTXPort.LockOP, so it identifies this channel as the holder of the port lock.
        /// </summary>
        public int FSysID;
        public int FDevAddr;
        public THostPort FOwnerPort;
        /// <summary>
        /// Latched by _PutError after a failed capture; while set, ReadData, PutInput, PutModeFunc
        /// and the guarded Write/Read helpers return without using the port.
        /// </summary>
        private bool FIsTXError;
        public TRangeFloatValue FVRange;
        public TRangeFloatValue FIRange;
        public TRangeFloatValue FPRange;
        public TRangeFloatValue FRRange;
        public double FRatedV;
        public double FRatedA;
        public double FRatedP;
        /// <summary>
        /// Maxima of the current ranges, set by LoadDevConfig and read by GetDVM (decimal places)
        /// and LoadDLRangeTwo (range labels).
        /// </summary>
        private TRangeFloatValue FAR1;
        private TRangeFloatValue FAR2;
        private TRangeFloatValue FAR3;
        private TRangeFloatValue FAR4;
        private THostChlRegValue FRegAddrPZ;
        private double FProgVer;
        private THostChlFastOnOff FFastOnOff;

        public bool IsTXBoardTestDelay { get; set; }

        public THostChlNB101()
        {
            this.FMNObj = new THostChlMNData();
            this.FRangeConfig = new THostChlRangeNB101();
            // The range config reads registers through the channel's port, so it needs this back
            // reference before any AddReg call.
            this.FRangeConfig.FChl = this;
            this.FRegAddrPZ = new THostChlRegValue();
        }

        public THostChlRangeNB101 RangeConfig
        {
            get
            {
                return this.FRangeConfig;
            }
        }

        public THostPort OwnerPort
        {
            get
            {
                return this.FOwnerPort;
            }
        }

        public N9000.APIInstrument.TNTXPort NTXPort
        {
            get
            {
                return this.FOwnerPort.NTXPort;
            }
        }

        public THostChlMNData MNObj
        {
            get
            {
                return this.FMNObj;
            }
        }

        public THostChlRegValue RegAddrPZ
        {
            get
            {
                return this.FRegAddrPZ;
            }
        }

        public string PortName
        {
            get
            {
                return this.FOwnerPort.PortName;
            }
        }

        public double ProgVer
        {
            get
            {
                return this.FProgVer;
            }
        }

        /// <summary>
        /// Returns true for every device type except N83524, where the result follows
        /// IsTXBoardTestDelay; GetTestDelay reads the delay register only when this is true.
        /// </summary>
        public bool EnabledTestDelay()
        {
            bool enabled = true;
            if (G_AppGlobal.IsN83524())
            {
                enabled = this.IsTXBoardTestDelay;
            }
            return enabled;
        }

        /// <summary>
        /// Enables the extra SOC result values only on N83524 with firmware 1.05 or later, e.g.
        /// ProgVer 1.04 gives false and 1.05 gives true.
        /// </summary>
        public bool EnabledOCV()
        {
            bool enabled = false;
            if (G_AppGlobal.IsN83524())
            {
                enabled = this.FProgVer >= 1.05;
            }
            return enabled;
        }

        /// <summary>
        /// Reads the firmware version and sets the current range maxima under one port lock. When
        /// register 2150 exists, FAR2 and FAR3 take their maxima from registers 2150 and 2151.
        /// Otherwise FAR2 is a tenth of the rated current, e.g. FRatedA 30 gives 3, and FAR3 is 1.
        /// FAR1 always takes FRatedA and FAR4 always takes 0.1.
        /// </summary>
        public override void LoadDevConfig()
        {
            this.LockPort();
            try
            {
                this.FProgVer = this.NTXPort.ReadFirmwareVER(2);
                this.FRegAddrPZ.EnabledPowerSetR = false;
                this.FAR1.Max = this.FRatedA;
                if (this.CheckRegAddrExist(2150))
                {
                    double rangeMax;
                    // ReadFloat returns false and yields 0.0 when the error flag is set, so the
                    // maximum becomes 0 in that case.
                    this.ReadFloat(2150, out rangeMax);
                    // In debug run mode fixed maxima replace the register values so the ranges
                    // stay usable without a device.
                    if (G_DebugInfo.DebugTXRun)
                    {
                        rangeMax = 200.0;
                    }
                    this.FAR2.Max = rangeMax;
                    this.ReadFloat(2151, out rangeMax);
                    if (G_DebugInfo.DebugTXRun)
                    {
                        rangeMax = 1.0;
                    }
                    this.FAR3.Max = rangeMax;
                }
                else
                {
                    this.FAR2.Max = this.FRatedA / 10.0;
                    this.FAR3.Max = 1.0;
                }
                this.FAR4.Max = 0.1;
            }
            finally
            {
                this.UnlockPort();
            }
        }

        /// <summary>
        /// Debug run mode always reports the DVM as enabled. Otherwise the DVM counts as enabled
        /// only when the app supports DVM devices and register 3 reads as 1 or 2; a failed read
        /// leaves it false.
        /// </summary>
        private bool _ReadEnabledDVM()
        {
            bool enabled = false;
            if (G_DebugInfo.DebugTXRun)
            {
                return true;
            }
            if (G_AppGlobal.SupportDVMDevice())
            {
                int dvmValue;
                if (this.ReadInt(3, out dvmValue))
                {
                    enabled = (dvmValue == 1) || (dvmValue == 2);
                }
            }
            return enabled;
        }

        /// <summary>
        /// Fills two parallel lists, range codes in ARangList and "min~max" labels in AList, always
        /// in the order 0, 1, 2, 4, then 3 as "Auto". Code 1 is left out on N83524 and code 4 is
        /// included only when GetEnabledDLRangeTwo4 allows it. For example, a device other than
        /// N83524 without range 4 gets codes [0,1,2,3].
        /// </summary>
        public void LoadDLRangeTwo(TStringList AList, List<int> ARangList, bool AVisibleValue)
        {
            ARangList.Add(0);
            AList.Add(this._GetRangeStr(0, this.FAR1.Min, this.FAR1.Max));
            if (!G_AppGlobal.IsN83524())
            {
                ARangList.Add(1);
                AList.Add(this._GetRangeStr(1, this.FAR2.Min, this.FAR2.Max));
            }
            ARangList.Add(2);
            AList.Add(this._GetRangeStr(2, this.FAR3.Min, this.FAR3.Max));
            if (G_AppGlobal.GetEnabledDLRangeTwo4(false))
            {
                ARangList.Add(4);
                AList.Add(this._GetRangeStr(4, this.FAR4.Min, this.FAR4.Max));
            }
            ARangList.Add(3);
            AList.Add("Auto");
        }

        /// <summary>
        /// Builds the label from the two bounds with their default ToString text, e.g. 0 and 3 give
        /// "0~3".
        /// </summary>
        private string _GetRangeStr(int ARange, double AMin, double AMax)
        {
            return (string.Format(((AMin.ToString() + "~") + AMax.ToString()) + "", new object[0]));
        }

        private bool HasFastOnOff()
        {
            return (this.FFastOnOff != null);
        }

        /// <summary>
        /// Creates the holder on first use and overwrites any value not yet sent, so only the most
        /// recent switch request reaches the device.
        /// </summary>
        private void PutFastOnOff(int AValue)
        {
            if (this.FFastOnOff == null)
            {
                this.FFastOnOff = new THostChlFastOnOff();
            }
            this.FFastOnOff.SetValue = AValue;
            this.FFastOnOff.IsPut = true;
        }

        /// <summary>
        /// Applies an input switch queued by PutInput. This runs on the polling side, so UI calls
        /// never block on the port. Only the latest queued value is written, and IsPut is cleared
        /// before that value is taken, so a switch queued during the write is sent on the next poll.
        /// </summary>
        public void ThreadFastOnOff()
        {
            if (this.HasFastOnOff() && this.FFastOnOff.IsPut)
            {
                this.FFastOnOff.IsPut = false;
                int value = this.FFastOnOff.SetValue;
                this.LockPort();
                try
                {
                    if (value != 0)
                    {
                        // A nonzero value clears register 0x820 before 0x7d1 is written, the same
                        // sequence PutInput uses on its direct path.
                        this.WriteInt(0x820, 0);
                    }
                    this.WriteInt(0x7d1, value);
                }
                finally
                {
                    this.UnlockPort();
                }
            }
        }

        /// <summary>
        /// One poll: capture the data block, build a slice, add register reads, round, zero A and P
        /// when the input is off, attach mode results, then post. The port lock is taken separately
        /// for each group of reads, so other callers can use the port between steps. A disabled
        /// channel, or one already in error, skips the poll entirely.
        /// </summary>
        public override void ReadData(DateTime AStartTime)
        {
            TRXTimeSlice slice;
            TDevID tDevID;
            if (!FEnabled)
                return;

            if (this.FIsTXError)
            {
                return;
            }

            string errStr = "";
            int recvLength = 0;
            LockPort();
            byte[] recvData;

            try
            {
                recvLength = NTXPort.CapData(out recvData, out errStr);
            }
            finally
            {
                UnlockPort();
            }

            // Debug hook that simulates a single communication failure and resets itself, so the
            // error path can be exercised once.
            if (G_DebugInfo.MNTXError)
            {
                recvLength = 0;
                G_DebugInfo.MNTXError = false;
                errStr = "(模拟)通讯失败";
            }

            // A capture of zero bytes or fewer counts as a failure: it is logged with the device
            // caption, and the error flag is latched so later polls stop until ClearTXError is
            // called.
            if (recvLength <= 0)
            {
                tDevID = this.DevID;
                this._PutError(tDevID.GetCaption() + "," + errStr);
                return;
            }
            else
            {
                slice = new TRXTimeSlice();
                slice.PutDevID(this.DevID);
                slice.SysTime = DateTime.Now;
                // GetDVM runs first because it sets Vxsw and Axsw, which the rounding below and
                // the SOC result (Xsw3) depend on.
                this.GetDVM(ref slice);

                LockPort();
                try
                {
                    slice.Pxsw = NTXPort.ReadPDWxsw();
                    // R and Ah always use two decimal places, while V, A and P take theirs from
                    // the device.
                    slice.Rxsw = 2;
                    slice.Ahxsw = 2;

                    this.ParseCapData(recvData, recvData.Length, ref slice);
                    if (NTXPort.DebugRun)
                    {
                        slice.VValue = this.FMNObj.VValue;
                        slice.AValue = this.FMNObj.AValue;
                        slice.PValue = this.FMNObj.PValue;
                    }
                }
                finally
                {
                    this.UnlockPort();
                }

                this.GetOnTime(ref slice);
                this.GetModeFunc(ref slice);
                this.GetInput(ref slice);

                this.GetTestDelay(ref slice);
                // Each value is rounded to the decimal places chosen for it, e.g. AValue 1.23456
                // with Axsw 3 becomes 1.235.
                slice.VValue = Math.Round(slice.VValue, slice.Vxsw);
                slice.AValue = Math.Round(slice.AValue, slice.Axsw);
                slice.PValue = Math.Round(slice.PValue, slice.Pxsw);
                slice.RValue = Math.Round(slice.RValue, slice.Rxsw);
                slice.DVMV = Math.Round(slice.DVMV, this.FRegAddrPZ.GetDVMXsw());
                slice.AhValue = Math.Round(slice.AhValue, slice.Ahxsw);

                // With the input off, current and power are reported as zero whatever the capture
                // held; voltage and the other values are kept.
                if (!slice.IsON)
                {
                    slice.AValue = 0.0;
                    slice.PValue = 0.0;
                }

                // Only SOC and SEQ modes add a result slice; for any other mode ZHRetOCP is left
                // as the new slice created it.
                TDevModeFunc modeFunc = slice.ModeFunc;
                if (modeFunc != TDevModeFunc.SOC)
                {
                    if (modeFunc == TDevModeFunc.SEQ)
                    {
                        this.GetZHRetSEQ(ref slice);
                    }
                }
                else
                {
                    this.GetZHRetSOC(ref slice);
                }

                TMyWMTransferDataHelper.PostMessageObject(slice);

            }
        }

        /// <summary>
        /// Logs the message, latches FIsTXError, and posts an error object tagged with this
        /// channel's DevID so receivers can mark it failed.
        /// </summary>
        private void _PutError(string AMsg)
        {
            TWXLogItem.PostMainLog(AMsg, "", TWXLogTypes.WXLT_None, false);
            this.FIsTXError = true;
            TPubWMErrorObj errorObj = new TPubWMErrorObj();
            errorObj.DevID = this.DevID;
            errorObj.ErrorFlag = TPubHostErrorFlag.PubError;
            TMyWMTransferDataHelper.PostMessageObject(errorObj);
        }

        private void GetModeFunc(ref TRXTimeSlice ASlice)
        {
            this.LockPort();
            try
            {
                int modeValue;
                // The read result is not checked, so the mode comes from whatever value the out
                // parameter holds after the call.
                NTXPort.ReadInteger(0x7d2, out modeValue);
                ASlice.ModeFunc = NAPIConst.IntToDevFunc(modeValue);
                if (NTXPort.DebugRun)
                {
                    ASlice.ModeFunc = this.FMNObj.ModeFunc;
                }
            }
            finally
            {
                this.UnlockPort();
            }
        }

        private void GetInput(ref TRXTimeSlice ASlice)
        {
            this.LockPort();
            try
            {
                int inputValue;
                // Register 0x7d1 is the one PutInput writes, so a nonzero value here means the
                // input is on.
                NTXPort.ReadInteger(0x7d1, out inputValue);
                ASlice.IsON = inputValue != 0;
                if (NTXPort.DebugRun)
                {
                    ASlice.IsON = this.FMNObj.IsON;
                }
            }
            finally
            {
                this.UnlockPort();
            }
        }

        private void GetOnTime(ref TRXTimeSlice ASlice)
        {
            this.LockPort();
            try
            {
                double onTime;
                NTXPort.ReadFloat(0x827, out onTime);
                // Rounds to three decimals before scaling by 1000, e.g. 1.23456 becomes 1.235 and
                // then 1235.
                ASlice.OnTime = Math.Round(onTime, 3) * 1000.0;
            }
            finally
            {
                this.UnlockPort();
            }
        }

        /// <summary>
        /// Sets the decimal places for voltage and current and reads the current range. It also
        /// refreshes DVMRange and ACDC when those registers are configured. A failed read returns
        /// early while finally still releases the lock; in that case the later fields are not set.
        /// </summary>
        private void GetDVM(ref TRXTimeSlice ASlice)
        {
            this.LockPort();
            try
            {
                ASlice.Vxsw = this.NTXPort.ReadVDWxsw2(this.FVRange.Max);
                ASlice.ARange = this.NTXPort.ReadARange();
                // Positions 0 to 4 hold FAR1, FAR2, FAR3, FAR1 again and FAR4, matching the codes
                // LoadDLRangeTwo pairs with those ranges, where 3 is Auto.
                double[] ranges = new double[] { this.FAR1.Max, this.FAR2.Max, this.FAR3.Max, this.FAR1.Max, this.FAR4.Max };
                ASlice.Axsw = this.NTXPort.ReadADWxsw2(ranges, ASlice.ARange);
                if (this.FRegAddrPZ.DVMRangeExist)
                {
                    int dvmRange;
                    if (!NTXPort.ReadInteger(0x877, out dvmRange))
                    {
                        return;
                    }
                    this.FRegAddrPZ.DVMRange = dvmRange;
                }
                // -99 stays in ACDC when RegAddrACDC is zero or less, meaning no ACDC reading.
                ASlice.ACDC = -99.0;
                if (this.FRegAddrPZ.RegAddrACDC > 0)
                {
                    double acdc;
                    if (!NTXPort.ReadFloat(this.FRegAddrPZ.RegAddrACDC, out acdc))
                    {
                        return;
                    }
                    ASlice.ACDC = acdc;
                }
            }
            finally
            {
                this.UnlockPort();
            }
        }

        private void GetTestDelay(ref TRXTimeSlice ASlice)
        {
            if (this.EnabledTestDelay())
            {
                LockPort();
                try
                {
                    int testDelay = 0;
                    NTXPort.ReadInteger(0x7d9, out testDelay);
                    ASlice.TestDelayVal = testDelay;
                }
                finally
                {
                    this.UnlockPort();
                }
            }
        }

        /// <summary>
        /// Builds the SOC result from registers 0x4e8 (integer) and 0x4e9 (three decimals). When
        /// EnabledOCV is true it also reads 0x4de, rounded like voltage, and 0x4e0, with one
        /// decimal. If any read fails it returns early, so ZHRetOCP is not assigned and the lock is
        /// still released.
        /// </summary>
        private void GetZHRetSOC(ref TRXTimeSlice ASlice)
        {
            int intValue;
            double floatValue;
            TPubZHRetSlice slice = new TPubZHRetSlice();
            this.LockPort();
            try
            {
                if (!NTXPort.ReadInteger(0x4e8, out intValue))
                {
                    return;
                }
                slice.Value1 = intValue;
                slice.Xsw1 = 0;
                if (!NTXPort.ReadFloat(0x4e9, out floatValue))
                {
                    return;
                }
                slice.Value2 = floatValue;
                slice.Xsw2 = 3;
                if (this.EnabledOCV())
                {
                    if (!NTXPort.ReadFloat(0x4de, out floatValue))
                    {
                        return;
                    }
                    slice.Value3 = floatValue;
                    slice.Xsw3 = ASlice.Vxsw;
                    if (!NTXPort.ReadFloat(0x4e0, out floatValue))
                    {
                        return;
                    }
                    slice.Value4 = floatValue;
                    slice.Xsw4 = 1;
                }
                ASlice.ZHRetOCP = slice;
            }
            finally
            {
                this.UnlockPort();
            }
        }

        /// <summary>
        /// Builds the SEQ result from three registers. The float from 0x4f9 is scaled by 1000, e.g.
        /// 0.0125 becomes 12.5, and is shown with three decimals. If any read fails, ZHRetOCP is
        /// not assigned.
        /// </summary>
        private void GetZHRetSEQ(ref TRXTimeSlice ASlice)
        {
            int intValue;
            double floatValue;
            TPubZHRetSlice slice = new TPubZHRetSlice();
            this.LockPort();
            try
            {
                if (!NTXPort.ReadInteger(0x4ee, out intValue))
                {
                    return;
                }
                slice.Value1 = intValue;
                slice.Xsw1 = 0;
                if (!NTXPort.ReadFloat(0x4f9, out floatValue))
                {
                    return;
                }
                slice.Value2 = floatValue * 1000.0;
                slice.Xsw2 = 3;
                if (!NTXPort.ReadInteger(0x4fa, out intValue))
                {
                    return;
                }
                slice.Value3 = intValue;
                slice.Xsw3 = 0;
                ASlice.ZHRetOCP = slice;
            }
            finally
            {
                this.UnlockPort();
            }
        }

        /// <summary>
        /// Decodes the capture block as consecutive 4-byte fields after a 4-byte header: states at
        /// offset 4, then V, A, P, R, DVMV and Ah at offsets 8 to 28. The block therefore needs at
        /// least 32 bytes. States are OR-ed into DevStates rather than replacing them.
        /// </summary>
        public void ParseCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            int startIdx = 0;
            startIdx += 4;
            int stateFlags = TConvData.ParseInt(ref AData, startIdx, true, -99);
            ASlice.DevStates |= this._GetStates(stateFlags);

            startIdx += 4;
            float src = TConvData.ParseFloat(ref AData, startIdx, true, -99f);
            ASlice.VValue = src;

            startIdx += 4;
            src = TConvData.ParseFloat(ref AData, startIdx, true, -99f);
            ASlice.AValue = src;

            startIdx += 4;
            src = TConvData.ParseFloat(ref AData, startIdx, true, -99f);
            // P and R are stored as magnitudes, so a negative raw value such as -5.2 becomes 5.2;
            // V, A, DVMV and Ah keep their sign.
            ASlice.PValue = Math.Abs(src);

            startIdx += 4;
            src = TConvData.ParseFloat(ref AData, startIdx, true, -99f);

            ASlice.RValue = Math.Abs(src);

            startIdx += 4;
            src = TConvData.ParseFloat(ref AData, startIdx, true, -99f);
            ASlice.DVMV = src;

            startIdx += 4;
            src = TConvData.ParseFloat(ref AData, startIdx, true, -99f);
            ASlice.AhValue = src;
            startIdx += 4;
        }

        /// <summary>
        /// Maps the capture's state word to channel states, one state per mask: 1, 2, 4, 0x10,
        /// 0x20, 0x40, 0x80 and 0x100. Mask 8 and masks above 0x100 add nothing, and a word of 0
        /// yields no states.
        /// </summary>
        private TDevChlStates _GetStates(int AZT)
        {
            TDevChlStates states = 0;
            if (TjcFuncWinEx.CmpFlag(AZT, 1))
            {
                states |= TDevChlStates.Dcc;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 2))
            {
                states |= TDevChlStates.OCP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 4))
            {
                states |= TDevChlStates.Imax;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 0x10))
            {
                states |= TDevChlStates.DOCP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 0x20))
            {
                states |= TDevChlStates.REV;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 0x40))
            {
                states |= TDevChlStates.Pmax;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 0x80))
            {
                states |= TDevChlStates.Vmax;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 0x100))
            {
                states |= TDevChlStates.Persis;
            }
            return states;
        }

        /// <summary>
        /// Releases the latch set by _PutError so polling and the guarded Read/Write helpers use
        /// the port again.
        /// </summary>
        public void ClearTXError()
        {
            this.FIsTXError = false;
        }

        public bool IsTXError
        {
            get
            {
                return this.FIsTXError;
            }
        }

        public void LockPort()
        {
            this.NTXPort.LockOP(this.FSysID);
        }

        public void UnlockPort()
        {
            this.NTXPort.UnlockOP();
        }

        /// <summary>
        /// Writes register 0x7d2, the one GetModeFunc reads back. It returns false at once while
        /// the error flag is set; in debug run mode the simulated mode is also updated.
        /// </summary>
        public bool PutModeFunc(TDevModeFunc AValue)
        {
            bool result = false;
            if (this.FIsTXError)
            {
                result = false;
                return result;
            }
            this.LockPort();
            try
            {
                result = this.NTXPort.WriteInteger(0x7d2, NAPIConst.DevFuncToInt(AValue));
                if (G_DebugInfo.DebugTXRun)
                {
                    this.FMNObj.ModeFunc = AValue;
                }
            }
            finally
            {
                this.UnlockPort();
            }
            return result;
        }

        /// <summary>
        /// By default the switch is only queued and reaches the device on the next ThreadFastOnOff
        /// call. With AUseFast false it is written at once under the port lock. The debug
        /// simulation state updates on both paths, but not when the error flag is set.
        /// </summary>
        public void PutInput(int AValue, bool AUseFast = true)
        {
            if (this.FIsTXError)
            {
                return;
            }
            if (AUseFast)
            {
                this.PutFastOnOff(AValue);
            }
            else
            {
                this.LockPort();
                try
                {
                    if (AValue != 0)
                    {
                        this.NTXPort.WriteInteger(0x820, 0);
                    }
                    this.NTXPort.WriteInteger(0x7d1, AValue);
                }
                finally
                {
                    this.UnlockPort();
                }
            }
            if (G_DebugInfo.DebugTXRun)
            {
                this.FMNObj.IsON = AValue != 0;
            }
        }

        /// <summary>
        /// These unlocked helpers expect the caller to hold the port lock, and return false while
        /// the error flag is set.
        /// </summary>
        public bool WriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            AErrStr = "";
            if (this.FIsTXError)
            {
                return false;
            }
            return this.NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
        }
        /// <summary>
        /// When the register does not exist on the device, nothing is written and the call still
        /// returns true.
        /// </summary>
        public bool TryWriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            AErrStr = "";
            if (this.FIsTXError)
            {
                return false;
            }
            if (!this.NTXPort.RegAddrExist(ARegAddr))
            {
                return true;
            }
            return this.NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
        }
        public bool WriteInt(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr = "";
            if (this.FIsTXError)
            {
                return false;
            }
            return this.NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
        }
        public bool TryWriteInt(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr = "";
            if (this.FIsTXError)
            {
                return false;
            }
            if (!this.NTXPort.RegAddrExist(ARegAddr))
            {
                return true;
            }
            return this.NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
        }
        public bool WriteInt(int ARegAddr, int AValue)
        {
            if (this.FIsTXError)
            {
                return false;
            }
            string str;
            return this.NTXPort.WriteInteger(ARegAddr, AValue, out str);
        }

        /// <summary>
        /// Calls the port directly, so unlike WriteIntLock it writes even while the error flag is
        /// set.
        /// </summary>
        public bool WriteFloatLock(int ARegAddr, double AValue, out string AErrStr)
        {
            bool result = false;
            LockPort();
            try
            {
                result = this.NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                this.UnlockPort();
            }
            return result;
        }
        /// <summary>
        /// Wraps WriteInt in the port lock, so the error flag still blocks the write.
        /// </summary>
        public bool WriteIntLock(int ARegAddr, int AValue, out string AErrStr)
        {
            bool result = false;
            this.LockPort();
            try
            {
                result = this.WriteInt(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                this.UnlockPort();
            }
            return result;
        }

        public bool WriteIntLock(int ARegAddr, int AValue)
        {
            bool result = false;
            this.LockPort();
            try
            {
                result = this.WriteInt(ARegAddr, AValue);
            }
            finally
            {
                this.UnlockPort();
            }
            return result;
        }

        public bool ReadFloat(int ARegAddr, out double AValue)
        {
            AValue = 0.0;
            if (this.FIsTXError)
            {
                return false;
            }
            return this.NTXPort.ReadFloat(ARegAddr, out AValue);
        }
        public bool ReadInt(int ARegAddr, out int AValue)
        {
            AValue = 0;
            if (this.FIsTXError)
            {
                return false;
            }
            return this.NTXPort.ReadInteger(ARegAddr, out AValue);
        }
        public bool ReadFloatLock(int ARegAddr, out double AValue)
        {
            bool result = false;
            this.LockPort();
            try
            {
                result = this.ReadFloat(ARegAddr, out AValue);
            }
            finally
            {
                this.UnlockPort();
            }
            return result;
        }
        /// <summary>
        /// Reads through the port directly, so unlike ReadFloatLock it is not blocked by the error
        /// flag.
        /// </summary>
        public bool ReadIntLock(int ARegAddr, out int AValue)
        {
            bool result = false;
            this.LockPort();
            try
            {
                result = this.NTXPort.ReadInteger(ARegAddr, out AValue);
            }
            finally
            {
                this.UnlockPort();
            }
            return result;
        }

        /// <summary>
        /// Asks the port whether the register exists, holding the lock for that single query;
        /// finally releases the lock after the result is taken.
        /// </summary>
        private bool CheckRegAddrExist(int ARegAddr)
        {
            this.LockPort();
            bool exists = false;
            try
            {
                 exists = this.NTXPort.RegAddrExist(ARegAddr);
                return exists;
            }
            finally
            {
                this.UnlockPort();
            }


        }
    }

    internal class THostChlNB102 : TCustomHostChl
    {
    }

    /// <summary>
    /// Range entry keyed either by RegAddr or by LB, depending on which AddValue overload created
    /// it.
    /// </summary>
    internal class THostChlRangeItem
    {
        public int RegAddr { get; set; }
        public double MaxValue { get; set; }
        public double MinValue { get; set; }
        public THostChlRangeLB LB { get; set; }
    }

    /// <summary>
    /// Limits for the channel's settings, stored as register- or LB-keyed min/max pairs, with
    /// validators that return an error text for values out of bounds.
    /// </summary>
    internal class THostChlRangeNB101
    {
        public THostChlNB101 FChl;
        private List<THostChlRangeItem> FList;

        public THostChlRangeNB101()
        {
            this.FList = new List<THostChlRangeItem>();
        }

        /// <summary>
        /// Returns the first entry with this register address, or null. Entries added by LB keep
        /// RegAddr 0, so looking up 0 can match them.
        /// </summary>
        public THostChlRangeItem FindItem(int AValue)
        {
            THostChlRangeItem item = null;
            foreach (THostChlRangeItem listItem in this.FList)
            {
                if (listItem.RegAddr == AValue)
                {
                    item = listItem;
                    break;
                }
            }
            return item;
        }

        public THostChlRangeItem FindItem(THostChlRangeLB AValue)
        {
            THostChlRangeItem item = null;
            foreach (THostChlRangeItem listItem in this.FList)
            {
                if (listItem.LB == AValue)
                {
                    item = listItem;
                    break;
                }
            }
            return item;
        }

        public void ClearValue()
        {
            this.FList.Clear();
        }

        /// <summary>
        /// Adds an entry only when none exists for the address, so the first bounds stay and a
        /// later call with other bounds changes nothing.
        /// </summary>
        public void AddValue(int ARegAddr, double AMin, double AMax)
        {
            THostChlRangeItem item = this.FindItem(ARegAddr);
            if (item == null)
            {
                item = new THostChlRangeItem();
                item.RegAddr = ARegAddr;
                item.MinValue = AMin;
                item.MaxValue = AMax;
                this.FList.Add(item);
            }
        }
        public void AddValue(THostChlRangeLB ALB, double AMin, double AMax)
        {
            THostChlRangeItem item = this.FindItem(ALB);
            if (item == null)
            {
                item = new THostChlRangeItem();
                item.LB = ALB;
                item.MinValue = AMin;
                item.MaxValue = AMax;
                this.FList.Add(item);
            }
        }

        public void DeleteValue(int ARegAddr)
        {
            THostChlRangeItem item = this.FindItem(ARegAddr);
            if (item != null)
            {
                this.FList.Remove(item);
            }
        }

        /// <summary>
        /// Adds an LB entry once, reading the bounds from the given registers; a register number of
        /// zero or less leaves that bound at 0. In debug run mode the bounds are -9999 and 9999.
        /// Both bounds are rounded to five decimals, and the reads use the port without LockPort or
        /// the error check.
        /// </summary>
        public void AddRegFloatRange(THostChlRangeLB ALB, int AMinReg, int AMaxReg)
        {
            if (this.FindItem(ALB) == null)
            {
                double minValue = 0.0;
                double maxValue = 0.0;
                if (this.FChl.NTXPort.DebugRun)
                {
                    minValue = -9999.0;
                    maxValue = 9999.0;
                }
                else
                {
                    if (AMinReg > 0)
                    {
                        this.FChl.NTXPort.ReadFloat(AMinReg, out minValue);
                    }
                    if (AMaxReg > 0)
                    {
                        this.FChl.NTXPort.ReadFloat(AMaxReg, out maxValue);
                    }
                }
                minValue = Math.Round(minValue, 5);
                maxValue = Math.Round(maxValue, 5);
                this.AddValue(ALB, minValue, maxValue);
            }
        }

        /// <summary>
        /// Integer version of AddRegFloatRange, with the same once-only rule, zero default and
        /// debug bounds, but without rounding.
        /// </summary>
        public void AddRegIntRange(THostChlRangeLB ALB, int AMinReg, int AMaxReg)
        {
            if (this.FindItem(ALB) == null)
            {
                int minValue = 0;
                int maxValue = 0;
                if (this.FChl.NTXPort.DebugRun)
                {
                    minValue = -9999;
                    maxValue = 9999;
                }
                else
                {
                    if (AMinReg > 0)
                    {
                        this.FChl.NTXPort.ReadInteger(AMinReg, out minValue);
                    }
                    if (AMaxReg > 0)
                    {
                        this.FChl.NTXPort.ReadInteger(AMaxReg, out maxValue);
                    }
                }
                this.AddValue(ALB, minValue, maxValue);
            }
        }

        public void ReadValueRange()
        {

        }


        /// <summary>
        /// Inclusive at both ends, and AErr is set only on failure, e.g. 9.5 against 0 to 9 fails
        /// with the out-of-range text followed by "(0~9)".
        /// </summary>
        public static bool InRange(double AValue, double AMin, double AMax, ref string AErr)
        {
            bool inRange = (AValue >= AMin) && (AValue <= AMax);
            if (!inRange)
            {
                AErr = (CommonRs.C_OutOfRange + string.Format("({0}~{1})", AMin, AMax));
            }
            return inRange;
        }

        public static bool InRangeAll(double AValue, out string AErr)
        {
            AErr = "";
            return true;
        }

        /// <summary>
        /// An LB with no entry passes any value; otherwise the stored bounds are checked with
        /// InRange.
        /// </summary>
        private bool InRangeLB(THostChlRangeLB ALB, double AValue, out string AErr)
        {
            AErr = "";
            bool inRange = true;
            THostChlRangeItem item = this.FindItem(ALB);
            if (item != null)
            {
                double aMin = item.MinValue;
                double aMax = item.MaxValue;
                inRange = InRange(AValue, aMin, aMax, ref AErr);

            }
            return inRange;
        }

        /// <summary>
        /// Current, voltage and resistance checks only reject negative values, and leave AErr empty
        /// even when they fail.
        /// </summary>
        public bool InRangeA(double AValue, out string AErr)
        {
            AErr = "";
            return AValue >= 0;
        }

        public bool InRangeV(double AValue, out string AErr)
        {
            AErr = "";
            return AValue >= 0;
        }

        public bool InRangeR(double AValue, out string AErr)
        {
            AErr = "";
            return AValue >= 0;
        }

        public bool InRangeCVSleep(double AValue, out string AErr)
        {
            AErr = "";
            double aMin = 0.0;
            double aMax = 9.0;
            return InRange(AValue, aMin, aMax, ref AErr);
        }

        /// <summary>
        /// Fixed bounds, unlike the LB entries: for example 500 fails this check and 1000 passes.
        /// </summary>
        public bool InRangeCCDTime(double AValue, out string AErr)
        {
            AErr = "";
            double aMin = 1000.0;
            double aMax = 60000.0;
            return InRange(AValue, aMin, aMax, ref AErr);
        }
        public bool InRangeInputTime(double AValue, out string AErr)
        {
            AErr = "";
            double aMin = 0.0;
            double aMax = 90000.0;
            return InRange(AValue, aMin, aMax, ref AErr);
        }
        public bool InRangeAh(double AValue, out string AErr)
        {
            AErr = "";
            double aMin = 0.0;
            double aMax = 999999.0;
            return InRange(AValue, aMin, aMax, ref AErr);
        }
        public bool InRangeChargeTime(double AValue, out string AErr)
        {
            AErr = "";
            double aMin = 0.0;
            double aMax = 86400.0;
            return InRange(AValue, aMin, aMax, ref AErr);
        }
        public bool InRangeOCPStepTime(double AValue, out string AErr)
        {
            AErr = "";
            double aMin = 0.1;
            double aMax = 3600.0;
            return InRange(AValue, aMin, aMax, ref AErr);
        }
        public bool InRangeSEQStepTime(double AValue, out string AErr)
        {
            AErr = "";
            double aMin = 0;
            double aMax = 100000.0;
            return InRange(AValue, aMin, aMax, ref AErr);
        }

        public bool InRangeSweepFREQ(double AValue, out string AErr)
        {
            AErr = "";
            double aMin = 0.2;
            double aMax = 30000.0;
            return InRange(AValue, aMin, aMax, ref AErr);
        }
        public bool InRangeSweepTime(double AValue, out string AErr)
        {
            AErr = "";
            double aMin = 0.01;
            double aMax = 10000.0;
            return InRange(AValue, aMin, aMax, ref AErr);
        }
        public bool InRangeSweepDuty(double AValue, out string AErr)
        {
            AErr = "";
            double aMin = 1;
            double aMax = 100;
            return InRange(AValue, aMin, aMax, ref AErr);
        }
    }

}
