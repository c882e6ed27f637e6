/*
 * Wraps one device channel on a shared host port. It reads a sample, writes settings and reads
 * registers through the port's TNTXPort, taking the port lock around each exchange. ReadData
 * captures raw data under the lock, then decodes it into a TRXTimeSlice with per-value decimal
 * places, rounds it and posts it. A failed capture logs the error, sets FIsTXError and posts a
 * stop message. While FIsTXError is set, reads and writes return without touching the port until
 * ClearTXError resets it. FMNData keeps the last voltage, current and input settings so that debug
 * runs can report them instead of measured values.
 */
using System;
using FenveDor;
using N3918.APIInstrument;
using CPub;

namespace N3918.Host
{
    // 上位机通道类
    public class THostChl
    {
        /// <summary>
        /// Filled by WriteFloat (registers 4 and 6) and PutInput. ReadData copies these values into
        /// the slice when the port runs in debug mode.
        /// </summary>
        private THostChlMNData FMNData;
        public TDevID FDevID;       // 设备编号，用作调用DLL函数传递参数的
        // 内部运行属性
        public int FSysID;          // 设备系统编号
        public int FDevAddr;        // 通讯地址
        public THostPort FOwnerPort;// 上位机通道所属的端口 
        public bool FEnabled;       // 设备是否使用
        public bool FIsTXError;     // 是否通讯故障
        public TRangeFloatValue FVRange, FIRange, FPRange;

        public TDevID DevID { get => FDevID; }
        public bool Enabled { get => FEnabled; }
        public THostPort OwnerPort { get => FOwnerPort; }
        /// <summary>
        /// NTXPort and PortName read through FOwnerPort, so PutOnwerPort must have set it before
        /// any port access.
        /// </summary>
        public TNTXPort NTXPort { get => FOwnerPort.Port; }
        public string PortName { get => FOwnerPort.PortName; }

        public THostChl()
        {
            FMNData = new THostChlMNData();
            FEnabled = true;
        }

        public void Free()
        {

        }

        /// <summary>
        /// Each LockPort here is paired with UnlockPort in a finally block, so an exception during
        /// the exchange cannot leave the shared port locked.
        /// </summary>
        public void LockPort()
        {
            NTXPort.LockOP(FSysID);    // LockPort内部有同步锁
        }

        public void UnlockPort()
        {
            NTXPort.UnlockOP();
        }

        public void ReadData(DateTime AStartTime)
        {
            if (!FEnabled)
            {
                return;
            }
            if (FIsTXError)  // 通讯错误不再读取数据
            {
                return;
            }
            string fErrorStr = "";
            int fActiveNum = 0;
            LockPort();
            byte[] fByteArr;
            // The lock is held only for the capture. It is taken again separately for decoding
            // below.
            try
            {
                fActiveNum = NTXPort.CapData(out fByteArr, out fErrorStr);
                // 调试：模拟通讯失败
                if (G_DebugInfo.MNTXError)
                {
                    fActiveNum = 0;
                    // Resetting the flag means one setting simulates exactly one failed capture,
                    // which then stops this channel through _PutError.
                    G_DebugInfo.MNTXError = false;  // 只修改一次
                    fErrorStr = "(模拟)通讯失败";
                }
            }
            finally
            {
                UnlockPort();
            }

            TRXTimeSlice fTS;
            // A count of zero or less is treated as a failed capture and goes to the error branch.
            if (fActiveNum > 0)
            {
                fTS = new TRXTimeSlice(DevID);
                // Example: a sample taken 1.25 s after AStartTime gets Time 1250.
                TimeSpan fTimeSpan = DateTime.Now.Subtract(AStartTime);
                fTS.Time = fTimeSpan.TotalMilliseconds;   // 记录采集这笔数据的时间，相对于测试开始的时间，单位：毫秒
                fTS.SysTime = DateTime.Now;           // 记录本地系统时间

                LockPort();
                try
                {
                    fTS.Vxsw = NTXPort.ReadVDWxsw();   // 读取精度位数
                    fTS.Axsw = NTXPort.ReadADWxsw();   // 读取精度位数
                    fTS.Pxsw = NTXPort.ReadPDWxsw();   // 读取精度位数
                    // The digit counts are read first. GetCapData then fills the remaining values
                    // of the slice passed by ref.
                    NTXPort.GetCapData(fByteArr, fByteArr.Length, ref fTS);
                }
                finally
                {
                    UnlockPort();
                }

                // 采集数据修正调试，将采集数据替换为设置值
                if (NTXPort.DebugRun)
                {
                    // 这里遇到一个小问题，当前通路通过RS232通讯过到另一个通道获取采集值明显偏差大，可能是RS232通讯波特率较小导致的
                    // 因此，在调试情况下，将设置值直接作用于采集数据，可以排除通讯机制异常，同时也可以模拟量程选择操作
                    fTS.VValue = FMNData.FUValue;
                    fTS.AValue = FMNData.FIValue;
                    fTS.PValue = FMNData.GetPValue();
                    fTS.IsON = FMNData.FInput;
                }
                // 数值缺陷处理，修正精度
                // 数值缺陷处理，将直流切断状态下的残余电流、功率的数值清零
                fTS.VValue = Math.Round(fTS.VValue, fTS.Vxsw);
                fTS.AValue = Math.Round(fTS.AValue, fTS.Axsw);
                fTS.PValue = Math.Round(fTS.PValue, fTS.Pxsw);
                if (!fTS.IsON)
                {
                    fTS.AValue = 0;  // 双重保险，如果输出直流切断，就强制将电流、功率重新赋值
                    fTS.PValue = 0;
                }

                // The finished slice leaves this method only as a posted message; nothing is
                // returned.
                TMyWMTransferDataHelper.PostMessageObject(fTS);
            }
            else
            {
                // The device caption prefixes the port's error text in the logged message.
                _PutError(DevID.GetCaption() + "," + fErrorStr);
            }
        }

        /// <summary>
        /// Logs the message and sets FIsTXError, which makes later ReadData and register calls
        /// return early. It then posts a TWMErrorObj flagged eofStop for the receiver to act on.
        /// </summary>
        private void _PutError(string AMsg)
        {
            // 增加错误提示日志
            TWXLogItem.PostMainLog(AMsg);
            // 跳出测量主循环
            FIsTXError = true;
            TWMErrorObj fObj = new TWMErrorObj();
            fObj.DevID = DevID;
            fObj.ErrorFlag = THostErrorFlag.eofStop;
            TMyWMTransferDataHelper.PostMessageObject(fObj);
        }

        // 修改端口指针
        public void PutOnwerPort(THostPort AValue)
        {
            FOwnerPort = AValue;
        }

        /// <summary>
        /// Always takes the port lock itself, unlike the register helpers below, and returns false
        /// without writing while FIsTXError is set. In DebugTXRun any nonzero AValue records the
        /// input as on.
        /// </summary>
        public bool PutInput(int AValue)
        {
            bool fRet = false;
            if (FIsTXError)
            {
                return fRet;
            }
            LockPort();
            try
            {
                fRet = NTXPort.WriteInteger(TNTXPort.C_RegAddr_n_Onoff, AValue);
                // 调试时更改输入端子状态
                if (G_DebugInfo.DebugTXRun)
                {
                    FMNData.FInput = (AValue != 0);
                }
            }
            finally
            {
                UnlockPort();
            }
            return fRet;
        }

        public void ClearTXError()
        {
            FIsTXError = false;
        }

        public bool WriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            AErrStr = "";
            bool fRet = false;
            if (FIsTXError)
            {
                return fRet;
            }
            // Registers 4 and 6 are mirrored into FMNData before the write. Debug runs therefore
            // report these set values even when the write fails.
            if (ARegAddr == 4)
            {
                FMNData.FUValue = AValue;
            }
            if (ARegAddr == 6)
            {
                FMNData.FIValue = AValue;
            }
            // No port lock is taken here; a caller needing exclusive access wraps the call in
            // LockPort and UnlockPort.
            fRet = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            return fRet;
        }

        /// <summary>
        /// With ALock false no lock is taken; with true the write is bracketed by LockPort and
        /// UnlockPort. The finally block still unlocks after the return inside try. ReadFloat and
        /// ReadInteger follow the same pattern.
        /// </summary>
        public bool WriteInteger(int ARegAddr, int AValue, out string AErrStr, bool ALock = false)
        {
            AErrStr = "";
            bool fRet = false;
            if (FIsTXError)
            {
                return fRet;
            }
            if (ALock)
            {
                LockPort();
            }
            try
            {
                fRet = NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
                return fRet;
            }
            finally
            {
                if (ALock)
                {
                    UnlockPort();
                }
            }
        }

        public bool ReadFloat(int ARegAddr, out double AValue, bool ALock = false)
        {
            // The out value is set to 0 first, so a blocked call returns false together with a
            // defined value of 0.
            AValue = 0;
            bool fRet = false;
            if (FIsTXError)
            {
                return fRet;
            }
            if (ALock)
            {
                LockPort();
            }
            try
            {
                fRet = NTXPort.ReadFloat(ARegAddr, out AValue);
                return fRet;
            }
            finally
            {
                if (ALock)
                {
                    UnlockPort();
                }
            }
        }

        public bool ReadInteger(int ARegAddr, out int AValue, bool ALock = false)
        {
            AValue = 0;
            bool fRet = false;
            if (FIsTXError)
            {
                return fRet;
            }
            if (ALock)
            {
                LockPort();
            }
            try
            {
                fRet = NTXPort.ReadInteger(ARegAddr, out AValue);
                return fRet;
            }
            finally
            {
                if (ALock)
                {
                    UnlockPort();
                }
            }
        }

    }
}
