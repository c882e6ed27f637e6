/*
 * Polls one instrument channel over its owner port's TNTXPort and turns each reply into a
 * TRXTimeSlice posted to the window layer. ReadDevInfo must run first: it loads the MasterID
 * register that Enabled depends on and the firmware version that gates the Ah/Wh and Discharge
 * reads. ReadData then parses the fixed measurement block, rounds the values to range-based
 * decimals and adds mode-specific results. A failed capture latches FIsTXError, which makes every
 * later read and write return at once until ClearTXError is called. In debug runs, values from the
 * THostChlMNData object stand in for device readings.
 */
using CPub;
using CSTX;
using NSDK2020;
using FenveDor;
using System;
using System.Collections.Generic;
using N69200.APIInstrument;

namespace N69200.Host
{
    /// <summary>
    /// 通道对象类
    /// </summary>
    internal class THostChl
    {
        /// <summary>
        /// Links the range object back to this channel. FOwnerPort is not set here and must be
        /// assigned before NTXPort or PortName is used.
        /// </summary>
        public THostChl()
        {
            FMNObj = new THostChlMNData();
            FRangeConfig = new THostChlRange();
            FRangeConfig.FChl = this;
            FEnabled = true;
        }

        public void Free()
        {
        }

        /// <summary>
        /// 设备ID
        /// </summary>
        public TDevID DevID => FDevID;

        /// <summary>
        /// A channel that reports a nonzero MasterID in ReadDevInfo counts as disabled even when
        /// FEnabled is true. Before ReadDevInfo runs, FMasterID is 0, so only FEnabled decides.
        /// </summary>
        public bool Enabled =>
            FEnabled && FMasterID == 0;

        public THostChlRange RangeConfig => FRangeConfig;

        public THostChlMNData MNObj => FMNObj;

        public TNTXPort NTXPort => FOwnerPort.NTXPort;

        public string PortName => FOwnerPort.PortName;

        public double ProgVer => FProgVer;

        /// <summary>
        /// Compares with a 0.00001 tolerance, so a version stored as 1.0799999 still passes a 1.08
        /// check. FProgVer is 0 until ReadDevInfo runs, so any positive minimum fails before then.
        /// Debug runs always pass.
        /// </summary>
        public bool CheckProgVer(double AVer)
        {
            if (G_DebugInfo.DebugTXRun)
            {
                return true;
            }

            return (FProgVer) > (AVer - 0.00001);
        }

        public bool CheckProgVer108()
        {
            return CheckProgVer(1.08);
        }

        /// <summary>
        /// True for every N69100. For an N69200 it needs firmware 2.18 or later, and false in all
        /// other cases. When false, Ah and Wh are derived from the capacity field instead of being
        /// read.
        /// </summary>
        public bool EnabledCapAhWh()
        {
            if (G_AppGlobal.IsN69100)
            {
                return true;
            }
            if (G_AppGlobal.IsN69200)
            {
                if (CheckProgVer(2.18))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 读取脉冲装置 设备信息
        /// </summary>
        public void ReadDevInfo()
        {
            // Reset before the read, so a failed read of register 230 leaves the channel enabled
            // rather than keeping an older MasterID.
            FMasterID = 0;
            int AMasterID;
            if (NTXPort.ReadInteger(230, out AMasterID))
            {
                FMasterID = AMasterID;
            }
            FProgVer = NTXPort.ReadFirmwareVER(2);
            RangeConfig.ReadValueRange();
        }

        /// <summary>
        /// Returns at once when FEnabled is false or an error is latched. A failed capture posts an
        /// error and latches it, so this channel is skipped on every later poll until ClearTXError.
        /// AStartTime is not used in this body.
        /// </summary>
        public void ReadData(DateTime AStartTime)
        {
            if (!FEnabled)
            {
                return;
            }
            if (FIsTXError)
            {
                return;
            }
            string AErrStr = "";
            int ADataLen = 0;
            LockPort();
            byte[] AData;
            try
            {
                ADataLen = NTXPort.CapData(out AData, out AErrStr);
            }
            finally
            {
                UnlockPort();
            }
            // A one-shot simulated failure: the debug flag is cleared here, so only the next poll
            // fails.
            if (G_DebugInfo.MNTXError)
            {
                ADataLen = 0;
                G_DebugInfo.MNTXError = false;
                AErrStr = "(模拟)通讯失败";
            }
            if (ADataLen <= 0)
            {
                _PutError(DevID.GetCaption() + "," + AErrStr);
                return;
            }
            TRXTimeSlice ASlice = new TRXTimeSlice();
            ASlice.FDevID = DevID;
            ASlice.SysTime = DateTime.Now;
            LockPort();
            try
            {
                GetCapData(AData, AData.Length, ref ASlice);
                // In debug runs the mock values overwrite the parsed V, A, P, R, on state and
                // mode.
                if (NTXPort.DebugRun)
                {
                    ASlice.VValue = FMNObj.UValue;
                    ASlice.AValue = FMNObj.IValue;
                    ASlice.PValue = FMNObj.PValue;
                    ASlice.RValue = FMNObj.RValue;
                    ASlice.IsON = FMNObj.IsON;
                    ASlice.ModeFunc = FMNObj.ModeFunc;
                }
                // Decimal places come from the configured range maxima, so a different range can
                // change how finely V, A, P and R are rounded.
                ASlice.Vxsw = NTXPort.ReadVDWxswV2(RangeConfig.GetMaxV());
                ASlice.Axsw = NTXPort.ReadADWxswV2(RangeConfig.GetMaxA());
                ASlice.Pxsw = NTXPort.ReadPDWxswV2(RangeConfig.GetMaxP());
                ASlice.Rxsw = NTXPort.ReadRDWxswV2(RangeConfig.GetMaxR());
            }
            finally
            {
                UnlockPort();
            }
            // R is not rounded here, only V, A and P.
            ASlice.VValue = Math.Round(ASlice.VValue, ASlice.Vxsw);
            ASlice.AValue = Math.Round(ASlice.AValue, ASlice.Axsw);
            ASlice.PValue = Math.Round(ASlice.PValue, ASlice.Pxsw);
            // With the output off, current and power are forced to 0 whatever the device reported.
            if (!ASlice.IsON)
            {
                ASlice.AValue = 0;
                ASlice.PValue = 0;
            }
            if (EnabledCapAhWh())
            {
                LockPort();
                try
                {
                    ADataLen = NTXPort.CapAhWh(out AData, out AErrStr);
                    // A failed Ah/Wh read is ignored. EnabledCapAhV2 stays false, so the slice
                    // falls back to the capacity-derived Ah and Wh.
                    if (ADataLen > 0)
                    {
                        ParseCapAhWh(AData, AData.Length, ref ASlice);
                        ASlice.EnabledCapAhV2 = true;
                    }
                }
                finally
                {
                    UnlockPort();
                }
            }

            // Modes not listed here get no result object, and ZHRetOCP stays null.
            switch (ASlice.ModeFunc)
            {
                case TDevModeFunc.ESR:
                    GetZHRetESR(ref ASlice);
                    break;
                case TDevModeFunc.OCP:
                    GetZHRetOCP(ref ASlice);
                    break;
                case TDevModeFunc.OPP:
                    GetZHRetOPP(ref ASlice);
                    break;
                case TDevModeFunc.SEQ:
                    GetZHRetSEQ(ref ASlice);
                    break;
                case TDevModeFunc.MPPT:
                    GetZHRetMPPT(ref ASlice);
                    break;
                case TDevModeFunc.Sweep:
                    GetZHRetSweep(ref ASlice);
                    break;
                case TDevModeFunc.Discharge:
                    GetZHRetDischarge(ref ASlice);
                    break;
                case TDevModeFunc.CCDWAVE:
                    GetZHRetCCDWave(ref ASlice);
                    break;
            }
            FenveDor.TMyWMTransferDataHelper.PostMessageObject(ASlice);
        }

        /// <summary>
        /// Reads a block of ten 4-byte fields. At offset 0 is the state word, then V at 4, A at 8,
        /// P at 12, R at 16, capacity at 20, on-time as an unsigned value at 24, T at 28, the event
        /// word at 32 and the mode code at 36. Each parse passes -99 as its fallback argument.
        /// </summary>
        public void GetCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            int APos = 0;
            int ifOthers = NTXConvData.ParseInt(ref AData, APos, -99);
            APos += 4;

            // OR-ed into States, so flags already on the slice are kept. A fresh slice starts with
            // none.
            ASlice.States |= _GetN6900States(ifOthers);
            ASlice.IsON = _GetIsON(ifOthers);

            double AFieldValue;
            AFieldValue = NTXConvData.ParseFloat(ref AData, APos, -99);
            APos += 4;
            ASlice.VValue = AFieldValue;

            AFieldValue = NTXConvData.ParseFloat(ref AData, APos, -99);
            APos += 4;
            ASlice.AValue = AFieldValue;
            AFieldValue = NTXConvData.ParseFloat(ref AData, APos, -99);
            APos += 4;
            ASlice.PValue = AFieldValue;
            AFieldValue = NTXConvData.ParseFloat(ref AData, APos, -99);
            APos += 4;
            ASlice.RValue = AFieldValue;
            //容量
            AFieldValue = NTXConvData.ParseFloat(ref AData, APos, -99f);
            APos += 4;
            // A NaN capacity is stored as -88, which keeps it apart from the -99 fallback.
            if (double.IsNaN(AFieldValue))
            {
                AFieldValue = -88;
            }
            ASlice.QValue = AFieldValue;
            //放电时间
            ASlice.OnTime = NTXConvData.ParseUINT(ref AData, APos, 0U);
            APos += 4;

            AFieldValue = NTXConvData.ParseFloat(ref AData, APos, -99f);
            APos += 4;
            if (double.IsNaN(AFieldValue))
            {
                AFieldValue = -88;
            }
            ASlice.TValue = AFieldValue;

            ifOthers = NTXConvData.ParseInt(ref AData, APos, -99);
            ASlice.States |= _GetN6900Event(ifOthers);
            APos += 4;
            ifOthers = NTXConvData.ParseInt(ref AData, APos, -99);
            ASlice.ModeFunc = NAPIConst.IntToDevFunc(ifOthers);
            APos += 4;
        }

        /// <summary>
        /// Ah is at offset 0 and Wh at 4. Each is rounded with the slice's Ahxsw and Whxsw, which
        /// the slice constructor set.
        /// </summary>
        public void ParseCapAhWh(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            int APos = 0;
            double AFieldValue = NTXConvData.ParseFloat(ref AData, APos, -99f);
            APos += 4;
            ASlice.CapAhV2 = Math.Round(AFieldValue, ASlice.Ahxsw);

            AFieldValue = NTXConvData.ParseFloat(ref AData, APos, -99f);
            ASlice.CapWhV2 = Math.Round(AFieldValue, ASlice.Whxsw);
        }

        /// <summary>
        /// Besides logging, this latches FIsTXError, so all later reads and writes on this channel
        /// return early until ClearTXError.
        /// </summary>
        private void _PutError(string AMsg)
        {
            TWXLogItem.PostMainLog(AMsg, "", TWXLogTypes.wltError, false);
            FIsTXError = true;
            TMyWMTransferDataHelper.PostMessageObject(new TWMErrorObj
            {
                DevID = DevID,
                ErrorFlag = THostErrorFlag.eofTXFaied
            });
        }

        /// <summary>
        /// 获取SEQ返回值
        /// </summary>
        private void GetZHRetSEQ(ref TRXTimeSlice ASlice)
        {
            // If reading the state register fails, the method returns before attaching a result,
            // and ZHRetOCP stays null. The finally block still calls UnlockPort.
            int AValue;
            TZHRetSlice ZHRetOCP = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(115, out AValue))
                {
                    return;
                }
                ZHRetOCP.State = AValue;
                ASlice.ZHRetOCP = ZHRetOCP;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 获取阻性设备OCP返回值
        /// </summary>
        private void GetZHRetESR(ref TRXTimeSlice ASlice)
        {
            int AValue;
            double AFloatValue;
            TZHRetSlice ZHRetOCP = new TZHRetSlice();
            LockPort();
            try
            {
                // The ESR, OCP and OPP readers share one pattern: a state register, then a float
                // register shown with 2 decimals. Only the state read decides whether a result is
                // attached.
                if (!NTXPort.ReadInteger(83, out AValue))
                {
                    return;
                }
                ZHRetOCP.State = AValue;
                NTXPort.ReadFloat(84, out AFloatValue);
                ZHRetOCP.Value1 = AFloatValue;
                ZHRetOCP.Xsw1 = 2;
                ASlice.ZHRetOCP = ZHRetOCP;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 获取阻性设备OCP返回值
        /// </summary>
        private void GetZHRetOCP(ref TRXTimeSlice ASlice)
        {
            int AValue;
            double AFloatValue;
            TZHRetSlice ZHRetOCP = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(126, out AValue))
                {
                    return;
                }
                ZHRetOCP.State = AValue;
                NTXPort.ReadFloat(127, out AFloatValue);
                ZHRetOCP.Value1 = AFloatValue;
                ZHRetOCP.Xsw1 = 2;
                ASlice.ZHRetOCP = ZHRetOCP;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 获取阻性设备OPP返回值
        /// </summary>
        private void GetZHRetOPP(ref TRXTimeSlice ASlice)
        {
            int AValue;
            double AFloatValue;
            TZHRetSlice ZHRetOCP = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(335, out AValue))
                {
                    return;
                }
                ZHRetOCP.State = AValue;
                NTXPort.ReadFloat(336, out AFloatValue);
                ZHRetOCP.Value1 = AFloatValue;
                ZHRetOCP.Xsw1 = 2;
                ASlice.ZHRetOCP = ZHRetOCP;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 获取MPPT返回值
        /// </summary>
        private void GetZHRetMPPT(ref TRXTimeSlice ASlice)
        {
            int AValue;
            double AFloatValue;
            TZHRetSlice ZHRetOCP = new TZHRetSlice();
            LockPort();
            try
            {
                // Both the state read and the mode read at 208 must succeed. If the mode read
                // fails, the state already read is dropped and no result is attached.
                if (!NTXPort.ReadInteger(202, out AValue))
                {
                    return;
                }
                ZHRetOCP.State = AValue;
                // In debug runs, an output that is on always reports state 1.
                if (G_DebugInfo.DebugTXRun && ASlice.IsON)
                {
                    ZHRetOCP.State = 1;
                }
                if (!NTXPort.ReadInteger(208, out AValue))
                {
                    return;
                }
                ZHRetOCP.Mode = AValue;
                NTXPort.ReadFloat(203, out AFloatValue);
                ZHRetOCP.Value1 = AFloatValue;
                ZHRetOCP.Xsw1 = 2;
                NTXPort.ReadFloat(204, out AFloatValue);
                ZHRetOCP.Value2 = AFloatValue;
                ZHRetOCP.Xsw2 = 2;
                NTXPort.ReadFloat(205, out AFloatValue);
                ZHRetOCP.Value3 = AFloatValue;
                ZHRetOCP.Xsw3 = 2;
                NTXPort.ReadFloat(206, out AFloatValue);
                ZHRetOCP.Value4 = AFloatValue;
                ZHRetOCP.Xsw4 = 2;
                NTXPort.ReadFloat(207, out AFloatValue);
                ZHRetOCP.Value5 = AFloatValue;
                ZHRetOCP.Xsw5 = 2;
                ASlice.ZHRetOCP = ZHRetOCP;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 获取Sweep返回值
        /// </summary>
        private void GetZHRetSweep(ref TRXTimeSlice ASlice)
        {
            int AValue;
            double AFloatValue;
            TZHRetSlice ZHRetOCP = new TZHRetSlice();
            LockPort();
            try
            {
                if (!NTXPort.ReadInteger(348, out AValue))
                {
                    return;
                }
                ZHRetOCP.State = AValue;
                // Unlike the other readers, a failed float read here also prevents the result from
                // being attached.
                if (!NTXPort.ReadFloat(346, out AFloatValue))
                {
                    return;
                }
                ZHRetOCP.Value1 = AFloatValue;
                ZHRetOCP.Xsw1 = 2;
                ASlice.ZHRetOCP = ZHRetOCP;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 获取CCDWAVE返回值
        /// </summary>
        private void GetZHRetCCDWave(ref TRXTimeSlice ASlice)
        {
            TZHRetSlice ZHRetOCP = new TZHRetSlice();
            LockPort();
            try
            {
                int AValue;
                if (!NTXPort.ReadInteger(309, out AValue))
                {
                    return;
                }
                ZHRetOCP.State = AValue;
                ASlice.ZHRetOCP = ZHRetOCP;
            }
            finally
            {
                UnlockPort();
            }
        }

        /// <summary>
        /// 获取Discharge返回值
        /// </summary>
        private void GetZHRetDischarge(ref TRXTimeSlice ASlice)
        {
            // Runs only on firmware 1.08 or later. It reads no state register and always attaches
            // a result with 3 decimals. A value whose read fails stays at 0.
            if (CheckProgVer108())
            {
                double AValue;
                TZHRetSlice ZHRetOCP = new TZHRetSlice();
                LockPort();
                try
                {
                    if (NTXPort.ReadFloat(400, out AValue))
                    {
                        ZHRetOCP.Value1 = AValue;
                    }
                    ZHRetOCP.Xsw1 = 3;
                    if (NTXPort.ReadFloat(401, out AValue))
                    {
                        ZHRetOCP.Value2 = AValue;
                    }
                    ZHRetOCP.Xsw2 = 3;
                    ASlice.ZHRetOCP = ZHRetOCP;
                }
                finally
                {
                    UnlockPort();
                }
            }
        }

        /// <summary>
        /// 获取(通道)状态
        /// </summary>
        private TDevChlStates _GetN6900States(int AZT)
        {
            // Flag 4 of the state word maps to Short and flag 8 to Sense. Flag 1 is the on state,
            // read by _GetIsON. For example, a word of 5 gives IsON true and Short.
            TDevChlStates tDevChlStates = TDevChlStates.None;
            if (TjcFuncWinEx.CmpFlag(AZT, 4))
            {
                tDevChlStates |= TDevChlStates.Short;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 8))
            {
                tDevChlStates |= TDevChlStates.Sense;
            }
            return tDevChlStates;
        }

        /// <summary>
        /// 获取(通道)是否打开
        /// </summary>
        private bool _GetIsON(int AZT)
        {
            return TjcFuncWinEx.CmpFlag(AZT, 1);
        }

        /// <summary>
        /// 获取(通道)状态
        /// </summary>
        private TDevChlStates _GetN6900Event(int AZT)
        {
            // Decodes the event word: 1 RV, 2 OP, 4 OC, 8 OV, 16 OCP, 32 OVP, 64 OPP, 128 OT. For
            // example, 0x24 gives OC and OVP.
            TDevChlStates tDevChlStates = TDevChlStates.None;
            if (TjcFuncWinEx.CmpFlag(AZT, 1))
            {
                tDevChlStates |= TDevChlStates.RV;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 2))
            {
                tDevChlStates |= TDevChlStates.OP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 8))
            {
                tDevChlStates |= TDevChlStates.OV;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 4))
            {
                tDevChlStates |= TDevChlStates.OC;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 16))
            {
                tDevChlStates |= TDevChlStates.OCP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 32))
            {
                tDevChlStates |= TDevChlStates.OVP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 64))
            {
                tDevChlStates |= TDevChlStates.OPP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, 128))
            {
                tDevChlStates |= TDevChlStates.OT;
            }

            return tDevChlStates;
        }

        /// <summary>
        /// The only way to resume polling and I/O after _PutError latched a communication failure.
        /// </summary>
        public void ClearTXError()
        {
            FIsTXError = false;
        }

        public bool IsTXError => FIsTXError;

        public void LockPort()
        {
        }

        public void UnlockPort()
        {
        }



        /// <summary>
        /// 写功能模式
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public bool PutModeFunc(TDevModeFunc AValue)
        {
            // Writes the mode code to register 13. In debug runs the mock object also takes the
            // mode, so ReadModeFunc and later polls report it.
            bool result = false;
            if (FIsTXError)
            {
                return result;
            }
            LockPort();
            try
            {
                result = NTXPort.WriteInteger(13, NAPIConst.DevFuncToInt(AValue));
                if (G_DebugInfo.DebugTXRun)
                {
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
        /// 读功能模式
        /// </summary>
        /// <returns></returns>
        public TDevModeFunc ReadModeFunc()
        {
            // Returns CC when an error is latched. In debug runs the register is still read, but
            // the mock mode is returned. The early return still runs UnlockPort through finally.
            TDevModeFunc result = TDevModeFunc.CC;
            if (FIsTXError)
            {
                return result;
            }
            LockPort();
            try
            {
                NTXPort.ReadInteger(13, out int AModeValue);
                if (G_DebugInfo.DebugTXRun)
                {
                    result = FMNObj.ModeFunc;
                    return result;
                }
                result = NAPIConst.IntToDevFunc(AModeValue);
            }
            finally
            {
                UnlockPort();
            }
            return result;
        }

        /// <summary>
        /// 写开启关闭
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public bool PutInput(int AValue)
        {
            // Register 14 switches the output. In the mock, any nonzero value means on.
            bool result = false;
            if (FIsTXError)
            {
                return result;
            }
            LockPort();
            try
            {
                result = NTXPort.WriteInteger(14, AValue);
                if (G_DebugInfo.DebugTXRun)
                {
                    FMNObj.IsON = AValue != 0;
                }
            }
            finally
            {
                UnlockPort();
            }
            return result;
        }

        /// <summary>
        /// 浮点数写
        /// </summary>
        /// <param name="ARegAddr">寄存器地址</param>
        /// <param name="AValue">浮点数</param>
        /// <param name="AErrStr">返回错误信息</param>
        /// <returns></returns>
        public bool WriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            AErrStr = "";
            bool result = false;
            if (FIsTXError)
            {
                return result;
            }
            // The mock is updated before the write and whether or not the write succeeds, so in
            // debug runs it follows the requested values.
            FMNObj.PutValue(ARegAddr, AValue);
            return NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
        }

        /// <summary>
        /// Does not call LockPort itself. WriteIntLock wraps it in LockPort and UnlockPort.
        /// </summary>
        public bool WriteInt(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr = "";
            bool result = false;
            if (FIsTXError)
            {
                return result;
            }
            return NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
        }

        public bool WriteInt(int ARegAddr, int AValue)
        {
            bool result = false;
            if (FIsTXError)
            {
                return result;
            }
            return NTXPort.WriteInteger(ARegAddr, AValue, out _);
        }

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
        /// When an error is latched, this returns false with AValue 0 and does not touch the port.
        /// </summary>
        public bool ReadFloat(int ARegAddr, out double AValue)
        {
            AValue = 0;
            bool result = false;
            if (FIsTXError)
            {
                return result;
            }
            return NTXPort.ReadFloat(ARegAddr, out AValue);
        }

        public bool ReadInt(int ARegAddr, out int AValue)
        {
            AValue = 0;
            bool result = false;
            if (FIsTXError)
            {
                return result;
            }
            return NTXPort.ReadInteger(ARegAddr, out AValue);
        }

        /// <summary>
        /// 设备ID
        /// </summary>
        public TDevID FDevID;

        public int FDevAddr;

        private THostChlMNData FMNObj;

        public THostPort FOwnerPort;

        private THostChlRange FRangeConfig;

        // N6900
        public bool FEnabled;

        private bool FIsTXError;

        private int FMasterID;

        private double FProgVer;
    }

    /// <summary>
    /// 硬件通道集合对象管理类
    /// </summary>
    internal class THostChlList : List<THostChl>
    {
        /// <summary>
        /// Linear search that returns the first channel whose DevID.Compare matches, or null when
        /// none does.
        /// </summary>
        public THostChl FindItem(TDevID AdevID)
        {
            THostChl result = null;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    result = this[i];
                    break;
                }
            }
            return result;
        }
    }
}
