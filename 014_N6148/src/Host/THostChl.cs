/*
 * Polls one instrument channel over its owner port and offers guarded register reads and writes
 * for it. ReadData captures a raw block under the port lock and decodes it through GetCapData. It
 * then reads mode, input and decimal places, rounds the values, zeroes current and power while the
 * input is off, adds OCP results when the mode is OCP, and posts the slice as a message. Several
 * channels can share one owner port, so every port access sits between LockPort and UnlockPort. A
 * failed capture sets FIsTXError, which makes ReadData and the guarded reads and writes return
 * early until ClearTXError resets it.
 */
namespace N6148.Host
{
    using System;
    using N6148.APIInstrument;
    using FenveDor;
    using CPub;
    using CSTX;

    internal class THostChl
    {
        /// <summary>
        /// Holds simulated values. ReadData copies them into the slice when the port's DebugRun is
        /// set, and PutInput and PutModeFunc update them when G_DebugInfo.DebugTXRun is set.
        /// </summary>
        private THostChlMNData FMNData;
        public TDevID FDevID;
        /// <summary>
        /// Passed to the port's LockOP each time this channel takes the port lock.
        /// </summary>
        public int FSysID;
        public int FDevAddr;
        public THostPort FOwnerPort;
        /// <summary>
        /// The constructor sets this to true. ReadData does nothing for a disabled channel, and
        /// THostPort.OpenPort skips opening when no channel on the port is enabled.
        /// </summary>
        public bool FEnabled;
        /// <summary>
        /// Set by _PutError and cleared only by ClearTXError.
        /// </summary>
        public bool FIsTXError;
        
        // range
        public TRangeFloatValue FVRange;
        public TRangeFloatValue FIRange;
        public TRangeFloatValue FPRange;

        public TDevID DevID
        {
            get => this.FDevID;
        }

        public bool Enabled
        {
            get => this.FEnabled;
        }

        public THostPort OwnerPort
        {
            get => this.FOwnerPort;
        }

        /// <summary>
        /// Resolves through FOwnerPort, so PutOnwerPort must have been called before any port
        /// access.
        /// </summary>
        public N6148.APIInstrument.TNTXPort NTXPort
        {
            get => this.FOwnerPort.Port;
        }

        public THostChlMNData MNData
        {
            get => this.FMNData;
        }

        public string PortName
        {
            get => this.FOwnerPort.PortName;
        }

        public THostChl()
        {
            this.FMNData = new THostChlMNData();
            this.FEnabled = true;
        }

        public void Free()
        {
            
        }

        /// <summary>
        /// Every caller here pairs this with UnlockPort in a finally block, so an exception never
        /// leaves the shared port held.
        /// </summary>
        public void LockPort()
        {
            this.NTXPort.LockOP(this.FSysID);
        }

        public void UnlockPort()
        {
            this.NTXPort.UnlockOP();
        }

        /// <summary>
        /// AStartTime is the polling thread's start time; the method returns at once for a disabled
        /// channel or one with FIsTXError set.
        /// </summary>
        public void ReadData(DateTime AStartTime)
        {
            if(!this.FEnabled)
                return;

            if(this.FIsTXError)
                return;

            string tmpErrStr = "";
            int capCount = 0;
            this.LockPort();
            byte[] data;
            try
            {
                capCount = this.NTXPort.CapData(out data, out tmpErrStr);

                //模拟NTX报错
                if(G_DebugInfo.MNTXError)
                {
                    // The debug flag is cleared here, so setting it forces exactly one simulated
                    // failure, on whichever channel polls next.
                    capCount = 0;
                    G_DebugInfo.MNTXError = false;
                    tmpErrStr = "(模拟)通讯失败";
                }
            }
            finally
            {
                // The lock is released before error handling and decoding; the register reads
                // below take it again.
                this.UnlockPort();
            }

            // A count of zero or less logs the error, sets FIsTXError and posts a stop message, so
            // this channel is skipped on later polls until ClearTXError.
            if(capCount <= 0)
            {
                this._PutError(this.DevID.GetCaption() + "," + tmpErrStr);
                return;
            }

            // The slice constructor sets the measurements to -99, and the decoded block then
            // overwrites them.
            TRXTimeSlice rx = new TRXTimeSlice();
            rx.PutDevID(this.DevID);

            TimeSpan ZTimeSeq = DateTime.Now - AStartTime;
            rx.SysTime = DateTime.Now;

            this.LockPort();
            try
            {
                // GetCapData reads fixed offsets up to 28 whatever count is passed here.
                this.GetCapData(data, data.Length, ref rx);
                // Pxsw is read from the device, while Vxsw and Axsw are derived from the values
                // below.
                rx.Pxsw = this.NTXPort.ReadPDWxsw();
                rx.ModeFunc = this._GetModeFunc();
                rx.IsON = this._GetInput();
            }
            finally
            {
                this.UnlockPort();
            }

            //模拟NTX数据
            if(this.NTXPort.DebugRun)
            {
                // In debug run the simulated values replace the decoded ones, input state and mode
                // included, before the rounding below is applied to them.
                rx.VValue = this.FMNData.UValue;
                rx.AValue = this.FMNData.IValue;
                rx.RValue = this.FMNData.RValue;
                rx.PValue = this.FMNData.GetCapPValue();
                rx.IsON = this.FMNData.Input;
                rx.ModeFunc = this.FMNData.MF;
            }

            //计算小数位
            rx.Vxsw = this.NTXPort.FixDWxsw(rx.VValue, 4);
            rx.Axsw = this.NTXPort.FixDWxsw(rx.AValue, 4);
            // Each value is rounded to the digit count derived for it above; power uses the Pxsw
            // read from the device.
            rx.VValue = Math.Round(rx.VValue, rx.Vxsw);
            rx.AValue = Math.Round(rx.AValue, rx.Axsw);
            rx.PValue = Math.Round(rx.PValue, rx.Pxsw);

            //根据负载状态
            if(!rx.IsON)
            {
                // Zeroing comes after rounding, so a channel whose input is off reports exactly 0
                // current and power even when the decoded values were not zero.
                rx.AValue = 0;
                rx.PValue = 0;
            }

            //OCP返回值
            if(rx.ModeFunc == TDevModeFunc.OCP)
            {
                // Runs after the port lock was released above, since GetZHRetOCP takes the lock
                // itself.
                this.GetZHRetOCP(ref rx);
            }

            //发送数据
            TMyWMTransferDataHelper.PostMessageObject(rx);
        }

        /// <summary>
        /// Decodes 4-byte fields at fixed offsets: two status words at 0 and 4, voltage at 8,
        /// current at 12, resistance at 16, a power field at 20 that is not parsed, temperature at
        /// 24 and on-time at 28.
        /// </summary>
        public void GetCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            int Start = 0;
            int tmpV = 0;

            //输入正常状态
            tmpV = TConvData.ParseInt(ref AData, Start, true, -99);  //UInt32
            // Both status words are merged with OR, so a flag set in either word shows in
            // RegStates.
            ASlice.RegStates |= this._GetStates(tmpV);

            //输出状态
            Start = Start + 4;
            tmpV = TConvData.ParseInt(ref AData, Start, true, -99);  //UInt32
            ASlice.RegStates |= this._GetStates(tmpV);

            //电压
            Start = Start + 4;
            double tmpV1 = TConvData.ParseFloat(ref AData, Start, true, -99f);
            ASlice.VValue = tmpV1;

            //电流
            Start = Start + 4;
            tmpV1 = TConvData.ParseFloat(ref AData, Start, true, -99f);
            ASlice.AValue = tmpV1;

            //电阻
            Start = Start + 4;
            tmpV1 = TConvData.ParseFloat(ref AData, Start, true, -99f);
            ASlice.RValue = tmpV1;

            //功率
            Start = Start + 4;
            // Power is computed instead of parsed: for 12.0 V and -2.5 A it is |12.0 × -2.5| =
            // 30.0. The offset still steps past the device's power field.
            ASlice.PValue = Math.Abs(ASlice.VValue * ASlice.AValue);

            //温度
            Start = Start + 4;
            tmpV1 = TConvData.ParseFloat(ref AData, Start, true, -99f);
            ASlice.TValue = tmpV1;

            //ON时间
            Start = Start + 4;
            tmpV1 = TConvData.ParseFloat(ref AData, Start, true, -99f);
            ASlice.OnTime = tmpV1;
        }

        /// <summary>
        /// Tests nine single-bit masks from 1 to 256 and ORs in the matching state for each one
        /// CmpFlag reports. For example, masks 2 and 128 give OC | OCP.
        /// </summary>
        private TDevChlStates _GetStates(int AZT)
        {
            TDevChlStates result = TDevChlStates.None;

            if(TjcFuncWinEx.CmpFlag(AZT, 1))
                result |= TDevChlStates.OV;

            if(TjcFuncWinEx.CmpFlag(AZT, 2))
                result |= TDevChlStates.OC;

            if(TjcFuncWinEx.CmpFlag(AZT, 4))
                result |= TDevChlStates.OP;

            if(TjcFuncWinEx.CmpFlag(AZT, 8))
                result |= TDevChlStates.OT;

            if(TjcFuncWinEx.CmpFlag(AZT, 16))
                result |= TDevChlStates.RV;

            if(TjcFuncWinEx.CmpFlag(AZT, 32))
                result |= TDevChlStates.RC;

            if(TjcFuncWinEx.CmpFlag(AZT, 64))
                result |= TDevChlStates.OVP;

            if(TjcFuncWinEx.CmpFlag(AZT, 128))
                result |= TDevChlStates.OCP;

            if(TjcFuncWinEx.CmpFlag(AZT, 256))
                result |= TDevChlStates.OPP;

            return result;
        }

        /// <summary>
        /// Reads register 2, the same register PutInput writes; a failed read yields false, so the
        /// input counts as off.
        /// </summary>
        private bool _GetInput()
        {
            bool result = false;

            int tmp;
            if(this.NTXPort.ReadInteger(2, out tmp))
            {
                result = tmp != 0;
            }

            return result;
        }

        /// <summary>
        /// Reads register 3, the same register PutModeFunc writes; a failed read returns None, so
        /// ReadData skips the OCP read.
        /// </summary>
        private TDevModeFunc _GetModeFunc()
        {
            TDevModeFunc result = TDevModeFunc.None;

            int tmp;
            bool ok = this.NTXPort.ReadInteger(3, out tmp);
            if(!ok)
                return result;

            result = NAPIConst.IntToDevFunc(tmp);

            return result;
        }

        /// <summary>
        /// Takes no port lock. It logs the message, sets FIsTXError and posts a TWMErrorObj with
        /// eofStop for this device.
        /// </summary>
        private void _PutError(string AMsg)
        {
            TWXLogItem.PostMainLog(AMsg, "", TWXLogTypes.wltError);

            this.FIsTXError = true;

            //错误发送消息
            TWMErrorObj tmpObj = new TWMErrorObj();
            tmpObj.DevID = this.DevID;
            tmpObj.ErrorFlag = THostErrorFlag.eofStop;
            TMyWMTransferDataHelper.PostMessageObject(tmpObj);
        }

        /// <summary>
        /// Reads the state from register 830 and the values from 825 to 829 under the port lock. If
        /// any read fails the method returns with ZHRetOCP unset, so a slice only ever carries a
        /// complete result.
        /// </summary>
        private void GetZHRetOCP(ref TRXTimeSlice ASlice)
        {
            int iV;
            double fV;
            TZHRetSliceOCP tmpZhRet = new TZHRetSliceOCP();

            this.LockPort();
            try
            {
                if(!this.NTXPort.ReadInteger(830, out iV))
                    return;

                //模拟回读OCP状态
                if(G_DebugInfo.DebugTXRun)
                {
                    // With DebugTXRun set, a channel whose input is on reports state 2 whatever
                    // the register holds.
                    if(ASlice.IsON)
                        iV = 2;
                }

                tmpZhRet.State = iV;

                if(!this.NTXPort.ReadFloat(825, out fV))
                    return;
                tmpZhRet.Value1 = fV;

                if(!this.NTXPort.ReadFloat(826, out fV))
                    return;
                tmpZhRet.Value2 = fV;

                if(!this.NTXPort.ReadFloat(827, out fV))
                    return;
                tmpZhRet.Value3 = fV;

                if(!this.NTXPort.ReadFloat(828, out fV))
                    return;
                tmpZhRet.Value4 = fV;

                if(!this.NTXPort.ReadFloat(829, out fV))
                    return;
                tmpZhRet.Value5 = fV;

                ASlice.ZHRetOCP = tmpZhRet;
            }
            finally
            {
                this.UnlockPort();
            }
        }

        public void PutOnwerPort(THostPort AValue)
        {
            if(this.FOwnerPort != AValue)
            {
                this.FOwnerPort = AValue;
            }
        }

        /// <summary>
        /// Returns false without writing while FIsTXError is set; otherwise writes register 2 under
        /// the lock.
        /// </summary>
        public bool PutInput(int AValue)
        {
            bool ok = false;
            if(this.FIsTXError)
                return ok;

            this.LockPort();
            try
            {
                ok = this.NTXPort.WriteInteger(2, AValue);

                //模拟写数据
                if(G_DebugInfo.DebugTXRun)
                {
                    this.FMNData.Input = AValue != 0;
                }
            }
            finally
            {
                this.UnlockPort();
            }

            return ok;
        }

        /// <summary>
        /// Writes the converted mode to register 3, which _GetModeFunc reads back through
        /// IntToDevFunc. Returns false without writing while FIsTXError is set.
        /// </summary>
        public bool PutModeFunc(TDevModeFunc AValue)
        {
            bool ok = false;
            if(this.FIsTXError)
                return ok;

            this.LockPort();
            try
            {
                ok = this.NTXPort.WriteInteger(3, NAPIConst.DevFuncToInt(AValue));

                //模拟写数据
                if(G_DebugInfo.DebugTXRun)
                {
                    this.FMNData.MF = AValue;
                }
            }
            finally
            {
                this.UnlockPort();
            }

            return ok;
        }

        /// <summary>
        /// Re-enables ReadData and the guarded reads and writes after a capture failure.
        /// </summary>
        public void ClearTXError()
        {
            this.FIsTXError = false;
        }

        /// <summary>
        /// Takes no lock itself; use WriteFloatLock or hold LockPort around it. Returns false with
        /// an empty error string while FIsTXError is set.
        /// </summary>
        public bool WriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            AErrStr = "";

            bool ok = false;
            if(this.FIsTXError)
                return ok;

            ok = this.NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            return ok;
        }

        /// <summary>
        /// Holds the port lock around the port's WriteFloat call.
        /// </summary>
        public bool WriteFloatLock(int ARegAddr, double AValue, out string AErrStr)
        {
            bool ok;

            this.LockPort();
            try
            {
                ok = this.NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                this.UnlockPort();
            }

            return ok;
        }

        public bool WriteInteger(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr = "";

            bool ok = false;
            if(this.FIsTXError)
                return ok;

            ok = this.NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
            return ok;
        }

        /// <summary>
        /// Goes through WriteInteger, so the FIsTXError check still applies, and holds the lock for
        /// the write.
        /// </summary>
        public bool WriteIntegerLock(int ARegAddr, int AValue, out string AErrStr)
        {
            bool ok;

            this.LockPort();
            try
            {
                ok = this.WriteInteger(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                this.UnlockPort();
            }

            return ok;
        }

        /// <summary>
        /// With ALock false, no lock is taken here. AValue stays 0 when FIsTXError is set, and the
        /// unlock in finally runs only when this call took the lock.
        /// </summary>
        public bool ReadFloat(int ARegAddr, out double AValue, bool ALock = false)
        {
            AValue = 0;
            bool ok = false;

            if(this.FIsTXError)
                return ok;

            if(ALock)
            {
                this.LockPort();
            }
            try
            {
                ok = this.NTXPort.ReadFloat(ARegAddr, out AValue);
                return ok;
            }
            finally
            {
                if(ALock)
                {
                    this.UnlockPort();
                }
            }
        }

        /// <summary>
        /// Follows the same lock and error rules as ReadFloat, for an integer register.
        /// </summary>
        public bool ReadInteger(int ARegAddr, out int AValue, bool ALock = false)
        {
            AValue = 0;

            bool ok = false;
            if(this.FIsTXError)
                return ok;

            if(ALock)
            {
                this.LockPort();
            }
            try
            {
                ok = this.NTXPort.ReadInteger(ARegAddr, out AValue);

                return ok;
            }
            finally
            {
                if(ALock)
                {
                    this.UnlockPort();
                }
            }
        }
    }
}
