/*
 * Polls one instrument channel over a shared communication port and turns each reply into a
 * TRXTimeSlice posted to the main message queue. ReadData is called by the port's polling thread:
 * it captures a raw block, parses it in GetCapData, adds the mode-specific results from the
 * GetZHRet* readers and posts the slice. A failed capture goes through _PutError, which sets
 * FIsTXError, so later reads and most writes return early until ClearTXError is called. Port
 * access is bracketed by LockPort and UnlockPort, keyed by FSysID, so channels sharing one port do
 * not interleave. In debug runs, values sent through PutModeFunc, PutInput and WriteFloat are kept
 * in FMNObj and replayed into the slice.
 */
namespace N8350.Host
{
    using CPub;
    using CSTX;
    using N8350.APIInstrument;
    using FenveDor;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 仪器中的通道，一个端口可以由多个通道。
    /// 这个类包括初始，启动，停止的操作与状态控制。
    /// 也包含数据更新的控制。
    /// </summary>
    class THostChl
    {
        /// <summary>
        /// Mirror of values last written to the instrument; ReadData copies its mode and its
        /// voltage, current, power and ON fields into the slice when the port is in debug run, so
        /// the display shows what was commanded.
        /// </summary>
        THostChlMNData FMNObj;
        public TDevID FDevID;
        /// <summary>
        /// Passed to the port's LockOP as the owner key for every locked operation of this channel.
        /// </summary>
        public int FSysID;
        public int FDevAddr;

        public THostPort FOwnerPort;
        public bool FEnabled;
        /// <summary>
        /// Set by _PutError after a failed capture. While it is true, ReadData, PutModeFunc,
        /// PutInput and the unlocked read and write helpers return without touching the port; only
        /// ClearTXError resets it.
        /// </summary>
        bool FIsTXError;

        public TRangeFloatValue FVRange;  //Value:通道净电压额定值,以及挡位片量程选择范围
        public TRangeFloatValue FIRange;  //Value:通道净电流额定值,以及挡位片量程选择范围
        public TRangeFloatValue FPRange;  //Value:通道净功率额定值,以及挡位片量程选择范围
        public TRangeFloatValue FRRange;  //Value:通道净电阻额定值,以及挡位片量程选择范围

        public double FProgVer;//仪器应用程序版本
        public THostChl()
        {
            // FMNObj must exist before any write or read, since WriteFloat and the debug branches
            // use it directly.
            FMNObj = new THostChlMNData();
            // Channels start enabled; ReadData polls only while FEnabled is true, and
            // THostPort.OpenPort opens nothing when no channel of the port is enabled.
            FEnabled = true;
        }
        public void Free()
        {


        }

        //所属仪器类型索引ID
        public TDevID DevID
        {
            get { return FDevID; }
        }

        //使能启动, 通道是否启用

        public bool Enabled
        {
            get { return FEnabled; }
        }

        //实际通道串口的占用
        public THostPort OwnerPort
        {
            get { return FOwnerPort; }
        }

        public TNTXPort NTXPort
        {
            // Goes through FOwnerPort, so this and every port operation need the owner port
            // assigned first.
            get { return FOwnerPort.Port; }
        }

        /// <summary>
        /// 串口端口的名称：COMn/IP
        /// </summary>
        public string PortName
        {
            get
            {
                return FOwnerPort.PortName;
            }
        }

        /**性能控制属性**/
        public double ProgVer
        {
            get { return FProgVer; }
        }
        //周期上送数据
        public void ReadData(DateTime AStartTime)
        {
            //仪器不启用
            if (!FEnabled) { return; }
            //通讯错误已经报告
            if (FIsTXError) { return; }

            // One polling cycle for this channel: capture, failure check, parse, round,
            // mode-specific reads, post.
            string AErrStr = "";
            int ACount = 0;


            // The capture has its own lock, released before the failure check, so _PutError and
            // message posting run outside it.
            LockPort();
            byte[] ADataArr;
            try
            {
                // CapData fills ADataArr; a returned count of zero or less is treated as a
                // communication failure below.
                ACount = NTXPort.CapData(out ADataArr, out AErrStr);


            }
            finally
            {
                UnlockPort();
            }

            //Debug 模式数据透明传输需要强制0通讯中断
            if (G_DebugInfo.MNTXError)
            {
                // A simulated failure lasts one cycle: the count is forced to 0 and the switch
                // clears itself.
                ACount = 0;
                G_DebugInfo.MNTXError = false;

                AErrStr = "(模拟)通讯失败";
            }

            if (ACount <= 0)
            {

                // After this, FIsTXError is set, so the polling thread skips this channel from the
                // next cycle on.
                _PutError(DevID.GetCaption() + "," + AErrStr);
                return;
            }
            // A fresh slice per cycle; its constructor preloads voltage, current, power and
            // temperature with -99, so any of these not filled below keeps that marker.
            TRXTimeSlice ASlice = new TRXTimeSlice();
            ASlice.PutDevID(DevID);


            ASlice.SysTime = DateTime.Now;
            // Second lock covers the decimal counts, the mode register and the parse of the
            // captured buffer.
            LockPort();
            try
            {
                // Decimal-place counts used to round the readings after the lock is released.
                ASlice.Vxsw = NTXPort.ReadVDWxsw();
                ASlice.Axsw = NTXPort.ReadADWxsw();
                ASlice.Pxsw = NTXPort.ReadPDWxsw();

                ASlice.Rxsw = NTXPort.ReadRDWxsw();

                int vint;
                // Register 3 holds the mode function; PutModeFunc writes the same register, and
                // IntToDevFunc converts the integer back to a TDevModeFunc.
                NTXPort.ReadInteger(3, out vint);
                ASlice.ModeFunc = NAPIConst.IntToDevFunc(vint);

                if (NTXPort.DebugRun)
                {
                    ASlice.ModeFunc = FMNObj.ModeFunc;
                }

                // GetCapData reads fixed offsets up to byte 44, so the captured buffer must be at
                // least that long.
                GetCapData(ADataArr, ADataArr.Length, ref ASlice);

                // In debug runs the parsed readings are replaced by the values last written
                // through WriteFloat and PutInput.
                if (NTXPort.DebugRun)
                {
                    ASlice.VValue = FMNObj.UValue;
                    ASlice.AValue = FMNObj.IValue;
                    ASlice.PValue = FMNObj.PValue;
                    ASlice.IsON = FMNObj.IsON;
                }


            }
            finally
            {

                UnlockPort();
            }
            // Math.Round throws ArgumentOutOfRangeException for a digit count outside 0..15, so
            // the decimal counts read above must stay in that range. Example: 12.3456 with Vxsw 2
            // gives 12.35.
            ASlice.VValue = Math.Round(ASlice.VValue, ASlice.Vxsw);
            ASlice.AValue = Math.Round(ASlice.AValue, ASlice.Axsw);
            ASlice.PValue = Math.Round(ASlice.PValue, ASlice.Pxsw);

            // With the input off, current and power are forced to 0 whatever the instrument
            // returned, while voltage is kept.
            if (!ASlice.IsON)
            {
                ASlice.AValue = 0.0D;
                ASlice.PValue = 0.0D;
            }

            //ZH板卡数据与功能处理(必须在ON状态修改前,以防止ON时的状态对比)
            switch (ASlice.ModeFunc)
            {
                case TDevModeFunc.SEQ:
                    GetZHRetSEQ(ref ASlice);
                    break;
                case TDevModeFunc.OCP:
                    GetZHRetOCP(ref ASlice);
                    break;
                case TDevModeFunc.OVP:
                    GetZHRetOVP(ref ASlice);
                    break;
                case TDevModeFunc.OPP:
                    GetZHRetOPP(ref ASlice);
                    break;
                case TDevModeFunc.LoadEffect:
                    GetZHRetLE(ref ASlice);

                    break;
                case TDevModeFunc.DynScan:
                    GetZHRetDynS(ref ASlice);
                    break;
                case TDevModeFunc.TimeTest:
                    GetZHRetTimeMeasure(ref ASlice);
                    break;
                case TDevModeFunc.Discharge:
                    GetZHRetDischarge(ref ASlice);
                    break;
                default:
                    break;
            }

            // The slice is handed to the main message queue; this method keeps no reference to it.
            TMyWMTransferDataHelper.PostMessageObject(ASlice);

        }

        /// <summary>
        /// 发送错误报告， 错误信息+通讯中断标记
        /// </summary>
        void _PutError(string AMsg)
        {
            // Logs the message, then marks the channel as failed and posts a TWMErrorObj with
            // eofStop for this device, so the receiver learns that polling of this channel has
            // stopped.
            TWXLogItem.PostMainLog(AMsg);

            //也发送WMTransferData消息给主消息队列，报告通讯中断
            FIsTXError = true;

            TMyWMTransferDataHelper.PostMessageObject(new TWMErrorObj()
            {
                DevID = DevID,
                ErrorFlag = THostErrorFlag.eofStop
            });
        }

        //放电功能数据的读取
        void GetZHRetDischarge(ref TRXTimeSlice ASlice)
        {
            // Discharge mode reads one float from register 0xA8 into DischargeAH; the read's
            // return value is not checked.
            double f64v;
            LockPort();
            try
            {
                NTXPort.ReadFloat(0xA8, out f64v);
                ASlice.DischargeAH = f64v;

            }
            finally
            {
                UnlockPort();
            }

        }

        //OCP功能数据的读取
        void GetZHRetOCP(ref TRXTimeSlice ASlice)
        {
            // OCP mode reads a state integer and five floats into a TZHRetSlice. Any failed read
            // returns early; the finally block still unlocks and ASlice.ZHRetOCP is left unset, so
            // a partial result is never attached.
            int I32v;
            double f64v;

            TZHRetSlice AZHRet = new TZHRetSlice();


            LockPort();
            try
            {

                //状态
                if (!NTXPort.ReadInteger(0x033E, out I32v)) { return; }

                //debug 模式下，主动设为测试中
                if (G_DebugInfo.DebugTXRun && ASlice.IsON)
                {
                    // IsON comes from the parsed slice, so this relies on GetCapData having run
                    // first, which ReadData's order guarantees.
                    I32v = 2;
                }

                AZHRet.State = I32v;

                //值1
                if (!NTXPort.ReadFloat(0x0339, out f64v)) { return; }
                AZHRet.Value1 = f64v;

                //值2
                if (!NTXPort.ReadFloat(0x033A, out f64v)) { return; }
                AZHRet.Value2 = f64v;
                //值3
                if (!NTXPort.ReadFloat(0x033B, out f64v)) { return; }
                AZHRet.Value3 = f64v;

                //值4
                if (!NTXPort.ReadFloat(0x033C, out f64v)) { return; }
                AZHRet.Value4 = f64v;

                //值5
                if (!NTXPort.ReadFloat(0x033D, out f64v)) { return; }
                AZHRet.Value5 = f64v;
                //向主进程报告数据
                ASlice.ZHRetOCP = AZHRet;

            }
            finally
            {
                UnlockPort();
            }

        }
        /// <summary>
        /// Same layout and early-return rule as GetZHRetOCP on the OPP register block; the result
        /// also goes into ZHRetOCP, the single extended-result slot the slice carries.
        /// </summary>
        void GetZHRetOPP(ref TRXTimeSlice ASlice)
        {
            int I32v;
            double f64v;

            TZHRetSlice AZHRet = new TZHRetSlice();


            LockPort();
            try
            {

                //状态
                if (!NTXPort.ReadInteger(0x0366, out I32v)) { return; }

                //debug 模式下，主动设为测试中
                if (G_DebugInfo.DebugTXRun && ASlice.IsON)
                {
                    I32v = 2;
                }

                AZHRet.State = I32v;

                //值1
                if (!NTXPort.ReadFloat(0x0361, out f64v)) { return; }
                AZHRet.Value1 = f64v;

                //值2
                if (!NTXPort.ReadFloat(0x0362, out f64v)) { return; }
                AZHRet.Value2 = f64v;
                //值3
                if (!NTXPort.ReadFloat(0x0363, out f64v)) { return; }
                AZHRet.Value3 = f64v;

                //值4
                if (!NTXPort.ReadFloat(0x0364, out f64v)) { return; }
                AZHRet.Value4 = f64v;

                //值5
                if (!NTXPort.ReadFloat(0x0365, out f64v)) { return; }
                AZHRet.Value5 = f64v;
                //向主进程报告数据
                ASlice.ZHRetOCP = AZHRet;

            }
            finally
            {
                UnlockPort();
            }

        }
        /// <summary>
        /// SEQ mode copies one integer into SEQV3State; the read's return value is ignored and the
        /// other SEQ fields of the slice are not filled here.
        /// </summary>
        void GetZHRetSEQ(ref TRXTimeSlice ASlice)
        {
            int I32v;
            LockPort();
            try
            {

                NTXPort.ReadInteger(0x00FF, out I32v);
                ASlice.SEQV3State = I32v;
            }
            finally
            {
                UnlockPort();
            }
        }


        /// <summary>
        /// Load-effect mode reads a state and three floats; Value4 and Value5 stay 0.
        /// </summary>
        void GetZHRetLE(ref TRXTimeSlice ASlice)
        {
            int I32v;
            double f64v;

            TZHRetSlice AZHRet = new TZHRetSlice();


            LockPort();
            try
            {

                //状态
                if (!NTXPort.ReadInteger(907, out I32v)) { return; }


                AZHRet.State = I32v;

                //值1
                if (!NTXPort.ReadFloat(904, out f64v)) { return; }
                // The first value is multiplied by 100, e.g. a read of 0.025 is stored as 2.5.
                AZHRet.Value1 = f64v * 100.0;

                //值2
                if (!NTXPort.ReadFloat(905, out f64v)) { return; }
                AZHRet.Value2 = f64v;
                //值3
                if (!NTXPort.ReadFloat(906, out f64v)) { return; }
                AZHRet.Value3 = f64v;


                //向主进程报告数据
                ASlice.ZHRetOCP = AZHRet;

            }
            finally
            {
                UnlockPort();
            }

        }

        /// <summary>
        /// Dynamic scan reads a state and two floats; a failed read leaves ZHRetOCP unset.
        /// </summary>
        void GetZHRetDynS(ref TRXTimeSlice ASlice)
        {
            int I32v;
            double f64v;

            TZHRetSlice AZHRet = new TZHRetSlice();
            LockPort();
            try
            {

                //状态
                if (!NTXPort.ReadInteger(931, out I32v)) { return; }


                AZHRet.State = I32v;

                //值1
                if (!NTXPort.ReadFloat(929, out f64v)) { return; }
                AZHRet.Value1 = f64v;

                //值2
                if (!NTXPort.ReadFloat(930, out f64v)) { return; }
                AZHRet.Value2 = f64v;

                ASlice.ZHRetOCP = AZHRet;

            }
            finally
            {
                UnlockPort();
            }

        }

        /// <summary>
        /// Time test reads a state and one float; a failed read leaves ZHRetOCP unset.
        /// </summary>
        void GetZHRetTimeMeasure(ref TRXTimeSlice ASlice)
        {
            int I32v;
            double f64v;

            TZHRetSlice AZHRet = new TZHRetSlice();
            LockPort();
            try
            {

                //状态
                if (!NTXPort.ReadInteger(948, out I32v)) { return; }


                AZHRet.State = I32v;

                //值1
                if (!NTXPort.ReadFloat(949, out f64v)) { return; }
                AZHRet.Value1 = f64v;

                ASlice.ZHRetOCP = AZHRet;

            }
            finally
            {
                UnlockPort();
            }

        }

        /// <summary>
        /// OVP reads a state and two floats, with the same early-return rule as the other result
        /// readers.
        /// </summary>
        void GetZHRetOVP(ref TRXTimeSlice ASlice)
        {
            int I32v;
            double f64v;

            TZHRetSlice AZHRet = new TZHRetSlice();


            LockPort();
            try
            {

                //状态
                if (!NTXPort.ReadInteger(0x3C1, out I32v)) { return; }


                AZHRet.State = I32v;

                //值1
                if (!NTXPort.ReadFloat(962, out f64v)) { return; }
                AZHRet.Value1 = f64v;

                //值2
                if (!NTXPort.ReadFloat(963, out f64v)) { return; }
                AZHRet.Value2 = f64v;


                //向主进程报告数据
                ASlice.ZHRetOCP = AZHRet;

            }
            finally
            {
                UnlockPort();
            }

        }




        /// <summary>
        /// 处理实时当前数据抓拍:电压,电流,功率等
        /// 包括电压,电流等量程切换为表盘切换时的取样数据
        /// </summary>
        /// <param name="AData"></param>
        /// <param name="ADataCount"></param>
        /// <param name="ASlice"></param>
        public void GetCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            // All fields are 4 bytes wide at fixed offsets: 0 skipped, 4 work mode, 8 switch word,
            // 12 and 16 two status words, 20 voltage, 24 current, 28 resistance, 32 power, 36
            // temperature, 40 on-time; 44 bytes in all.
            int p = 0;
            //PC地址
            p += sizeof(int);
            //工作模式
            int I32 = TConvData.ParseInt(ref AData, p, true, -99);
            // ORed into WorkStates, so flags already in the slice are kept; a slice fresh from
            // ReadData starts at the enum's default.
            ASlice.WorkStates |= _GetWorkFunc(I32);
            p += sizeof(Int32);

            I32 = TConvData.ParseInt(ref AData, p, true, -99);
            _ReadXsw(I32, ref ASlice);
            p += sizeof(Int32);
            //通道状态
            I32 = TConvData.ParseInt(ref AData, p, true, -99);
            // Both status words map through the same bit table, so a flag set in either word
            // appears in DevStates.
            ASlice.DevStates |= _GetStates(I32);
            p += sizeof(Int32);
            I32 = TConvData.ParseInt(ref AData, p, true, -99);
            ASlice.DevStates |= _GetStates(I32);
            p += sizeof(Int32);
            //读取回数据
            //仪表数据:VAPT,范围设置,电压
            double f32 = TConvData.ParseFloat(ref AData, p, true, -99f);
            ASlice.VValue = f32;
            p += sizeof(Single);
            f32 = TConvData.ParseFloat(ref AData, p, true, -99f);
            ASlice.AValue = f32;
            p += sizeof(Single);
            f32 = TConvData.ParseFloat(ref AData, p, true, -99f);
            ASlice.RValue = f32;
            p += sizeof(Single);
            f32 = TConvData.ParseFloat(ref AData, p, true, -99f);
            // Power is stored as its absolute value, e.g. -12.5 becomes 12.5.
            ASlice.PValue = Math.Abs(f32);//需求:取绝对值
            p += sizeof(Single);
            f32 = TConvData.ParseFloat(ref AData, p, true, -99f);
            // Temperatures outside 0..100 become -99, the same marker the slice constructor uses
            // for values not read; e.g. 120.0 and -5.0 both become -99.
            if (f32 < 0.0f || f32 > 100.0f)
            {
                f32 = -99f;
            }
            ASlice.TValue = f32;
            p += sizeof(Single);
            //通道在线时间,秒
            I32 = TConvData.ParseInt(ref AData, p, true, -99);
            // The integer is stored into the double OnTime property.
            ASlice.OnTime = I32;
        }
        //获取通道当前功能(作为模组有效于否)
        TDevChlWorkFunc _GetWorkFunc(int AZT)
        {
            // Each of the values 1, 2, 4, 8 and 16 is tested on its own, so one word can yield
            // several functions at once, e.g. CC together with SENSE; other bits are ignored.
            TDevChlWorkFunc Result = TDevChlWorkFunc.None;
            if (AZT.CmpFlag(1)) { Result |= TDevChlWorkFunc.CC; }
            if (AZT.CmpFlag(2)) { Result |= TDevChlWorkFunc.CV; }
            if (AZT.CmpFlag(4)) { Result |= TDevChlWorkFunc.CP; }
            if (AZT.CmpFlag(8)) { Result |= TDevChlWorkFunc.CR; }
            if (AZT.CmpFlag(16)) { Result |= TDevChlWorkFunc.SENSE; }
            return Result;
        }
        //获取通道状态
        TDevChlStates _GetStates(int AZT)
        {
            // Nine independent flags from value 1 up to 256 are tested; higher bits are ignored.
            TDevChlStates Result = TDevChlStates.None;
            if (AZT.CmpFlag(1)) { Result |= TDevChlStates.OV; } //仪器报告:过压
            if (AZT.CmpFlag(2)) { Result |= TDevChlStates.OC; } //仪器报告:过流
            if (AZT.CmpFlag(4)) { Result |= TDevChlStates.OP; } //仪器报告:过功率
            if (AZT.CmpFlag(8)) { Result |= TDevChlStates.OT; } //仪器报告:过温

            if (AZT.CmpFlag(16)) { Result |= TDevChlStates.RV; }  //载入电压过低
            if (AZT.CmpFlag(32)) { Result |= TDevChlStates.RC; }  //载入电流过低

            if (AZT.CmpFlag(64)) { Result |= TDevChlStates.OVP; }  //OVP保护
            if (AZT.CmpFlag(128)) { Result |= TDevChlStates.OCP; }  //OCP保护
            if (AZT.CmpFlag(256)) { Result |= TDevChlStates.OPP; }  //OPP保护
            return Result;
        }
        void _ReadXsw(int AZT, ref TRXTimeSlice ASlice)
        {
            // Only bit 0 is used: a word of 3 gives ON, 2 gives OFF.
            ASlice.IsON = ((AZT & 0x01) == 0x01);
        }
        //清除通讯错误标
        public void ClearTXError()
        {
            // Re-enables polling and the guarded read and write helpers after a communication
            // error.
            FIsTXError = false;
        }
        //是否发生通讯错误状态
        public bool IsTXError
        {
            get { return FIsTXError; }
        }

        //通讯占控及取消
        /// <summary>
        /// 锁通讯端口:一次操作
        /// </summary>
        public void LockPort()
        {
            // Each locked helper pairs this with UnlockPort in a finally block; the lock belongs
            // to the shared TNTXPort, so all channels on that port contend for it.
            NTXPort.LockOP(FSysID);
        }

        /// <summary>
        /// 解锁通讯端口:一次操作
        /// </summary>
        public void UnlockPort()
        {
            NTXPort.UnlockOP();
        }

        //
        // 芯片操作
        //
        /// <summary>
        /// 选择新的工作模式
        /// </summary>
        public bool PutModeFunc(TDevModeFunc AValue)
        {
            // Writes the encoded mode to register 3, the register ReadData decodes; returns false
            // without touching the port when a communication error is flagged.
            bool Result = false;
            if (FIsTXError) { return Result; }
            LockPort();
            try
            {
                int I32v = NAPIConst.DevFuncToInt(AValue);
                Result = NTXPort.WriteInteger(3, I32v);
                if (G_DebugInfo.DebugTXRun)
                {
                    // Stored even when the write fails, so debug readback shows the requested
                    // mode.
                    FMNObj.ModeFunc = AValue;
                }
            }
            finally { UnlockPort(); }
            return Result;
        }

        /// <summary>
        /// 通道的输入总开控制
        /// </summary>
        public bool PutInput(int AValue)
        {
            bool Result = false;
            if (FIsTXError) { return Result; }
            LockPort();
            try
            {
                // Register 2 switches the input; any nonzero value counts as ON in the debug
                // mirror.
                Result = NTXPort.WriteInteger(2, AValue);
                if (G_DebugInfo.DebugTXRun)
                {
                    FMNObj.IsON = (AValue != 0);
                }
            }
            finally { UnlockPort(); }
            return Result;
        }

        /// <summary>
        /// 浮点芯片写数据
        /// 主要为兼容电源版本
        /// </summary>
        /// <param name="ARegAddr">写芯片几器地址</param>
        /// <param name="AValue">芯片寄存器值</param>
        /// <param name="AErrStr">通讯错误信息</param>
        /// <returns></returns>
        public bool WriteFloat(Int32 ARegAddr, double AValue, out string AErrStr)
        {
            // Does not lock, so the caller must hold the port lock; WriteFloatLock is the locked
            // form. When no error is flagged, registers 0x000B and 0x0015 are mirrored into FMNObj
            // as current and voltage before the write, even if the write then fails.
            AErrStr = "";
            bool Result = false;
            if (FIsTXError) { return Result; }
            //调试数据存盘
            if (ARegAddr == 0x000B)
            {
                FMNObj.IValue = AValue;
            }//电流值
            else if (ARegAddr == 0x0015)
            {
                FMNObj.UValue = AValue;
            }//电压值

            Result = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);

            return Result;
        }
        public bool WriteInteger(Int32 ARegAddr, Int32 AValue, out string AErrStr)
        {
            AErrStr = "";
            bool Result = false;
            if (FIsTXError) { return Result; }
            // Does not lock; WriteIntegerLock is the locked form.
            Result = NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);

            return Result;
        }
        //线程安全
        public bool WriteFloatLock(Int32 ARegAddr, double AValue, out string AErrStr)
        {
            // Writes straight to the port, without the FIsTXError check and FMNObj mirroring that
            // WriteFloat does.
            bool Result = false;
            LockPort();
            try
            {
                Result = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);

            }
            finally
            {
                UnlockPort();
            }
            return Result;
        }
        public bool WriteIntegerLock(Int32 ARegAddr, int AValue, out string AErrStr)
        {
            bool Result = false;
            LockPort();
            try
            {
                // Delegates to WriteInteger, so the error check applies here.
                Result = WriteInteger(ARegAddr, AValue, out AErrStr);
               
            }
            finally
            {
                UnlockPort();
            }
            return Result;
        }

        public bool ReadFloat(Int32 ARegAddr, out double AValue)
        {
            AValue = 0.0D;
            bool Result = false;
            if (FIsTXError) { return Result; }
            // With an error flagged, returns false and AValue stays 0.
            Result = NTXPort.ReadFloat(ARegAddr, out AValue);

            return Result;
        }

        public bool ReadInteger(Int32 ARegAddr, out int AValue)
        {
            AValue = 0;
            bool Result = false;
            if (FIsTXError) { return Result; }
            // With an error flagged, returns false and AValue stays 0.
            Result = NTXPort.ReadInteger(ARegAddr, out AValue);

            return Result;
        }

        public bool ReadFloatLock(Int32 ARegAddr, out double AValue)
        {
            bool Result = false;
            LockPort();
            try
            {

                // Delegates to ReadFloat, so the error check applies here.
                Result = ReadFloat(ARegAddr, out AValue);
            }
            finally
            {
                UnlockPort();
            }
            return Result;
        }

        public bool ReadIntegerLock(Int32 ARegAddr, out int AValue)
        {
            bool Result = false;
            LockPort();
            try
            {

                // Calls the port directly, so a flagged communication error does not stop this
                // read.
                Result = NTXPort.ReadInteger(ARegAddr, out AValue);
            }
            finally
            {
                UnlockPort();
            }
            return Result;
        }


    }

    class THostChlList : List<THostChl>
    {
        public THostChl FindItem(TDevID AdevID)
        {
            // Linear search returning the first channel whose DevID.Compare matches, or null when
            // none does; with duplicate IDs the later entries are never returned.
            THostChl Result = null;
            for (int i = 0; i < Count; i++)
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
