/*
 * Represents one measurement channel of a host device, reached through its owning THostPort's
 * TNTXPort. LoadDevConfig reads the channel's configuration once and caches register availability
 * and range limits. After that, each ReadData call captures a block of values, reads more
 * registers, rounds everything and posts a TRXTimeSlice. Every multi-step exchange is wrapped in
 * LockPort/UnlockPort, which pass the channel's FSysID to the port's LockOP. A failed capture sets
 * FIsTXError, and from then on ReadData, the mode and on/off setters and the plain Read/Write
 * helpers return without touching the device until ClearTXError runs. On/off requests can be
 * queued and later sent by ThreadFastOnOff.
 */
using System;
using System.Collections.Generic;
using FenveDor;
using CPub;
using CSTX;
using N8352.APIInstrument;
using CPub.Host;
using CPubBattery.APIInstrument;
using CPubBattery.Host;

namespace N8352.Host
{
    /// <summary>
    /// 主机通道对象定义
    /// </summary>
    internal class THostChl
    {
        /// <summary>
        /// When NTXPort.DebugRun is set, ReadData, GetModeFunc and GetInput replace measured values
        /// with these. When G_DebugInfo.DebugTXRun is set, PutModeFunc and PutInput store the
        /// requested mode and on/off state here.
        /// </summary>
        private THostChlMNData FMNObj;                          //通道后台模拟数据对象

        private THostChlRange FRangeConfig;                     //通道的量程配置

        public TDevID FDevID;                                   //通道的ID值
        /// <summary>
        /// Every LockPort call passes this value to NTXPort.LockOP.
        /// </summary>
        public int FSysID;                                      //通道的系统ID，通道从属主机ID为默认通讯ID，否则为12

        public int FDevAddr;                                    //通道的设备地址

        public THostPort FOwnerPort;                            //通道从属端口对象
        public bool FEnabled;                                   //采集数据功能开关
        /// <summary>
        /// Set only by _PutError and cleared only by ClearTXError. While it is true, ReadData
        /// returns at once, so a channel stays silent after one failed capture.
        /// </summary>
        private bool FIsTXError;                                //指示通道发送通讯存在错误
        /// <summary>
        /// GetDVM passes FVRange.Max to the port to get the voltage's decimal places.
        /// </summary>
        public TRangeFloatValue FVRange;
        public TRangeFloatValue FIRange;
        public TRangeFloatValue FPRange;
        public TRangeFloatValue FRRange;

        public double FRatedV;                                  //当前电压量程的额定大值
        /// <summary>
        /// Must be set before LoadDevConfig, which copies it into FAR1.Max. When the QC maximum
        /// register is missing, FAR2.Max is derived from it as a tenth of this value.
        /// </summary>
        public double FRatedA;                                  //当前电流量程的额定大值
        public double FRatedP;                                  //当前功率的额定连续值 单位W

        private bool FEnabledDVM;                               //表明本通道支持DVM功能

        /// <summary>
        /// Set by LoadDevConfig only when the UseQC register exists; otherwise it keeps its current
        /// value.
        /// </summary>
        private bool FQCEnabled;                                //A量程是否使用QC
        //Ah 量程扩大为四个量程说明
        //0  保持原来 I模块范围
        //1  原先 >1A  A范围
        //2  原先 QC 200A  A范围
        //3  原先 QC 1A  A范围
        //4  新增 <1A  A范围        
        private TRangeFloatValue FAR1;
        /// <summary>
        /// LoadDevConfig fills the Max values of FAR1 to FAR4. GetDVM uses them to choose the
        /// current's decimal places, and LoadDLRangeTwo uses them to build the range labels.
        /// </summary>
        private TRangeFloatValue FAR2;
        private TRangeFloatValue FAR3;
        private TRangeFloatValue FAR4;

        /// <summary>
        /// Caches what LoadDevConfig learned about optional registers, so per-sample GetDVM does
        /// not have to check register existence on every read.
        /// </summary>
        private THostChlRegValue FRegAddrPZ;                    //将数个频繁读取的寄存器有效性叠加判断修改为一个变量
        /// <summary>
        /// Stays 0 until LoadDevConfig reads it, so EnabledOCV returns false before configuration.
        /// </summary>
        private double FProgVer;                                //后台底层固件版本

        /// <summary>
        /// Created by the first PutFastOnOff call; while it is null, no fast on/off request has
        /// ever been queued.
        /// </summary>
        private THostChlFastOnOff FFastOnOff;
        /// <summary>
        /// THostPort.LoadDevConfig sets this for all of its channels from one port-wide register.
        /// </summary>
        public bool IsTXBoardTestDelay { get; set; }
        public THostChl()
        {
            FMNObj = new THostChlMNData();
            FRangeConfig = new THostChlRange();
            // Gives the range configuration a back-reference to this channel.
            FRangeConfig.FChl = this;
            FRegAddrPZ = new THostChlRegValue();
            FEnabled = true;

        }

        public void Free()
        {
        }

        public TDevID DevID
        {
            get { return FDevID; }
        }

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
        /// This getter dereferences FOwnerPort, so FOwnerPort must be assigned before any lock,
        /// read or write on the channel.
        /// </summary>
        public TNTXPort NTXPort
        {
            get { return FOwnerPort.NTXPort; }
        }

        public THostChlMNData MNObj
        {
            get { return FMNObj; }
        }

        public THostChlRegValue RegAddrPZ
        {
            get { return FRegAddrPZ; }
        }

        public string PortName
        {
            get { return FOwnerPort.PortName; }
        }

        public double ProgVer
        {
            get { return FProgVer; }
        }

        public bool EnabledTestDelay()
        {
            bool Result = true;
            // IsN8361F takes priority and disables test delay. When IsN83524() is true, the
            // per-board flag decides; every other device returns true.
            if (G_AppGlobal.IsN8361F) return false;
            if (G_AppGlobal.IsN83524())
            {
                //以下属性需要进行自检测
                Result = IsTXBoardTestDelay;
            }
            return Result;
        }

       public bool EnabledOCV()
        { 
            bool Result = false;
            // Only when IsN83524() is true and firmware is at least 1.05. For example, ProgVer
            // 1.04 gives false and 1.05 gives true.
            if (G_AppGlobal.IsN83524())
            {
                //ProgVer 1.05
                Result = this.FProgVer >= 1.05;
            }
            return Result;
        }

        /// <summary>
        /// 读取设备启动配置信息
        /// </summary>
        public void LoadDevConfig()
        {
            // One lock covers the whole configuration pass. ReadInt and ReadFloat do not lock by
            // themselves, while CheckRegAddrExist takes the lock again inside this section.
            LockPort();
            try
            {
                FProgVer = NTXPort.ReadFirmwareVER(2);//返回固件版本
                //Integer 类型数据

                FEnabledDVM = _ReadEnabledDVM();
                //Float类型数据
                FRegAddrPZ.EnabledDVMRange = G_AppGlobal.GetEnabledDVMRange(false);
                // DVMRangeExist is only checked when the DVM range option is on; otherwise it is
                // left as it was.
                if (FRegAddrPZ.EnabledDVMRange)
                {
                    //需要读取通道DVM量程寄存器标志
                    FRegAddrPZ.DVMRangeExist = CheckRegAddrExist(N834X_Reg_Addr.RegAddr_2167_DVMRange);
                }
                if (G_AppGlobal.GetEnabledACDC(false))
                {
                    if (CheckRegAddrExist(N834X_Reg_Addr.RegAddr_2216_ACDC))
                    {
                        // A non-zero address makes GetDVM read the ACDC value on each sample, and
                        // 0 turns that read off. When the ACDC option is off, the address is not
                        // changed.
                        FRegAddrPZ.RegAddrACDC = N834X_Reg_Addr.RegAddr_2216_ACDC;
                    }
                    else
                    {
                        FRegAddrPZ.RegAddrACDC = 0;
                    }
                }
                // Reset first so that a non-N834X device, or a missing register, leaves
                // power-set-R disabled.
                FRegAddrPZ.EnabledPowerSetR = false;
                if (G_AppGlobal.IsN834X() && CheckRegAddrExist(N834X_Reg_Addr.RegAddr_2181_PowerSetR))
                {        

                    this.ReadInt(N834X_Reg_Addr.RegAddr_2181_PowerSetR, out int AValue1);
                    FRegAddrPZ.EnabledPowerSetR = AValue1 == 1;
                }
                double AValue;

                if (CheckRegAddrExist(N834X_Reg_Addr.RegAddr_2152_UseQC))
                {
                    this.ReadInt(N834X_Reg_Addr.RegAddr_2152_UseQC, out int AValue1);
                    // In debug runs QC is forced on regardless of the device value.
                    if (CPub.G_DebugInfo.DebugTXRun) AValue1 = 1;
                    FQCEnabled = AValue1 == 1;
                }
                //Ah 量程扩大为四个量程说明
                //0  保持原来 I模块范围
                //1  原先 >1A  A范围 
                //2  原先 QC 200A A范围
                //3  原先 QC 1A  A范围
                //4  新增 <1A  A范围  
                FAR1.Max = FRatedA;
                // With the QC registers present, both maximums come from the device; debug runs
                // force them to 200 and 1. Without them, for example with FRatedA = 100, FAR2.Max
                // becomes 10 and FAR3.Max becomes 1.0.
                if (CheckRegAddrExist(N834X_Reg_Addr.RegAddr_2150_QCMax))
                {
                    this.ReadFloat(N834X_Reg_Addr.RegAddr_2150_QCMax, out AValue);
                    if (CPub.G_DebugInfo.DebugTXRun) AValue = 200.0;
                    FAR2.Max = AValue;
                    this.ReadFloat(N834X_Reg_Addr.RegAddr_2151_QCLowMax, out AValue);
                    if (CPub.G_DebugInfo.DebugTXRun) AValue = 1;
                    FAR3.Max = AValue;
                }
                else
                {
                    FAR2.Max = FRatedA / 10;
                    FAR3.Max = 1.0; //说明2021版底板本身不支持QC的量程
                }

                // FAR4.Max is fixed; none of the Min values are assigned here.
                FAR4.Max = 0.1;
            }
            finally
            {
                UnlockPort();
            }

        }

        /// <summary>
        /// 从主机设置寄存器读取DMV开关参数
        /// </summary>
        /// <returns></returns>
        private bool _ReadEnabledDVM()
        {
            bool Result = false;
            // In debug runs DVM is reported as supported without reading the device.
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                Result = true;
                return Result;
            }
            // The check depends on the device type: 8348 needs register RegAddr_2118_DVM2 to equal
            // 62, and 8342 needs RegAddr_2180_EnabledDVM to exist and equal 1. All other types
            // read register 3 and accept 1 or 2. A failed read leaves the result false. This
            // method runs under LoadDevConfig's lock.
            if (G_AppGlobal.SupportDVMDevice())
            {
                int AValue;
                if (G_AppGlobal.HasDevLX(8348))
                {
                    if (ReadInt(N834X_Reg_Addr.RegAddr_2118_DVM2, out AValue))
                        Result = AValue == 62;
                }
                    
                else if (G_AppGlobal.HasDevLX(8342))
                {
                    if (CheckRegAddrExist(N834X_Reg_Addr.RegAddr_2180_EnabledDVM))
                    {
                        ReadInt(N834X_Reg_Addr.RegAddr_2180_EnabledDVM, out AValue);
                        Result = AValue == 1;
                    }
                }
                else
                {
                    AValue = 0;
                    if (ReadInt(3, out AValue))
                        Result = (AValue == 1 || AValue == 2);
                }

            }

            return Result;
        }

        /// <summary>
        /// 单纯的返回DL量程和气血值列表 20111206
        /// </summary>
        /// <param name="AList"></param>
        /// <param name="ARangList"></param>
        /// <param name="AVisibleValue"></param>
        public void LoadDLRangeTwo(TStringList AList, List<int> ARangList, bool AVisibleValue)
        {
            // Appends to both lists in parallel without clearing them; ARangList holds the device
            // range index for each label in AList. The order is 0, then 1 (skipped when IsN83524()
            // is true), then 2, then 4 when the DL range option is on, and finally 3, which is
            // labelled "Auto". For example, on IsN83524() with the option off, the result is
            // indices [0, 2, 3] with labels for FAR1, FAR3 and "Auto".
            ARangList.Add(0);//这些值参考LDRange显示索引数对应通道DL量程关系
            AList.Add(_GetRangeStr(0, FAR1.Min, FAR1.Max));

            if (!G_AppGlobal.IsN83524())
            {
                ARangList.Add(1);
                AList.Add(_GetRangeStr(1, FAR2.Min, FAR2.Max));
            }

            ARangList.Add(2);
            AList.Add(_GetRangeStr(2, FAR3.Min, FAR3.Max));
            if(G_AppGlobal.GetEnabledDLRangeTwo4(false))
            {
                ARangList.Add(4);
                AList.Add(_GetRangeStr(4, FAR4.Min, FAR4.Max));
            }

            ARangList.Add(3);
            AList.Add("Auto");
        }

        private string _GetRangeStr(int ARange, double AMin, double AMax)
        {
            // Formats the bounds as "min~max" using each value's default ToString; for example, 0
            // and 0.1 give "0~0.1".
            return String.Format(AMin.ToString() + "~" + AMax.ToString());

        }

        private bool HasFastOnOff()
        {
            return FFastOnOff != null;
        }

        /// <summary>
        /// 需要快速写值
        /// </summary>
        /// <param name="AValue"></param>
        private void PutFastOnOff(int AValue)
        {
            // Only the latest request is kept: PutFastOnOff(1) followed by PutFastOnOff(0) before
            // the thread runs sends only 0.
            if (FFastOnOff == null)
                FFastOnOff = new THostChlFastOnOff();
            FFastOnOff.SetValue = AValue;
            FFastOnOff.IsPut = true;
        }

        /// <summary>
        /// 后台线程需要处理该功能
        /// </summary>
        public void ThreadFastOnOff()
        {
            if (HasFastOnOff() && FFastOnOff.IsPut)
            {
                // The pending flag is cleared outside the lock, before the writes, so a request
                // made during them stays pending. It is cleared even if a write failed.
                FFastOnOff.IsPut = false;
                int ASetValue = FFastOnOff.SetValue;
                LockPort();
                try
                {
                    // As in PutInput's direct path, a non-zero value first writes 0 to the
                    // clear-error register and only then switches the output. WriteInt is skipped
                    // entirely while FIsTXError is set.
                    if (ASetValue != 0)
                        WriteInt(N834X_Reg_Addr.RegAddr_2080_Clear_Error, 0);
                    WriteInt(N834X_Reg_Addr.RegAddr_2001_ON_OFF, ASetValue);
                }
                finally { UnlockPort(); }
            }

        }

        public void ReadData(DateTime AStartTime)
        {
            if (!this.FEnabled)
            {
                return;
            }
            // After one capture failure, no further sampling happens until ClearTXError is called.
            if (this.FIsTXError)
            {
                return;
            }
            string AErrStr = "";
            int ADataLen = 0;

            Byte[] AData;
            LockPort();
            try
            {
                // The lock is released after the capture, and each later helper locks again, so
                // other users of the port can run between these steps.
                ADataLen = NTXPort.CapData(out AData, out AErrStr);
            }
            finally { UnlockPort(); }
            // Simulates a single failure: the flag clears itself, so only one capture is treated
            // as failed.
            if (CPub.G_DebugInfo.MNTXError)
            {
                ADataLen = 0;
                CPub.G_DebugInfo.MNTXError = false;
                AErrStr = "(模拟)通讯失败";
            }
            //通讯软件就记录一次即可，没必要给通道后台外部扫描才进行提示赋值 
            //20111028
            if (ADataLen <= 0)
            {
                // Returns before a slice is built, so a failed capture posts only the error and no
                // data.
                _PutError(DevID.GetCaption() +","+ AErrStr);
                return;
            }
            TRXTimeSlice ATime = new TRXTimeSlice();
            ATime.PutDevID(this.DevID);
            ATime.SysTime = DateTime.Now;
            //------------------------------------------------
            GetDVM(ref ATime);
            //------------------------------------------------

            //以下寄存器确保存在
            //状态/ON      4     
            //采集V        4     
            //采集A        4     
            //采集P        4    
            //采集R        4   
            //DVM              4 
            //电量AH值         4     
            LockPort();
            try
            {
                // Power uses the decimal places reported by the port, while R and Ah are always
                // rounded to two places.
                ATime.Pxsw = NTXPort.ReadPDWxsw();
                ATime.Rxsw = 2;//固定2位小数
                ATime.Ahxsw = 2;//固定2位小数
                // ParseCapData reads fixed offsets up to byte 32, so the captured block must be at
                // least that long.
                ParseCapData(AData, AData.Length, ref ATime);
                if (NTXPort.DebugRun)
                {//调试
                    ATime.VValue = FMNObj.VValue;
                    ATime.AValue = FMNObj.AValue;
                    ATime.PValue = FMNObj.PValue;
                }
            }
            finally
            {
                UnlockPort();
            }
            //--------------------------------------------------
            GetOnTime(ref ATime);
            GetModeFunc(ref ATime);
            GetInput(ref ATime);
            //测试延迟
            GetTestDelay(ref ATime);
            //--------------------------------------------------
            //进行精度格式化处理
            ATime.VValue = Math.Round(ATime.VValue, ATime.Vxsw); //保留几位小数
            // Each value is rounded to its own number of decimal places; for example, VValue
            // 12.34567 with Vxsw 3 becomes 12.346.
            ATime.AValue = Math.Round(ATime.AValue, ATime.Axsw);
            ATime.PValue = Math.Round(ATime.PValue, ATime.Pxsw);
            ATime.RValue = Math.Round(ATime.RValue, ATime.Rxsw);
            ATime.DVMV = Math.Round(ATime.DVMV, FRegAddrPZ.GetDVMXsw());
            ATime.AhValue = Math.Round(ATime.AhValue, ATime.Ahxsw);
            //如果是零输出则功率为零
            if (!ATime.IsON)
            {
                ATime.AValue = 0;
                ATime.PValue = 0;
            }

            //如果是ZH功能，单独读取保护状态 包括主机设置值和采集值
            switch (ATime.ModeFunc)
            {
                case TDevModeFunc.CFOCP:
                    GetZHRetSOC(ref ATime);
                    break;
                case TDevModeFunc.CFSEQ:
                    GetZHRetSEQ(ref ATime);
                    break;
            }
            // The completed slice is handed on through PostMessageObject once per successful
            // capture.
            FenveDor.TMyWMTransferDataHelper.PostMessageObject(ATime);
           
        }

        /// <summary>
        /// 通讯失败执行此函数
        /// </summary>
        /// <param name="AMsg"></param>
        private void _PutError(string AMsg)
        {
            //通讯日志记录
            TWXLogItem.PostMainLog(AMsg);

            // Stops further ReadData calls before the error object is posted, so one failure is
            // reported once.
            FIsTXError = true;//设置出错
            //向主机提交通道状态出错信息
            FenveDor.TMyWMTransferDataHelper.PostMessageObject(new TPubWMErrorObj() { DevID = this.DevID, ErrorFlag = TPubHostErrorFlag.CommunicationsError });
        }

        /// <summary>
        /// 获取功能
        /// </summary>
        private void GetModeFunc(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                int AValue = -1;
                NTXPort.ReadInteger(N834X_Reg_Addr.RegAddr_2002_ModeFunc, out AValue);
                // In debug runs, the simulated mode replaces the value that was read.
                ASlice.ModeFunc = NAPIConst.IntToDevFunc(AValue);
                if (NTXPort.DebugRun)
                {//调试时
                    ASlice.ModeFunc = FMNObj.ModeFunc;
                }
            }
            finally { UnlockPort(); }

        }

        private void GetInput(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                int AValue = -1;
                NTXPort.ReadInteger(N834X_Reg_Addr.RegAddr_2001_ON_OFF, out AValue);
                // Any non-zero register value counts as on.
                ASlice.IsON = AValue != 0;
                if (NTXPort.DebugRun)
                {//调试时
                    ASlice.IsON = FMNObj.IsON;
                }
            }
            finally { UnlockPort(); }

        }

        private void GetOnTime(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                double AValue;
                NTXPort.ReadFloat(N834X_Reg_Addr.RegAddr_2087_ON_TIME, out AValue);
                // The value is rounded to three places, then multiplied by 1000; for example,
                // 1.23456 becomes 1.235 and then 1235.
                ASlice.OnTime = Math.Round(AValue, 3) * 1000;
            }
            finally { UnlockPort(); }

        }

        private void GetDVM(ref TRXTimeSlice ASlice)
        {
            LockPort();
            try
            {
                ASlice.Vxsw = NTXPort.ReadVDWxsw2(FVRange.Max); //电压精度读取
                ASlice.ARange = NTXPort.ReadARange();

                //Ah 量程扩大为四个量程说明
                //0  保持原来 I模块范围
                //1  原先 >1A  A范围  
                //2  原先 QC 200A  A范围
                //3  原先 QC 1A  A范围  
                //4  新增 <1A  A范围  

                double[] AMaxs = new double[] { FAR1.Max, FAR2.Max, FAR3.Max, FAR1.Max, FAR4.Max };
                // The table is indexed by device range: 0→FAR1, 1→FAR2, 2→FAR3, 3 (Auto)→FAR1
                // again, and 4→FAR4. It is passed together with the range just read from the
                // device.
                ASlice.Axsw = NTXPort.ReadADWxsw2(AMaxs, ASlice.ARange);    //电流精度读取

                //读取档位
                if (FRegAddrPZ.DVMRangeExist)
                {
                    // If this read fails, the method returns at once and skips the ACDC step.
                    if (!NTXPort.ReadInteger(N834X_Reg_Addr.RegAddr_2167_DVMRange, out int AValue))
                    {
                        return;
                    }
                    FRegAddrPZ.DVMRange = AValue;
                }
                //读取ACDC标记
                ASlice.ACDC = -99;
                if (FRegAddrPZ.RegAddrACDC > 0)
                {
                    if (!NTXPort.ReadFloat(FRegAddrPZ.RegAddrACDC, out double AValue))
                    {
                        return;
                    }
                    ASlice.ACDC = AValue;
                }

            }
            finally { UnlockPort(); }


        }

        private void GetTestDelay(ref TRXTimeSlice ASlice)
        {
            if (EnabledTestDelay())
            {
                LockPort();
                try
                {
                    // This runs only when EnabledTestDelay allows it; the read's success flag is
                    // not checked.
                    NTXPort.ReadInteger(N834X_Reg_Addr.RegAddr_2009_TestDurTime, out int AValue);
                    ASlice.TestDelayVal = AValue;
                }
                finally
                {
                    UnlockPort(); 
                }
            }
        }

        /// <summary>
        /// 采集OCP电流精度和保护断开后的电流和电压值 合并写
        /// </summary>
        /// <param name="ASlice"></param>
        private void GetZHRetSOC(ref TRXTimeSlice ASlice)
        {
            // Reads from fixed registers 1256 and 1257, then from 1246 and 1248 when EnabledOCV is
            // true. Any failed read returns before ZHRetOCP is assigned, so a partial result is
            // dropped. The decimal places are 0, 3, the slice's voltage decimals, and 1.
            int AValue;
            double AValue2;
            TPubZHRetSlice Result = new TPubZHRetSlice();
            LockPort();
            try
            {
                //读取SOC值

                if (!NTXPort.ReadInteger(1256, out AValue))
                {
                    return;
                }

                Result.Value1 = AValue;
                Result.Xsw1 = 0;
                if (!NTXPort.ReadFloat(1257, out AValue2))
                {
                    return;
                }

                Result.Value2 = AValue2;
                Result.Xsw2 = 3;

                if (EnabledOCV())
                {
                    if (!NTXPort.ReadFloat(1246, out AValue2))
                    {
                        return;
                    }

                    Result.Value3 = AValue2;
                    Result.Xsw3 = ASlice.Vxsw;
                    if (!NTXPort.ReadFloat(1248, out AValue2))
                    {
                        return;
                    }

                    Result.Value4 = AValue2;
                    Result.Xsw4 = 1;
                }
  
                ASlice.ZHRetOCP = Result;
            }
            finally { UnlockPort(); }

        }
        /// <summary>
        /// 采集非法静置保护的数据
        /// </summary>
        /// <param name="ASlice"></param>
        private void GetZHRetSEQ(ref TRXTimeSlice ASlice)
        {
            // Reads from registers 1262, 1273 and 1274 with the same all-or-nothing rule. The
            // duration is multiplied by 1000 and given three decimals. The result goes into the
            // same ZHRetOCP field that GetZHRetSOC uses.
            int AValue;
            double AValue2;
            TPubZHRetSlice Result = new TPubZHRetSlice();
            LockPort();
            try
            {
                ////读取EQC值
                if (!NTXPort.ReadInteger(1262, out AValue))
                {
                    return;
                }
                Result.Value1 = AValue;
                Result.Xsw1 = 0;
                //读取持续时间的设定值
                if (!NTXPort.ReadFloat(1273, out AValue2))
                {
                    return;
                }
                Result.Value2 = AValue2 * 1000;
                Result.Xsw2 = 3;
                //读取末端电压
                if (!NTXPort.ReadInteger(1274, out AValue))
                {
                    return;
                }
                Result.Value3 = AValue;
                Result.Xsw3 = 0;
                ASlice.ZHRetOCP = Result;
            }
            finally { UnlockPort(); }
        }

        /// <summary>
        /// 解析从当前主机返回的数据
        /// </summary>
        public void ParseCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            int AddrIndex = 0;

            // Bytes 0 to 3 are skipped, followed by seven 4-byte fields in order: state, V, A, P,
            // R, DVM and Ah, at offsets 4 to 28. DevStates is OR-ed, so any bits already set on
            // the slice are kept.
            AddrIndex = 4;
            int AZT = TConvData.ParseInt(ref AData, AddrIndex, true);
            ASlice.DevStates |= _GetStates(AZT);

            AddrIndex += 4;
            double AFloat = TConvData.ParseFloat(ref AData, AddrIndex, true);
            ASlice.VValue = AFloat;

            AddrIndex += 4;
            AFloat = TConvData.ParseFloat(ref AData, AddrIndex, true);
            ASlice.AValue = AFloat;

            AddrIndex += 4;
            AFloat = TConvData.ParseFloat(ref AData, AddrIndex, true);
            // Power and resistance are stored as absolute values, while voltage, current, DVM and
            // Ah keep their sign.
            ASlice.PValue = Math.Abs(AFloat);

            AddrIndex += 4;
            AFloat = TConvData.ParseFloat(ref AData, AddrIndex, true);
            ASlice.RValue = Math.Abs(AFloat);

            AddrIndex += 4;
            AFloat = TConvData.ParseFloat(ref AData, AddrIndex, true);
            ASlice.DVMV = AFloat;

            AddrIndex += 4;
            AFloat = TConvData.ParseFloat(ref AData, AddrIndex, true);
            ASlice.AhValue = AFloat;

            AddrIndex += 4;

        }

        /// <summary>
        /// 将整数转换为状态类型
        /// </summary>
        /// <param name="AZT"></param>
        /// <returns></returns>
        private TDevChlStates _GetStates(int AZT)
        {
            // Each NAPIConst mask is tested on its own and the matching flags are combined. For
            // example, a word with both the CC and OCP bits set yields CC | OCP, and a word with
            // no known bits yields dcsNone.
            TDevChlStates Result = TDevChlStates.dcsNone;
            if (TjcFuncWinEx.CmpFlag(AZT, NAPIConst.DEV_CHL_STATE_CC))
            {
                Result |= TDevChlStates.CC;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, NAPIConst.DEV_CHL_STATE_CV))
            {
                Result |= TDevChlStates.CV;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, NAPIConst.DEV_CHL_STATE_CP))
            {
                Result |= TDevChlStates.CP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, NAPIConst.DEV_CHL_STATE_OCP))
            {
                Result |= TDevChlStates.OCP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, NAPIConst.DEV_CHL_STATE_DELTAP))
            {
                Result |= TDevChlStates.DELTAP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, NAPIConst.DEV_CHL_STATE_OVP))
            {
                Result |= TDevChlStates.OVP;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, NAPIConst.DEV_CHL_STATE_HARDSTATE))
            {
                Result |= TDevChlStates.HardState;
            }
            if (TjcFuncWinEx.CmpFlag(AZT, NAPIConst.DEV_CHL_STATE_HRBL))
            {
                Result |= TDevChlStates.HRBL;
            }
            return Result;
        }

        public void ClearTXError()
        {
            // This is the only place the error flag is cleared, so sampling and writes stay
            // stopped until it is called.
            FIsTXError = false;
        }

        public bool IsTXError
        {
            get { return FIsTXError; }
        }

        public bool GetDVMEnabled()
        {
            return FEnabledDVM;
        }

        /// <summary>
        /// 为什么采用独占的，而不采用同步的，因为独占可以避免各种同步之间的死锁
        /// 级别的死锁 因为独占是独立级别的，而同步的概念是相对于独立的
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
        /// 设置功能
        /// </summary>
        public bool PutModeFunc(TDevModeFunc AValue)
        {
            bool Result = false;
            // Returns false without writing while the channel is in the error state.
            if (FIsTXError) return Result;
            LockPort();
            try
            {
                int AZT = NAPIConst.DevFuncToInt(AValue);//转换为整数
                Result = NTXPort.WriteInteger(N834X_Reg_Addr.RegAddr_2002_ModeFunc, AZT);
                if (CPub.G_DebugInfo.DebugTXRun)
                {
                    FMNObj.ModeFunc = AValue;
                }
            }
            finally { UnlockPort(); }
            return Result;
        }

        /// <summary>
        /// 设置通道输出状态
        /// </summary>
        public void PutInput(int AValue, bool AUseFast = true)
        {

            if (FIsTXError) return;
            // By default the value is only queued, and ThreadFastOnOff writes it later. With
            // AUseFast false, it is written at once under the lock, using the same
            // clear-error-then-switch order. Write results are not returned to the caller.
            if (AUseFast)
            {
                PutFastOnOff(AValue);
            }
            else
            {
                LockPort();
                try
                {
                    if (AValue != 0)
                        this.NTXPort.WriteInteger(N834X_Reg_Addr.RegAddr_2080_Clear_Error, 0);
                    NTXPort.WriteInteger(N834X_Reg_Addr.RegAddr_2001_ON_OFF, AValue);
                }
                finally { UnlockPort(); }
            }
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                FMNObj.IsON = AValue != 0;
            }
        }

        /// <summary>
        /// 目前用于23上的各种参数值设置
        /// </summary>
        /// <param name="ARegAddr"></param>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public bool WriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            AErrStr = "";
            bool Result = false;
            if (FIsTXError) return Result;
            // Takes no lock; WriteFloatLock is the form that locks.
            Result = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            return Result;
        }
        /// <summary>
        /// 有些情况可能寄存器不存在，因此写入之前必须要先判断
        /// </summary>

        public bool TryWriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            AErrStr = "";
            bool Result = false;
            if (FIsTXError) return Result;
            // A missing register counts as success: the method returns true without writing, so
            // optional parameters can be sent through the same call.
            if (!NTXPort.RegAddrExist(ARegAddr))
            {
                Result = true;
                return Result;
            }
            Result = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            return Result;
        }

        public bool WriteInt(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr = "";
            bool Result = false;
            if (FIsTXError) return Result;
            Result = NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
            return Result;
        }

        /// <summary>
        /// 有些情况可能寄存器不存在，因此写入之前必须要先判断
        /// </summary>

        public bool TryWriteInt(int ARegAddr, int AValue, out string AErrStr)
        {
            AErrStr = "";
            bool Result = false;
            if (FIsTXError) return Result;

            if (!NTXPort.RegAddrExist(ARegAddr))
            {
                Result = true;
                return Result;
            }
            Result = NTXPort.WriteInteger(ARegAddr, AValue, out AErrStr);
            return Result;
        }
        public bool WriteInt(int ARegAddr, int AValue)
        {
            bool Result = false;
            if (FIsTXError) return Result;
            // This overload discards the port's error text.
            Result = NTXPort.WriteInteger(ARegAddr, AValue, out string AErrStr);
            return Result;
        }

        public bool WriteFloatLock(int ARegAddr, double AValue, out string AErrStr)
        {
            bool Result = false;

            //****************参数下发全部采用带错误报告的形式进行
            LockPort();
            try
            {
                // Calls the port directly, so it writes even while FIsTXError is set; WriteIntLock
                // goes through WriteInt and is skipped in that state.
                Result = NTXPort.WriteFloat(ARegAddr, AValue, out AErrStr);
            }
            finally { UnlockPort(); }
            return Result;
        }

        public bool WriteIntLock(int ARegAddr, int AValue, out string AErrStr)
        {
            bool Result = false;

            //****************参数下发全部采用带错误报告的形式进行
            LockPort();
            try
            {
                Result = WriteInt(ARegAddr, AValue, out AErrStr);
            }
            finally { UnlockPort(); }
            return Result;
        }
        public bool WriteIntLock(int ARegAddr, int AValue)
        {
            bool Result = false;

            LockPort();
            try
            {
                Result = WriteInt(ARegAddr, AValue);
            }
            finally { UnlockPort(); }
            return Result;
        }

        public bool ReadFloat(int ARegAddr, out double AValue)
        {

            AValue = 0;
            bool Result = false;
            if (FIsTXError) return Result;
            Result = NTXPort.ReadFloat(ARegAddr, out AValue);
            return Result;
        }

        public bool ReadInt(int ARegAddr, out int AValue)
        {

            AValue = 0;
            bool Result = false;
            if (FIsTXError) return Result;
            Result = NTXPort.ReadInteger(ARegAddr, out AValue);
            return Result;
        }

        public bool ReadFloatLock(int ARegAddr, out double AValue)
        {

            AValue = 0;
            bool Result = false;
            LockPort();
            try
            {
                // Goes through ReadFloat, so it returns false with 0 while in the error state.
                // ReadIntLock calls the port directly and reads regardless.
                Result = ReadFloat(ARegAddr, out AValue);
            }
            finally { UnlockPort(); }
            return Result;
        }

        public bool ReadIntLock(int ARegAddr, out int AValue)
        {
            AValue = 0;
            bool Result = false;
            LockPort();
            try
            {
                Result = NTXPort.ReadInteger(ARegAddr, out AValue);
            }
            finally { UnlockPort(); }
            return Result;
        }

        private bool CheckRegAddrExist(int ARegAddr)
        {
            // Takes the lock itself, so it can be called with or without the caller already
            // holding it.
            LockPort();
            try
            {
                return NTXPort.RegAddrExist(ARegAddr);
            }
            finally
            {
                UnlockPort();
            }
        }
    }

    /// <summary>
    /// 主机通道对象列表夹 
    /// </summary>
    internal class THostChlList : List<THostChl>
    {
        public THostChl FindItem(TDevID AdevID)
        {
            THostChl Result = null;
            // Returns the first channel whose DevID matches according to Compare, or null if none
            // matches.
            for (int AIndex = 0; AIndex < this.Count; AIndex++)
            {
                if (this[AIndex].DevID.Compare(AdevID))
                {
                    Result = this[AIndex];
                    break;
                }
            }
            return Result;
        }
    }

}
