/*
 * Drives one measurement channel on a shared host port. ReadDevConfig reads the firmware version
 * and DevBB, which later gate features; ReadData, called from the port thread, captures, parses,
 * rounds and posts a TRXTimeSlice. The Put methods either write setpoints and output state
 * directly under the port lock, or queue commands that THostPort.DoCmd runs on its thread. A
 * failed capture latches FIsTXError, and reads, writes and polls then return early until
 * ClearTXError is called. The last good sample, kept in FCapData, decides whether PutSetVI may
 * change the current range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CPubBattery.Host;
using N8330.APIInstrument;
using CPubBattery.APIInstrument;
using CSTX;
using CPub;
using CPub.Host;
using FenveDor;
using System.Windows.Forms;
using CPubBattery.Config;
namespace N8330.Host
{
    //一个通道
    class THostChl : IHostChlZHRet
    {
        //寄存器地址
        public const int RCA_HOSTADDR = 3;
        /// <summary>
        /// Register numbers passed to the write helpers; WriteFloat also mirrors writes to
        /// C_RCA_VSet and C_RCA_ISet into MNObj.
        /// </summary>
        public const int C_RCA_ModeFunc = 6;
        public const int C_RCA_Input = 7;
        public const int C_RCA_VSet = 8;
        public const int C_RCA_ISet = 9;
        public const int C_RCA_DLRange = 44;
        //固件版本
        public const double C_ProgVerAvgInterval = 1.267;
        /// <summary>
        /// Minimum firmware for reading and writing the mode register; EnabledMFSweep and
        /// EnabledModeFunc both test against it.
        /// </summary>
        public const double C_ProgVerMFSweep = 1.274;
        //状态位
        public const int C_AFlagMask_IsON = 1;
        //量程
        public const int C_AOpRangeH = 0;
        /// <summary>
        /// Range opcodes. Index 2 (Auto) in _GetRangeStr maps to opcode 3, not 2.
        /// </summary>
        public const int C_AOpRangeL = 1;
        public const int C_AOpRangeA = 3;
        /// <summary>
        /// INI section names read by _GetRangeStr, with the range index (0, 1 or 2) as the key.
        /// </summary>
        public const string C_RangeLimit_Enabled = "ARangeEnabled";
        public const string C_RangeLimit_Max = "ARangeMax";
        //指令
        public const int C_AOP_ON = 1;
        public const int C_AOP_OFF = 2;
        /// <summary>
        /// Command codes queued by PutCmd and dispatched by THostPort._PutCmd; any other code is
        /// ignored there.
        /// </summary>
        public const int C_AOP_SetVI = 3;

        private THostChlMNData FMNObj;
        public THostPort FOwnerPort;
        /// <summary>
        /// Set by _PutError and cleared only by ClearTXError; while set, ReadData and the
        /// Read/Write helpers do nothing.
        /// </summary>
        private bool FIsTXError;
        private THostChlChkZHRet FChkZHRet;
        /// <summary>
        /// Stays null until the first successful ReadData; PutSetVI checks it for null before
        /// reading IsON.
        /// </summary>
        private TRXTimeSlice FCapData;

        /// <summary>
        /// FIRange.Max is the channel's maximum current, read by GetMaxA for the current-precision
        /// query and the range captions.
        /// </summary>
        public TRangeFloatValue FVRange;
        public TRangeFloatValue FIRange;

        public int FSysID { get; set; }
        //设置值
        public double SetV { get; set; }
        public double SetA { get; set; }
        public TDevID FDevID;
        //地址
        public int FDevAddr { get; set; }
        //是否启用
        public bool Enabled { get; set; }
        /// <summary>
        /// Copied into every captured slice as its voltage decimal places.
        /// </summary>
        public int Vxsw { get; set; }
        public THostChl()
        {
            FMNObj = new THostChlMNData();
            // The checker gets this channel through the IHostChlZHRet interface.
            FChkZHRet = new THostChlChkZHRet(this as IHostChlZHRet);
            this.Enabled = true;
        }
        public void Free()
        {

        }
        public double GetMaxA()
        {
            return this.FIRange.Max;
        }

        public TDevID DevID { get { return FDevID; } }
        //主机
        public TNTXPort NTXPort { get { return FOwnerPort.Port; } }
        //模拟对象
        public THostChlMNData MNObj
        {
            get
            {
                return this.FMNObj;
            }
        }
        //检查反接
        public THostChlChkZHRet ChkZHRet
        {
            get
            {
                return this.FChkZHRet;
            }
        }
        public string PortName { get { return FOwnerPort.PortName; } }
        //比例，如：131-2000时
        public int DevBB { get; set; }
        //是否支持双量程
        public bool DLRangeTwoEnabled
        {
            get
            {
                if (G_DebugInfo.DebugTXRun) return true;
                // DevBB comes from register 18 in ReadDevConfig, so this stays false until that
                // read has run, unless debug mode forces it on.
                return DevBB == 2 || DevBB == 3;
            }
        }
        public bool IsN8331
        {
            get
            {
                return this.DevBB == 1 || this.DevBB == 2;
            }
        }
        double FProgVer;
        //固件
        public double ProgVer
        {
            get
            {
                return this.FProgVer;
            }
        }
        //发现版本号
        public bool CheckProgVer(double AVer)
        {
            if (G_DebugInfo.DebugTXRun) return true;
            // The 0.00001 margin makes the test effectively "at least AVer": for AVer 1.267, a
            // read value of 1.267 passes because 1.267 > 1.26699.
            return this.ProgVer > (AVer - 0.00001);
        }
        //是否支持定义采集频率
        public bool EnabledMFSweep()
        {
            return CheckProgVer(C_ProgVerMFSweep);
        }
        public bool EnabledModeFunc()
        {
            return EnabledMFSweep();
        }
        public void ReadDevConfig()
        {
            // The version has to be read first, because CheckProgVer on the next line and the
            // mode-function gates depend on FProgVer.
            FProgVer = NTXPort.ReadFirmwareVER(RCA_HOSTADDR);
            if (CheckProgVer(C_ProgVerAvgInterval))
            {
                LockPort();
                try
                {
                    var avgtime = AfxAppConfig.RDAvgInterval;
                    // Only a positive setting is written; 0 or less leaves the device's own value
                    // on register 59.
                    if (avgtime > 0)
                    {
                        avgtime--;             //配置项配-1，如 实际为0.01,则配置为0，实际为0.1秒配置为1
                        string str;
                        this.WriteInt(59, avgtime, out str);
                    }
                }
                finally
                {
                    UnlockPort();
                }
            }
            LockPort();
            try
            {
                int lv;
                // If FIsTXError is already set, ReadInt leaves lv at 0, so DevBB becomes 0 and
                // both IsN8331 and DLRangeTwoEnabled read false outside debug mode.
                this.ReadInt(18, out lv);
                this.DevBB = lv;
            }
            finally
            {
                UnlockPort();
            }
        }
        public void PutCheckPDConfig()
        {
            // The checker is enabled only when IsBRIVALIOCode is set; when it is disabled, its
            // other settings keep their previous values.
            this.FChkZHRet.Enabled = G_AppGlobal.IsBRIVALIOCode;
            if (this.FChkZHRet != null)
            {
                if (this.FChkZHRet.Enabled)
                {//内部已经判断T/V/C
                    this.FChkZHRet.CheckedA = AfxAppConfig.CheckPDAEnabled;
                    this.FChkZHRet.AWaitTime.PutSecond(AfxAppConfig.CheckPDSleep);
                    // Only the current is checked here; voltage checking is always switched off.
                    this.FChkZHRet.CheckedV = false;
                    this.FChkZHRet.NGIsStopTest = AfxAppConfig.CheckStopFS == TCheckPZStopFS.Stop;
                    this.FChkZHRet.ClearFailCount();
                }
            }
        }
        //外部使用
        public void PutCheckPDConfig(double AMin, double AMax)
        {
            if (this.FChkZHRet != null)
            {
                this.FChkZHRet.AMax = AMax;
                this.FChkZHRet.AMin = AMin;
                FChkZHRet.ClearFailCount();
            }
        }
        public bool ChkRangeV(double AValue, ref string AErrStr)
        {
            string err;
            // On failure, AErrStr becomes the out-of-range text plus "min~max"; on success, the
            // caller's AErrStr is left unchanged.
            var ret = _ChkRange(AValue, FVRange.Min, FVRange.Max, out err);
            if (!ret)
            {
                AErrStr = CPub.LangV2.CommonRs.C_OutOfRange +"："+err;
            }
            return ret;
        }
        public bool ChkRangeA(double AValue, ref string AErrStr)
        {
            string err;
            var ret = _ChkRange(AValue, FIRange.Min, FIRange.Max, out err);
            if (!ret)
            {
                AErrStr = CPub.LangV2.CommonRs.C_OutOfRange +"："+err;
            }
            return ret;
        }
        public bool ChkRangeTime(double AValue, ref string AErrStr)
        {
            string err;
            // Accepts values from 0 to 60000 inclusive.
            var ret = _ChkRange(AValue, 0, 60 * 1000, out err);
            if (!ret)
            {
                AErrStr = CPub.LangV2.CommonRs.C_OutOfRange+"：" + err;
            }
            return ret;
        }
        private bool _ChkRange(double AValue, double AMin, double AMax, out string AErr)
        {
            AErr = "";
            // Both bounds are inclusive; NaN fails both comparisons, so it is reported as out of
            // range.
            var ret = (AValue >= AMin) && (AValue <= AMax);
            if (!ret)
            {
                AErr = string.Format("{0}~{1}",AMin,AMax);
            }
            return ret;
        }
        #region 采集

        //读取一个时间段的数据
        public void ReadData(DateTime AStartTime)
        {
            if (!Enabled) return;
            if (FIsTXError) return;
            string err = "";
            var ret = 0;
            //主机读取
            this.LockPort();

            byte[] bufs;
            try
            {
                // The capture runs under the port lock; a result of 0 or less counts as a failure,
                // and err holds the reason.
                ret = this.NTXPort.CapData(out bufs, out err);
            }
            finally
            {
                this.UnlockPort();
            }
            //模拟
            if (G_DebugInfo.MNTXError)
            {
                ret = 0;
                G_DebugInfo.MNTXError = false;
                err = "(模拟)通讯失败";
            }
            if (ret <= 0)
            {
                // Posts the offline message and latches the error, so nothing is parsed or posted
                // for this poll.
                this._PutError(DevID.GetCaption() + "," + err);
                return;
            }
            //解析各个值
            var slice = new TRXTimeSlice();
            slice.PutDevID(this.DevID);             //设备
            slice.SysTime = DateTime.Now;
            slice.ModeFunc = TDevModeFunc.mfOutputHold;
            this.LockPort();
            try
            {
                ParseCapData(bufs, bufs.Length, ref slice);
                //精度+开关
                slice.Vxsw = this.Vxsw;         //曾经，因V精度不收地址左右，没有修改电压倍率，以初始化设置为准
                int range;
                // The current precision depends on the maximum current and DevBB; the same call
                // returns the active range through its out parameter.
                slice.Axsw = this.NTXPort.ReadADWxswV2(this.GetMaxA(), this.DevBB, out range);
                slice.ARange = range;
                slice.Pxsw = this.NTXPort.ReadPDWxsw();     //反接指精度
            }
            finally
            {
                this.UnlockPort();
            }
            //获取工作的模式
            _GetModeFunc(ref slice);
            //模拟对象
            if (NTXPort.DebugRun)
            {
                // In simulation, the measured values are replaced by those that WriteFloat,
                // PutInput and PutModeFunc mirrored into MNObj.
                slice.VValue = MNObj.VValue;
                slice.AValue = MNObj.AValue;
                slice.PValue = MNObj.PValue;

                slice.IsON = MNObj.IsON;
            }
            // Rounding uses the slice's decimal places, e.g. VValue 12.34567 with Vxsw 3 gives
            // 12.346. Math.Round only accepts 0 to 15 digits, so the precision values must stay in
            // that range.
            slice.VValue = Math.Round(slice.VValue, slice.Vxsw);            //与VZKQ类似，传统方式
            slice.AValue = Math.Round(slice.AValue, slice.Axsw);        //与VZKQ类似，传统方式,
            slice.PValue = Math.Round(slice.PValue, slice.Pxsw);
            //无输出时恒零
            if ((G_DebugInfo.DebugTXRun) && (!slice.IsON))
            {
                // In debug mode, current and power are forced to zero while the output is off.
                slice.AValue = 0;
                slice.PValue = 0;
            }

            //检查反接驱动，内部已按通道处理
            if (this.ChkZHRet != null)
            {
                // The checker sees the rounded values, so its limits compare against what is
                // displayed.
                this.ChkZHRet.DoExecute(slice);
            }
            // FCapData keeps a copy of the last good sample; PutSetVI reads its IsON and skips the
            // range write before the first good poll.
            if (FCapData == null) FCapData = new TRXTimeSlice();
            this.FCapData.Assign(slice);
            //
            TMyWMTransferDataHelper.PostMessageObject(slice);
        }
        private void _PutError(string AMsg)
        {
            // Logs the message, latches FIsTXError and posts an offline notice for this device.
            TWXLogItem.PostMainLog(AMsg);
            this.FIsTXError = true;
            var msg = new TPubWMErrorObj()
            {
                DevID = this.DevID,
                ErrorFlag = TPubHostErrorFlag.offline
            };
            TMyWMTransferDataHelper.PostMessageObject(msg);
        }
        //解析采集值
        //v,i,p,adc,temp,door,put,mode,cvdc
        public void ParseCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            // Layout: a 4-byte status word, then a 4-byte voltage float and a 4-byte current
            // float. Power is computed rather than read, e.g. V 12 and A 500 give |12*500/1000| =
            // 6.
            int pos = 0;
            //状态
            var zt = TConvData.ParseInt(ref AData, pos, true, -99);
            pos += 4;
            //On
            ASlice.IsON = _IsON(zt);
            //电压
            double v = TConvData.ParseFloat(ref AData, pos, true, -99);
            ASlice.VValue = v;
            pos += 4;
            //电流
            v = TConvData.ParseFloat(ref AData, pos, true, -99);
            ASlice.AValue = v;
            pos += 4;
            //电压*电流/1000.0
            ASlice.PValue = Math.Abs(ASlice.VValue * ASlice.AValue / 1000);
            pos += 4;
        }
        private void _GetModeFunc(ref TRXTimeSlice ASlice)
        {
            // Below firmware C_ProgVerMFSweep, no register is read and the slice keeps its default
            // mode.
            if (!EnabledModeFunc()) return;
            this.LockPort();
            try
            {
                int mode;
                NTXPort.ReadInteger(C_RCA_ModeFunc, out mode);
                ASlice.ModeFunc = NAPIConst.IntToDevFunc(mode);
                //模拟
                if (NTXPort.DebugRun)
                {
                    ASlice.ModeFunc = this.MNObj.ModeFunc;
                }
            }
            finally
            {
                this.UnlockPort();
            }
        }
        private void _GetInput(ref TRXTimeSlice ASlice)
        {

        }
        private bool _IsON(int AZT)
        {
            // Output is on when bit 0 (mask 1) of the status word is set.
            return (TjcFuncWinEx.CmpFlag(AZT, C_AFlagMask_IsON));
        }
        public void LoadDLRangeTwo(TStringList ATextList, List<int> AOPList)
        { string caption; int op;
            this._GetRangeStr(0, out caption, out op);
            ATextList.Add(caption);
            AOPList.Add(op);
            this._GetRangeStr(1, out caption, out op);
            ATextList.Add(caption);
            AOPList.Add(op);
            this._GetRangeStr(2, out caption, out op);
            ATextList.Add(caption);
            AOPList.Add(op);
        }
        //ARange 0-H,1-L,2-Auto
        private void _GetRangeStr(int ARange,out string AText, out int AOP)
        {
            AText = "";
            AOP = 0;
            string str = "";
            switch (ARange)
            {
                case 0:
                    AOP = C_AOpRangeH;
                    str = "H";
                    break;
                case 1:
                    AOP = C_AOpRangeL;
                    str = "L";
                    break;
                case 2:
                    AOP = C_AOpRangeA;
                    str = "Auto";
                    break;
            }
            AText = str;
            // A limit suffix is added only when the channel has a positive maximum current; the
            // lower bound shown is always 0.
            if (this.GetMaxA() > 0)
            {
                string rstr;
                double min = 0, max = 0;
                // An INI entry for the range index overrides the default. Otherwise H shows
                // GetMaxA and L shows GetMaxA/1000 (e.g. 5 gives 0.005), and Auto gets no suffix
                // because its max stays 0.
                if (PublicSys.ReadIniInt(C_RangeLimit_Enabled, ARange.ToString(), 0) != 0)
                {
                    max = PublicSys.ReadIniDouble(C_RangeLimit_Max, ARange.ToString(), 0);
                }
                else
                {      //默认为极限
                    if (ARange == 0)
                    {
                        max = GetMaxA();
                    }
                    else if (ARange == 1)
                    {
                        max = GetMaxA()/1000;
                    }
                }
                if (max > 0)
                {
                    rstr = PubTypes.PutReplaceDWCaption("[MA]", "");
                    AText += string.Format("({0}~{1}{2})", min, max, rstr);
                }
            }
        }
        #endregion
        #region 控
        public void LockPort()
        {
            // Read/Write helpers such as WriteInt, ReadInt and WriteFloat do not lock by
            // themselves, so callers hold this lock around them. Each lock here is released in a
            // finally block.
            NTXPort.LockOP(this.FSysID);
        }
        public void UnlockPort()
        {
            NTXPort.UnlockOP();
        }
        public bool WriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            AErrStr = "";
            bool ret = false;
            if (FIsTXError) return ret;
            // The simulation copy is updated before the port write, whether or not that write
            // succeeds.
            if (ARegAddr == C_RCA_VSet)
            {
                FMNObj.VValue = AValue;
            }
            if (ARegAddr == C_RCA_ISet)
            {
                FMNObj.AValue = AValue;
            }
            ret = this.NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            return ret;
        }
        public bool WriteFloatLock(int ARegAddr, double AValue, out string AErrStr)
        {
            this.LockPort();
            try
            {
                return WriteFloat(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                this.UnlockPort();
            }
        }
        public bool WriteInt(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr = "";
            bool ret = false;
            if (FIsTXError) return ret;
            ret = this.NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
            return ret;
        }
        public bool WriteIntLock(int ARegAddr, int AValue, out string AErrStr)
        {
            this.LockPort();
            try
            {
                return WriteInt(ARegAddr, AValue, out AErrStr);
            }
            finally
            {
                this.UnlockPort();
            }
        } 
        public bool ReadFloat(int ARegAddr,out double AValue)
        {
            AValue = 0;
            bool ret = false;
            if (FIsTXError) return ret;
            ret = NTXPort.ReadFloat(ARegAddr, out AValue);
            return ret;
        }
        public bool ReadInt(int ARegAddr, out int AValue)
        {
            AValue = 0;
            bool ret = false;
            if (FIsTXError) return ret;
            ret = NTXPort.ReadInteger(ARegAddr, out AValue);
            return ret;
        }
        public bool PutModeFunc(TDevModeFunc AValue)
        {
            bool ret = false;
            if (FIsTXError) return ret;
            // Reports success without writing when the firmware has no mode register, so callers
            // do not treat old firmware as a failure.
            if (!EnabledModeFunc()) return true;
            this.LockPort();
            try
            {
                ret = NTXPort.WriteInteger(C_RCA_ModeFunc, NAPIConst.DevFuncToInt(AValue));
                if (G_DebugInfo.DebugTXRun)
                {
                    this.FMNObj.ModeFunc = AValue;
                }
            }
            finally
            {
                UnlockPort();
            }
            return ret;
        }
        public bool PutInput(int AValue)
        {
            bool ret = false;
            if (FIsTXError) return ret;
            // Switching on resets the checker's fail count; switching off leaves it as it is.
            if (AValue > 0)
            {
                this.ChkZHRet.ClearFailCount();
            }
            this.LockPort();
            try
            {
                ret= NTXPort.WriteInteger(C_RCA_Input, AValue);
                if (G_DebugInfo.DebugTXRun)
                {
                    this.FMNObj.IsON = AValue != 0;
                }
            }
            finally
            {
                this.UnlockPort();
            }
            return ret;
        }
        //清除通讯异常
        public void ClearTXError()
        {
            this.FIsTXError = false;//清除通讯异常
        }
        public bool PutSetVI(double ASetU,double ASetI, int ADLRange)
        {
            bool ret = false;
            this.LockPort();
            try
            {
                string err;
                // The range is changed only when the last sample shows the output off and ADLRange
                // is 0 or more. Each failed write returns false, with the lock still released by
                // the finally block.
                if ((FCapData != null) && (!FCapData.IsON) &&(ADLRange>=0)&& (!this.WriteInt(C_RCA_DLRange, ADLRange, out err))) return ret;
                if (!this.WriteFloat(C_RCA_VSet, ASetU, out err)) return ret;
                if (!this.WriteFloat(C_RCA_ISet, ASetI, out err)) return ret;
                // SetV and SetA change only after the range, voltage and current writes have all
                // succeeded.
                this.SetV = ASetU;
                this.SetA = ASetI;
            }
            finally
            {
                this.UnlockPort();
            }
            return true;
        }
        public void PutON()
        {
            this.PutInput(1);
        }
        public void PutOFF()
        {
            this.PutInput(0);
        }
        protected void PutCmd(int AOP)
        {
            // Queues the command with zero setpoints and range -1, so _DevPutSet would skip the
            // range write.
            PutCmd(AOP, 0, 0);
        }
        protected void PutCmd(int AOP,double ASetU,double ASetI,int ARange=-1)
        {
            var a = new THostChlCmdItem();
            a.DevID = this.DevID;
            a.Cmd = AOP;
            a.SetU = ASetU;
            a.SetI = ASetI;
            a.ARange = ARange;
            // Without an owner port, the command is dropped and nothing is reported.
            if (this.FOwnerPort != null)
            {
                this.FOwnerPort.AddCmd(a);
            }
        }
        /// <summary>
        /// Returns true and updates SetV/SetA before the device is written. When the queued command
        /// runs, _DevPutSet writes the range without checking whether the output is on, unlike
        /// PutSetVI.
        /// </summary>
        public bool PutSetVICmd(double ASetU,double ASetI,int ADLRange)
        {
            PutCmd(C_AOP_SetVI,ASetU,ASetI,ADLRange);
            this.SetV = ASetU;
            this.SetA = ASetI;
            return true;
        }
        public void PutONCmd()
        {
            this.PutCmd(C_AOP_ON);
        }
        public void PutOFFCmd()
        {
            this.PutCmd(C_AOP_OFF);
        }
        #endregion
    }
}
