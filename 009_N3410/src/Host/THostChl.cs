/*
 * Models one instrument channel reached through its owner's shared port and polls its registers.
 * ReadData reads a register block into a TRXTimeSlice, adds decimal-place counts and the function
 * mode, and posts the slice as a message. A failed read logs the error, sets FIsTXError and posts
 * a stop error object. While FIsTXError is set, each read and write method returns early with
 * false or a default until ClearTXError is called. In debug mode (DebugTXRun) written values are
 * mirrored into THostChlMoni and read back in place of instrument data.
 */
using System;
using System.Collections.Generic;

using CSTX;
using FenveDor;
using N3410.APIInstrument;

namespace N3410.Host
{
    /// <summary>
    /// Debug-mode mirror of the last input state, function mode and V/I set values. It is read
    /// instead of instrument data when DebugTXRun is set.
    /// </summary>
    class THostChlMoni
    {
        public bool bInput = false;
        public TDevModeFunc ModeFunc = TDevModeFunc.None;
        public double VSet = 0;
        public double ISet = 0;
    }
    class THostChl
    {
        public TDevID FDevID;
        private THostChlMoni FMoni;
        // 在端口寄存器里的地址
        public int FSysID;

        /// <summary>
        /// Written to register 1 by LockPort before each bracketed access.
        /// </summary>
        public int FDevAddr;

        public THostPort FOwnerPort;

        /// <summary>
        /// Set true by the constructor; ReadData does nothing while it is false.
        /// </summary>
        public bool FEnabled;

        public bool FIsTXError;

        public TRangeFloatValue FURange;
        public TRangeFloatValue FIRange;

        public TDevID DevID { get { return FDevID; } }
        public int DevAddr { get { return FDevAddr; } }

        public bool Enabled { get { return FEnabled; } }

        public THostPort OwnerPort { get { return FOwnerPort; } }

        /// <summary>
        /// Needs FOwnerPort assigned before any port call, or this dereferences null.
        /// </summary>
        public TNTXPort NTXPort { get { return this.OwnerPort.NTXPort; } }

        public THostChl() { FEnabled = true; FMoni = new THostChlMoni(); }

        /// <summary>
        /// Calls LockOP with FSysID, then writes FDevAddr to register 1. Callers pair it with
        /// UnlockPort in a finally block so the port is released even if a call throws.
        /// </summary>
        public void LockPort()
        {
            NTXPort.LockOP(this.FSysID);
            NTXPort.WriteInteger(1, FDevAddr);
        }
        public void UnlockPort()
        {
            NTXPort.UnlockOP();
        }
        public void ReadData(DateTime AStartTime, DateTime ASysTime)
        {
            if (this.FEnabled == false)
                return;

            if (FIsTXError) return;

            string sErr = "";
            int iRecLen = 0;
            byte[] sRec = null;
            // The read happens in three separate lock sections, and the port is released between
            // them.
            LockPort();
            try
            {
                iRecLen = NTXPort.ReadBuffer2(2, 13, out sRec, out sErr);
            }
            finally
            {
                UnlockPort();
            }
            
            // One-shot simulated failure: it forces a zero length and resets the flag, so exactly
            // one poll fails.
            if (CPub.G_DebugInfo.MNTXError)
            {
                iRecLen = 0;
                CPub.G_DebugInfo.MNTXError = false;
                sErr = "(模拟)通讯失败";
            }
            // _PutError sets FIsTXError, so later polls return at the top until ClearTXError.
            if (iRecLen <= 0)
            {
                this._PutError(DevID.GetCaption() + "," + sErr);
                return;
            }


            TRXTimeSlice ASlice = new TRXTimeSlice();
            ASlice.FDevID = DevID;
            ASlice.SysTime = ASysTime;

            LockPort();
            try
            {
                // The decimal counts must be in the slice before GetCapData, which rounds with
                // Vxsw and Axsw.
                ASlice.Vxsw = NTXPort.ReadVDWxsw();
                ASlice.Axsw = NTXPort.ReadADWxsw();
                ASlice.Pxsw = 3;
            }
            finally
            {
                UnlockPort();
            }

            this.GetCapData(sRec, iRecLen, ref ASlice);
            
            LockPort();
            try
            {
                // Runs in its own lock because _GetModeFunc does not lock the port itself.
                ASlice.FuncMode = this._GetModeFunc();
            }
            finally
            {
                UnlockPort();
            }

            TMyWMTransferDataHelper.PostMessageObject(ASlice);

        }

        /// <summary>
        /// Decodes the buffer as consecutive 4-byte words. iPtr advances 4 per register, even for
        /// skipped ones, so register n starts at byte 4n and the last word read (register 11)
        /// starts at byte 44.
        /// </summary>
        private void GetCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            int iPtr = 0;
            int iTmpData = 0;

            // Raddr 0
            iPtr += 4;

            // Raddr 1 -----------------------
            iTmpData = TConvData.ParseInt(ref AData, iPtr);
            ASlice.IsInput = this._GetON2(iTmpData);
            iPtr += 4;

            // Raddr 2 -----------------------
            iPtr += 4;

            // Raddr 3 -----------------------
            iPtr += 4;

            // Raddr 4 -----------------------
            double dV;
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                dV = FMoni.VSet;
            }
            else
            {
                dV = TConvData.ParseFloat(ref AData, iPtr);
            }
            iPtr += 4;
            // Example: a read of 12.3456 with Vxsw 2 gives 12.35. Math.Round throws if the digit
            // count falls outside 0 to 15.
            ASlice.VValue = Math.Round(dV, ASlice.Vxsw);

            // Raddr 5 -----------------------
            double dA;
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                dA = FMoni.ISet;
            }
            else
            {
                dA = TConvData.ParseFloat(ref AData, iPtr);
            }
            iPtr += 4;
            ASlice.AValue = Math.Round(dA, ASlice.Axsw);

            // Raddr 6
            iPtr += 4;

            // Raddr 7
            iPtr += 4;

            // Raddr 8  --------------------
            iTmpData = TConvData.ParseInt(ref AData, iPtr);
            // A mode flag is true only when the register equals exactly 1; any other value, such
            // as 2, gives false.
            ASlice.ModePara = iTmpData == 1;
            iPtr += 4;

            // Raddr 9  --------------------
            iTmpData = TConvData.ParseInt(ref AData, iPtr);
            ASlice.ModeSerize = iTmpData == 1;
            iPtr += 4;

            // Raddr 10  --------------------
            iTmpData = TConvData.ParseInt(ref AData, iPtr);
            ASlice.ModeTrace = iTmpData == 1;
            iPtr += 4;

            // Raddr 11 -----------------
            iTmpData = TConvData.ParseInt(ref AData, iPtr);
            iPtr += 4;
            // OR-ed into WorkStates, which is None in a freshly created slice.
            ASlice.WorkStates |= this._GetStates(iTmpData);
        }

        /// <summary>
        /// Logs as a hint, blocks further port access for this channel, and posts a TWMErrorObj
        /// with the Stop flag.
        /// </summary>
        private void _PutError(string AMsg)
        {
            TWXLogItem.PostMainLog(AMsg, "", TWXLogTypes.wltHint);
            this.FIsTXError = true;
            TWMErrorObj AObj = new TWMErrorObj();
            AObj.DevID = this.DevID;
            AObj.ErrorFlag = THostErrorFlag.Stop;
            TMyWMTransferDataHelper.PostMessageObject(AObj);
            
        }

        /// <summary>
        /// Input is on only for the value 1. In debug mode the mirrored bInput replaces the
        /// register value.
        /// </summary>
        private bool _GetON2(int AZT)
        {
            bool bResult = AZT == 1;
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                bResult = FMoni.bInput;
            }
            return bResult;
        }

        /// <summary>
        /// ORs OVP, OCP, OPP, OTP and LTP into the result when CmpFlag matches 2, 4, 8, 16 and 32
        /// respectively. It returns None when nothing matches.
        /// </summary>
        private TDevRegStates _GetStates(int AZT)
        {
            TDevRegStates Result = TDevRegStates.None;
            if (TjcFuncWinEx.CmpFlag(AZT, 2))
            {
                Result |= TDevRegStates.OVP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 4))
            {
                Result |= TDevRegStates.OCP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 8))
            {
                Result |= TDevRegStates.OPP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 16))
            {
                Result |= TDevRegStates.OTP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 32))
            {
                Result |= TDevRegStates.LTP;
            }
            return Result;
        }

        /// <summary>
        /// Writes register 3 under the port lock. In debug mode any nonzero value is mirrored as
        /// input on.
        /// </summary>
        public bool PutInput(int AValue)
        {
            bool Result = false;
            if (this.FIsTXError) { return Result; }
            LockPort();
            try
            {
                Result = NTXPort.WriteInteger(3, AValue);
                if (CPub.G_DebugInfo.DebugTXRun)
                {
                    // 调试模式时
                    FMoni.bInput = AValue != 0;

                }

            }
            finally
            {
                UnlockPort();
            }
            return Result;
        }

        /// <summary>
        /// Writes register 2, the same register _GetModeFunc reads back, converting the mode with
        /// DevFuncToInt.
        /// </summary>
        public bool PutModeFunc(TDevModeFunc AValue, bool ALock = false)
        {
            bool Result = false;
            if (this.FIsTXError) { return Result; }
            LockPort();
            try
            {
                Result = NTXPort.WriteInteger(2, NAPIConst.DevFuncToInt(AValue));

                if (CPub.G_DebugInfo.DebugTXRun)
                {
                    // 調試模式時
                    FMoni.ModeFunc = AValue;
                }
                return Result;
            }
            finally
            {
                UnlockPort();
            }

        }


        /// <summary>
        /// Does not take the port lock, so callers must hold it. It returns None when in the error
        /// state or when the read fails.
        /// </summary>
        private TDevModeFunc _GetModeFunc()
        {
            TDevModeFunc Result = TDevModeFunc.None;
            int iTmpData = 0;
            if (this.FIsTXError) { return Result; }
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                // 调试模式时
                Result = FMoni.ModeFunc;
                return Result;
            }
            if (NTXPort.ReadInteger(2, out iTmpData))
            {
                Result = NAPIConst.IntToDevFunc(iTmpData);
            }
            return Result;
        }

        /// <summary>
        /// The only way to resume polling and port access after _PutError.
        /// </summary>
        public void ClearTXError()
        {
            this.FIsTXError = false;
        }
        /// <summary>
        /// Unlike PutInput, this does not call LockPort or UnlockPort itself.
        /// </summary>
        public bool WriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            AErrStr = "";
            bool Result = false;
            if (this.FIsTXError) { return Result; }
            Result = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            return Result;
        }
        /// <summary>
        /// Locks only when ALock is true, and the finally block unlocks under the same condition so
        /// the calls stay paired.
        /// </summary>
        public bool WriteInteger(int ARegAddr, int AValue, out string AErrStr, bool ALock = false)
        {
            AErrStr = "";
            bool Result = false;
            if (this.FIsTXError) { return Result; }
            if (ALock)
            {
                LockPort();
            }
            try
            {
                Result = NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
                return Result;
            }
            finally
            {
                if (ALock)
                {
                    UnlockPort();
                }
            }
        }

        /// <summary>
        /// Sets the values GetCapData reports in debug mode. It touches no port and works even in
        /// the error state.
        /// </summary>
        public void MN_PutVISet(double AV, double AA)
        {
            FMoni.VSet = AV;
            FMoni.ISet = AA;

        }
        /// <summary>
        /// Does not lock the port. In the error state it returns false with the value 0.
        /// </summary>
        public bool ReadFloat(int ARegAddr, out double AValue)
        {
            AValue = 0;
            bool Result = false;
            if (this.FIsTXError) { return Result; }
            Result = NTXPort.ReadFloat(ARegAddr, out AValue);
            return Result;
        }

        public bool ReadInteger(int ARegAddr, out int AValue)
        {
            AValue = 0;
            bool Result = false;
            if (this.FIsTXError) { return Result; }
            Result = NTXPort.ReadInteger(ARegAddr, out AValue);
            return Result;
        }

    }
}
