/*
 * Talks to one instrument channel through its owner port's TNTXPort. On each polling pass,
 * ReadData captures a status block and GetCapData parses it into a TRXTimeSlice. The values are
 * then rounded to decimal places read from the port, a mode-specific result block may be added,
 * and the slice is posted to the UI message helper. A failed capture goes through _PutError, which
 * latches FIsTXError. ReadData and the guarded read and write methods then return without using
 * the port until ClearTXError resets the flag. In debug mode FMNObj mirrors writes and supplies
 * simulated readings, and firmware-version checks gate optional reads.
 */
using System;
using FenveDor;
using CPub;
using CSTX;
using N6900;
using N6900.APIInstrument;
using NSDK2020;

namespace N6900.Host
{
    /// <summary>
    /// 测试通道
    /// </summary>
    class THostChl
    {
        /// <summary>
        /// Simulation store: ReadData copies its values over the parsed readings when the port runs
        /// in debug mode. PutModeFunc, PutInput and WriteFloat update it.
        /// </summary>
        THostChlMNData         FMNObj;
        public int             DevAddr { get; set; }
        /// <summary>
        /// Gets a back reference to this channel in the constructor. Its GetMaxV/A/W/R results feed
        /// the decimal-place reads in ReadData.
        /// </summary>
        THostChlRange          FRangeConfig;
        public THostPort       FOwnerPort;
        public bool            FEnabled; //是否是使用的
        /// <summary>
        /// Set by _PutError and cleared only by ClearTXError. While it is true, ReadData and the
        /// guarded read/write methods return without touching the port.
        /// </summary>
        bool                   FIsTXError; //通讯是否异常
        int                    FMasterID; //为1或2则为从机
        public TDevID FDevID;
        public TDevID          DevID { get { return FDevID; } }
        public string DevLX { get; set; } //N6900，N7900
        double FProgVer;

        public THostChl()
        {
            FMNObj = new THostChlMNData();
            FRangeConfig = new THostChlRange();
            FRangeConfig.FChl = this;
            this.FEnabled = true;
        }

        public void Free()
        {
        }

        /// <summary>
        /// A channel counts as enabled only if FEnabled is set and FMasterID is zero;
        /// THostPort.OpenPort uses this to decide whether the port is needed. ReadData itself
        /// checks only FEnabled.
        /// </summary>
        public bool Enabled { get { return FEnabled && FMasterID == 0; } }
        public THostPort OwnerPort { get { return FOwnerPort; } }
        public THostChlRange RangeConfig { get { return FRangeConfig; } }
        public THostChlMNData MNObj { get { return FMNObj; } }
        public TNTXPort NTXPort { get { return FOwnerPort.NTXPort; } }
        public string PortName { get { return FOwnerPort.PortName; } }
        public double ProgVer { get { return this.FProgVer; } set { this.FProgVer = value; } }
        /// <summary>
        /// Returns true in debug mode whatever the version. Otherwise the 0.00001 tolerance absorbs
        /// floating-point error: with AVer 2.553, a stored 2.5529999 still passes because it
        /// exceeds 2.55299.
        /// </summary>
        public bool CheckProgVer(double AVer)
        {
            if ((G_DebugInfo.DebugTXRun))
            {
                return true;
            }
            return FProgVer > AVer - 0.00001;
        }

        public bool CheckLowProgVer()
        {
            return ProgVer > LowPropVer() - 0.00001;
        }
        //***********************************
        public  double LowPropVer()
        {
            // DevLX must be set before this runs, because a null value makes the Equals call
            // throw. Any type other than "N6900" gets 1.0, so CheckLowProgVer passes for any
            // version above 0.99999.
            if(this.DevLX.Equals("N6900"))
            {
                return 2.533;
            }
            else
                return 1.0;
        }
        public bool EnabledPZ_CPCR()
        {
            // Strict comparison with no tolerance, so version 2.548 itself returns false.
            return ProgVer > 2.548;
        }
        public void ReadDevInfo()
        {
            this.RangeConfig.ReadValueRange();
        }

        /// <summary>
        /// The raw capture runs in one locked section. Parsing, the decimal-place reads and the
        /// simulated overrides run in a second one. Rounding, off-state zeroing, the mode reads and
        /// posting come after that. Each pass that gets data posts one new slice.
        /// </summary>
        public void ReadData(DateTime AStartTime)
        {
            byte[] RetBuf;
            int RetCount;
            string ErrStr="";
            TRXTimeSlice ASlice;

            if(!FEnabled)
                return;
            if(FIsTXError)
                return;

            ErrStr="";
            LockPort();
            RetCount=0;
            try
            {
                RetCount =NTXPort.CapData(out RetBuf, out ErrStr);
            }
            finally
            {
                UnlockPort();
            }

            // Debug hook: a pending simulated failure is consumed once and sends this pass down
            // the error path, as if the port had returned nothing.
            if(G_DebugInfo.MNTXError)
            {
                RetCount=0;
                G_DebugInfo.MNTXError=false;
                ErrStr="(模拟)通讯失败";
            }

            // A zero or negative count means no data. _PutError then latches FIsTXError, so later
            // passes skip this channel until ClearTXError is called.
            if(RetCount<=0)
            {
                _PutError(this.DevID.GetCaption()+","+ErrStr);
                return;
            }
            ASlice =new TRXTimeSlice();
            ASlice.PutDevID(this.DevID);
            ASlice.SysTime=DateTime.Now;

            //****************************
            //2013-04-16
            LockPort();
            try{
                GetCapData(RetBuf,RetBuf.Length, ref ASlice);
                // In port debug mode, the parsed readings, output state and mode are replaced by
                // the simulated ones from FMNObj.
                if(NTXPort.DebugRun)
                {
                    ASlice.VValue=FMNObj.UValue;
                    ASlice.AValue=FMNObj.IValue;
                    ASlice.PValue=FMNObj.PValue;
                    ASlice.RValue=FMNObj.RValue;
                    ASlice.IsON=FMNObj.IsON;
                    ASlice.ModeFunc=FMNObj.ModeFunc;
                }

                // The port supplies a decimal-place count for each quantity from its range
                // maximum. The counts drive the rounding below and travel with the slice to
                // display and storage.
                ASlice.Vxsw = NTXPort.ReadVDWxswV2(RangeConfig.GetMaxV());
                ASlice.Axsw = NTXPort.ReadADWxswV2(RangeConfig.GetMaxA());
                ASlice.Pxsw = NTXPort.ReadPDWxswV2(RangeConfig.GetMaxW());
                ASlice.Rxsw =NTXPort.ReadRDWxswV2(RangeConfig.GetMaxR());
            }finally {
                UnlockPort();
            }
            //根据小数位数，调整
            ASlice.VValue=Math.Round(ASlice.VValue, ASlice.Vxsw);
            ASlice.AValue=Math.Round(ASlice.AValue, ASlice.Axsw);
            ASlice.PValue=Math.Round(ASlice.PValue, ASlice.Pxsw);
            // While the output is off, current and power are reported as zero. Voltage and
            // resistance keep their measured values.
            if(!ASlice.IsON)
            {
                ASlice.AValue=0.0;
                ASlice.PValue=0.0;
            }
            //****************************
            switch ( ASlice.ModeFunc )
            {
                case TDevModeFunc.SEQ:
                    GetZHRetSEQ(ref ASlice);
                    break;
                case TDevModeFunc.ESR:
                    GetZHRetESR(ref ASlice);
                    break;
                case TDevModeFunc.OCP:
                    GetZHRetOCP(ref ASlice);
                    break;
                case TDevModeFunc.MPPT:
                    GetZHRetMPPT(ref ASlice);
                    break;
                case TDevModeFunc.FJ:
                    GetZHRetFJ(ref ASlice);
                    break;
            }
            //post--WPF
            TMyWMTransferDataHelper.PostMessageObject(ASlice);
        }
        bool EnabledSEQLoopCount()
        { //测试是否开启SEQ工步数
            bool Result = false;
            // Unlike CheckProgVer, this compares without tolerance, so a version stored as
            // 2.5529999 returns false.
            if(this.FProgVer>=2.553)
            {
                Result = true;
            }
            return Result;
        }
        /// <summary>
        /// Each mode reader stores its result in ZHRetOCP, whatever the mode. If the first state
        /// read fails, the method returns from inside try, finally still unlocks, and the slice
        /// gets no result block.
        /// </summary>
        void GetZHRetSEQ(ref TRXTimeSlice ASlice)
        {
            int vTmpValue;
            TZHRetSlice ZHRetData = new TZHRetSlice();

            this.LockPort();
            try
            {
                if(!this.NTXPort.ReadInteger(115, out vTmpValue))
                    return;
                ZHRetData.State = vTmpValue;
                if(EnabledSEQLoopCount())
                {
                    // This read's success is not checked; its value is stored with zero decimal
                    // places.
                    this.NTXPort.ReadInteger(216, out vTmpValue);
                    ZHRetData.Value1 = vTmpValue;
                    ZHRetData.Xsw1 = 0;
                }
            }finally {
                this.UnlockPort();
            }

            ASlice.ZHRetOCP = ZHRetData;
        }

        void GetZHRetESR(ref TRXTimeSlice ASlice)
        {
            int vTmpValue;
            double tTmpData;
            TZHRetSlice ZHRetData = new TZHRetSlice();

            LockPort();
            try
            {
               // Same pattern as the SEQ reader: a failed state read leaves the slice without a
               // result, and the following float is kept with two decimal places.
               if(!NTXPort.ReadInteger(83, out vTmpValue))
                   return;
                ZHRetData.State = vTmpValue;
                NTXPort.ReadFloat(84, out tTmpData);
                ZHRetData.Value1 = tTmpData;
                ZHRetData.Xsw1 =2;
            }finally {
                UnlockPort();
            }
            ASlice.ZHRetOCP = ZHRetData;
        }

        void GetZHRetOCP(ref TRXTimeSlice ASlice)
        {
            int vTmpValue;
            double tTmpData;
            TZHRetSlice ZHRetData = new TZHRetSlice();

            LockPort();
            try
            {
               if(!NTXPort.ReadInteger(126, out vTmpValue))
                   return;
                ZHRetData.State = vTmpValue;
                NTXPort.ReadFloat(127, out tTmpData);
                ZHRetData.Value1 = tTmpData;
                ZHRetData.Xsw1 =2;
            }finally {
                UnlockPort();
            }
            ASlice.ZHRetOCP = ZHRetData;
        }

        void GetZHRetFJ(ref TRXTimeSlice ASlice)
        {
            double tTmpData;
            TZHRetSlice ZHRetData = new TZHRetSlice();

            LockPort();
            try
            {
                // This mode has no state read, so a result block is stored whenever this runs.
                // State and Mode stay at 0, and Value1 is given zero decimal places.
                NTXPort.ReadFloat(230, out tTmpData);
                ZHRetData.Value1 =tTmpData;

                ZHRetData.Xsw1 =0;
            }finally {
                UnlockPort();
            }
            ASlice.ZHRetOCP = ZHRetData;
        }
        void GetZHRetMPPT(ref TRXTimeSlice ASlice)
        {
            int vTmpValue;
            double tTmpData;
            TZHRetSlice ZHRetData = new TZHRetSlice();

            LockPort();
            try
            {
               // The state read and the mode read must both succeed; either failure returns before
               // anything is stored. In debug mode, State is forced to 1 while the output is on.
               if(!NTXPort.ReadInteger(202, out vTmpValue))
                   return;
                if(G_DebugInfo.DebugTXRun&&ASlice.IsON)
                {
                   vTmpValue = 1;
                }
                ZHRetData.State = vTmpValue;
                if(!NTXPort.ReadInteger(208, out vTmpValue))
                    return;
                ZHRetData.Mode = vTmpValue;
                // Five float registers fill Value1 to Value5 in order, each with two decimal
                // places.
                NTXPort.ReadFloat(203, out tTmpData);
                ZHRetData.Value1 = tTmpData;
                ZHRetData.Xsw1 =2;

                NTXPort.ReadFloat(204, out tTmpData);
                ZHRetData.Value2 = tTmpData;
                ZHRetData.Xsw2 =2;

                NTXPort.ReadFloat(205, out tTmpData);
                ZHRetData.Value3 = tTmpData;
                ZHRetData.Xsw3 =2;

                NTXPort.ReadFloat(206, out tTmpData);
                ZHRetData.Value4 = tTmpData;
                ZHRetData.Xsw4 =2;

                NTXPort.ReadFloat(207, out tTmpData);
                ZHRetData.Value5 = tTmpData;
                ZHRetData.Xsw5 =2;
            }finally {
                UnlockPort();
            }
            ASlice.ZHRetOCP = ZHRetData;
        }


        //***************************
        //2013-04-16
        public void GetCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            int j;
            int k;
            int Index;
            double tValue;

            // The block is read as ten 4-byte fields, 40 bytes in all. Offset 0 holds the status
            // word; V, A, P, R and Q floats follow at 4 to 20. OnTime is at 24, T at 28, the event
            // word at 32 and the mode at 36. ADataCount is not consulted.
            Index=0;
            j=NTXConvData.ParseInt(ref AData, Index, -99);
            Index=Index+4;
            // Status flags are OR'ed into States, so they combine with the event flags added at
            // offset 32 instead of replacing them.
            ASlice.States |= _GetN6900States(j);
            ASlice.IsON = _GetIsON(j);
            //---2
            tValue= NTXConvData.ParseFloat(ref AData, Index, -99);
            Index=Index+4;
            ASlice.VValue=tValue;

            tValue= NTXConvData.ParseFloat(ref AData, Index, -99);
            Index=Index+4;
            ASlice.AValue=tValue;

            tValue= NTXConvData.ParseFloat(ref AData, Index, -99);
            Index=Index+4;
            ASlice.PValue=tValue;

            tValue= NTXConvData.ParseFloat(ref AData, Index, -99);
            Index=Index+4;
            ASlice.RValue=tValue;

            //------6
            tValue= NTXConvData.ParseFloat(ref AData, Index, -99);
            Index=Index+4;
            // A NaN from the device is stored as -88, which differs from the -99 starting value; T
            // gets the same treatment below.
            if(Double.IsNaN(tValue))
                tValue=-88;
            ASlice.QValue=tValue;

            ASlice.OnTime= NTXConvData.ParseUINT(ref AData, Index, 0);
            Index=Index+4;

            tValue= NTXConvData.ParseFloat(ref AData, Index, -99);
            Index=Index+4;
            if(Double.IsNaN(tValue))
                tValue=-88;
            ASlice.TValue=tValue;
            //----11
            k=NTXConvData.ParseInt(ref AData, Index, -99);
            ASlice.States |= _GetN6900Event(k);
            Index=Index+4;
            //----12
            j=NTXConvData.ParseInt(ref AData, Index, -99);
            // This mode value selects the mode-specific reader in ReadData.
            ASlice.ModeFunc=NAPIConst.IntToDevFunc((int)(j));
            Index=Index+4;
        }

        /// <summary>
        /// Logs the message, latches FIsTXError so later reads and writes stop, and posts a
        /// TWMErrorObj flagged TXFaied so the UI can mark this device.
        /// </summary>
        void _PutError(string AMsg)
        {
            TWXLogItem.PostMainLog(AMsg, "", default(TWXLogTypes), false);
            this.FIsTXError = true;

            //post--WPF
            TWMErrorObj Obj = new TWMErrorObj();
            Obj.DevID = this.DevID;
            Obj.ErrorFlag = THostErrorFlag.TXFaied;
            TMyWMTransferDataHelper.PostMessageObject(Obj);

        }

        /// <summary>
        /// Maps status-word mask 4 to Short and mask 8 to Sense. Mask 1 is read separately by
        /// _GetIsON.
        /// </summary>
        TDevChlStates _GetN6900States(int AZT)
        {
            TDevChlStates tTmp = TDevChlStates.None;
            if(TjcFuncWinEx.CmpFlag(AZT, 4))
                tTmp |= TDevChlStates.Short;
            if(TjcFuncWinEx.CmpFlag(AZT, 8))
                tTmp |= TDevChlStates.Sense;

            return tTmp;
        }

        bool _GetIsON(int AZT)
        {
            return TjcFuncWinEx.CmpFlag(AZT, 1);
        }

        /// <summary>
        /// Maps each event mask to a state flag: 1 RV, 2 OP, 4 OC, 8 OV, 16 OCP, 32 OVP, 64 OPP,
        /// 128 OT. Several flags can be set together.
        /// </summary>
        TDevChlStates _GetN6900Event(int AZT)
        {
            TDevChlStates tTmp = TDevChlStates.None;

            if(TjcFuncWinEx.CmpFlag(AZT, 1))
                tTmp |= TDevChlStates.RV;
            if(TjcFuncWinEx.CmpFlag(AZT, 2))
                tTmp |= TDevChlStates.OP;
            if(TjcFuncWinEx.CmpFlag(AZT, 8))
                tTmp |= TDevChlStates.OV;
            if(TjcFuncWinEx.CmpFlag(AZT, 4))
                tTmp |= TDevChlStates.OC;
            if(TjcFuncWinEx.CmpFlag(AZT, 16))
                tTmp |= TDevChlStates.OCP;
            if(TjcFuncWinEx.CmpFlag(AZT, 32))
                tTmp |= TDevChlStates.OVP;
            if(TjcFuncWinEx.CmpFlag(AZT, 64))
                tTmp |= TDevChlStates.OPP;
            if(TjcFuncWinEx.CmpFlag(AZT, 128))
                tTmp |= TDevChlStates.OT;
            return tTmp;
        }

        public void ClearTXError()
        {
            this.FIsTXError = false;
        }
        public bool IsTXError { get { return FIsTXError; } }
        //***************************************************
        public void LockPort()
        {
        }
        /// <summary>
        /// LockPort and UnlockPort have empty bodies. Callers still pair them in try/finally blocks
        /// around port access.
        /// </summary>
        public void UnlockPort()
        {
        }

        /// <summary>
        /// 设置工作模式
        /// </summary>
        public bool PutModeFunc(TDevModeFunc AValue)
        {

            // Returns false without writing while a communication error is latched.
            bool Result = false;
            if(FIsTXError)
                return Result;
            LockPort();
            try{
                // ReadModeFunc reads back the same register 13.
                Result = NTXPort.WriteInteger(13, NAPIConst.DevFuncToInt(AValue));
                if(( G_DebugInfo.DebugTXRun ))
                {
                    FMNObj.ModeFunc = AValue;
                }
            }finally{
                UnlockPort();
            }

            return Result;
        }

        public TDevModeFunc ReadModeFunc()
        {
            // CC is returned while a communication error is latched. In debug mode the simulated
            // mode is returned, although the register is still read.
            TDevModeFunc Result = TDevModeFunc.CC;  //一定有默认的，测试工步的模式
            if(FIsTXError)
                return Result;
            LockPort();
            try
            {
                int vTmpInt;
                NTXPort.ReadInteger(13, out vTmpInt);

                if(( G_DebugInfo.DebugTXRun ))
                {
                    Result = FMNObj.ModeFunc;
                }else{
                    Result = NAPIConst.IntToDevFunc(vTmpInt);
                }
            }finally {
                UnlockPort();
            }
            return Result;
        }

        public bool PutInput(int AValue)
        {
            bool Result = false;
            if(FIsTXError)
                return Result;
            LockPort();
            try{
                 Result = NTXPort.WriteInteger(14, AValue);

                 // In debug mode, any nonzero AValue is mirrored as on in FMNObj, which ReadData
                 // then reports as IsON.
                 if(G_DebugInfo.DebugTXRun)
                 {
                     FMNObj.IsON =(AValue!=0);
                 }
            }finally{
                UnlockPort();
            }
            return Result;
        }

        public bool WriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            AErrStr="";
            bool Result=false;
            if(FIsTXError)
                return Result;
            // The value is mirrored into FMNObj before the port write, so the simulation holds it
            // even when the write fails.
            FMNObj.PutValue(ARegAddr, AValue);
            Result =NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            return Result;
        }

        public bool WriteInt(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr="";
            bool Result=false;
            if(FIsTXError)
                return Result;
            Result =NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
            return Result;
        }

        public bool WriteInt(int ARegAddr, int AValue)
        {
            bool Result=false;
            if(FIsTXError)
                return Result;
            string tTmpStr;
            Result =NTXPort.WriteInteger(ARegAddr, AValue, out tTmpStr);
            return Result;
        }

        /// <summary>
        /// Goes to the port directly. Unlike WriteFloat, it writes even while FIsTXError is set and
        /// does not update FMNObj.
        /// </summary>
        public bool WriteFloatLock(int ARegAddr, double AValue, out string AErrStr)
        {
            bool Result=false;
            LockPort();
            try{
                Result =NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            }finally{
                UnlockPort();
            }
            return Result;
        }

        /// <summary>
        /// Delegates to WriteInt, so the latched-error guard still applies inside the lock.
        /// </summary>
        public bool WriteIntLock(int ARegAddr, int AValue)
        {
            bool Result=false;
            LockPort();
            try
            {
                Result=WriteInt(ARegAddr, AValue);
            }finally{
                UnlockPort();
            }
            return Result;
        }


        public bool WriteIntLock(int ARegAddr, int AValue, out string AErrStr)
        {
            bool Result=false;
            LockPort();
            try
            {
                Result=WriteInt(ARegAddr, AValue, out AErrStr);
            }finally{
                UnlockPort();
            }
            return Result;
        }

        public bool ReadFloat(int ARegAddr, out double AValue)
        {
            AValue=0;
            bool Result=false;
            if(FIsTXError)
                return Result;
           Result=NTXPort.ReadFloat(ARegAddr, out AValue);
           return Result;
        }
        public bool ReadInt(int ARegAddr, out int AValue)
        {
            AValue=0;
            bool Result=false;
            if(FIsTXError)
                return Result;
           Result=NTXPort.ReadInteger(ARegAddr, out AValue);
           return Result;
        }

        public bool ReadFloatLock(int ARegAddr, out double AValue)
        {
            bool Result=false;
            LockPort();
            try
            {
                Result=ReadFloat(ARegAddr, out AValue);
            }finally{
                UnlockPort();
            }
            return Result;
        }

        /// <summary>
        /// Reads the port directly with no latched-error check. ReadFloatLock, by contrast, goes
        /// through ReadFloat and does check.
        /// </summary>
        public bool ReadIntegerLock(int ARegAddr, out int AValue)
        {
            bool Result=false;
            LockPort();
            try
            {
                Result = NTXPort.ReadInteger(ARegAddr, out AValue);
            }finally{
                UnlockPort();
            }
            return Result;
        }
    }
}
