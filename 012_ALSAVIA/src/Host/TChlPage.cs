/*
 * Wraps one device channel for the host screen and keeps a local copy of its latest live data.
 * DoTestData loads each incoming slice into CapData, clears the error-measurement flag, updates
 * the low-voltage hint and writes the slice to the DAT recorder. DoError sets that flag on a stop
 * error. The flag drives IsWarning, makes StopTest return early, and is polled by TChlPageTXErr.
 * The DT* methods turn the cached slice into display strings, and DTRet chooses a formatter by the
 * slice's mode. FHostChl is not set by the constructor, so it must be assigned before any member
 * that reads it is used.
 */
using FenveDor;
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

using ALSAVIA.APIInstrument;
using ALSAVIA.HostAutotest;
using ALSAVIA.DataFile;
using ALSAVIA.Config;

namespace ALSAVIA.Host
{
    /// <summary>
    /// 通道界面类
    /// </summary>
    class TChlPage
    {
        
        /// <summary>
        /// Public and assigned from outside. DevID, Enabled, IsAutotest, IsMFDischarge, the
        /// register helpers, ClearTXErr, ClearDevErr, StartTest and StopTest all dereference it.
        /// </summary>
        public THostChl FHostChl;

        /// <summary>
        /// Created in the constructor. DoTestData passes every incoming slice to it.
        /// </summary>
        private TRecordDAT_V2 FRecordDAT;

        // 处理错误的对象
        private TChlPageTXErr FTXErrObj;
        // 实时数据对象
        private TRXTimeSlice FCapData;

        /// <summary>
        /// Bit set changed only through AddZTOption and RemoveZTOption. It starts at the enum's
        /// zero value. szoErrorMeasData is set by DoError on a stop error and cleared by the next
        /// DoTestData.
        /// </summary>
        private TChlPageZTOptions FZTOption;
        //私有的变量，自动测试时间
        private double FOnTime;
        //设备低电压提示
        private bool FbLowUHint;


        // 自动测试对象
        public object FAutotestChl;
        
        #region "事件"
        /// <summary>
        /// Builds the live-data slice, the error watcher and the DAT recorder, and gives both
        /// helpers a back-reference to this page.
        /// </summary>
        public TChlPage()
        {
            FCapData = new TRXTimeSlice();
            // 建立错误对象
            FTXErrObj = new TChlPageTXErr();
            // The watcher uses this reference to read IsWarning and to call ClearTXErr when its
            // countdown ends.
            FTXErrObj.PutOnwer(this);

            // 建立DAT文件类的对象
            FRecordDAT = new TRecordDAT_V2();
            FRecordDAT.PutChlPage(this);
        }

        public void Free()
        {

        }
        #endregion

        #region "功能接口"
        public TDevID DevID
        {
            get
            {
                return FHostChl.DevID;
            }
        }
       
        /// <summary>
        /// 使能
        /// </summary>
        public bool Enabled
        {
            get
            {
                return FHostChl.Enabled;
            }
        }
      
        /// <summary>
        /// 为自动测试状态
        /// </summary>
        public bool IsAutotest
        {
            get
            {
                return FHostChl.IsAutoTest;
            }
        }
        /// <summary>
        /// 设备通道对象。
        /// </summary>
        public THostChl HostChl
        {
            get
            {
                return FHostChl;
            }
        }

        /// <summary>
        /// 新放电模式?
        /// </summary>
        public bool IsMFDischarge()
        {
            // The threshold sits just below 2.09. A version that arrives as a double slightly
            // under 2.09 still counts as the new discharge mode.
            return HostChl.Ver >= 2.08999;
        }
        /// <summary>
        /// 实时采集数据
        /// </summary>
        public TRXTimeSlice CapData
        {
            get
            {
                return FCapData;
            }
        }

        /// <summary>
        /// dat文件记录类
        /// </summary>
        public TRecordDAT_V2 RecordDAT
        {
            get
            {
                return FRecordDAT;
            }
        }

        /// <summary>
        /// 错误处理
        /// </summary>
        public TChlPageTXErr TXErrObj
        {
            get
            {
                return FTXErrObj;
            }
        }
        #endregion

        #region "内部函数"

        /// <summary>
        /// TChlPageZTOptions.szoErrorMeasData
        /// </summary>
        public bool InZTOption(TChlPageZTOptions AFlag)
        {
            // True only when every bit of AFlag is set. For example, after DoError has added
            // szoErrorMeasData, InZTOption(szoErrorMeasData) returns true until DoTestData removes
            // it.
            return (FZTOption & AFlag) == AFlag;
        }
        public void AddZTOption(TChlPageZTOptions AFlag)
        {
            // Adding a flag that is already set changes nothing.
            FZTOption |= AFlag;
        }
        public void RemoveZTOption(TChlPageZTOptions AFlag)
        {
            // Removing a flag that is not set changes nothing.
            FZTOption &= ~AFlag;
        }
        #endregion
        #region "数据监听"
        /// <summary>
        /// Stores the autotest on-time so that DTOnTimeAutoTest can show it. StartTest and
        /// StartAutotest reset it to 0.
        /// </summary>
        public void DoAutoTestSlice(TAutotestChlSlice AObj)
        {
            FOnTime = AObj.OnTime;
        }

        /// <summary>
        /// Any valid data slice ends the warning state that DoError set. The order matters because
        /// _ListeningLowU reads FCapData, so the new slice must be loaded first.
        /// </summary>
        public void DoTestData(TRXTimeSlice AObj)
        {
            // Loads AObj through FCapData.Assigned instead of replacing the field, so the object
            // returned by CapData stays the same instance.
            FCapData.Assigned(AObj);

            RemoveZTOption(TChlPageZTOptions.szoErrorMeasData);

            #region "启用低压提示"
            _ListeningLowU();
            #endregion
            // 数据记录到dat文件中去
            FRecordDAT.WriteData(AObj);
        }
        
        /// <summary>
        /// 监听电压低
        /// </summary>
        private void _ListeningLowU()
        {
            // When the hint is disabled in the configuration, FbLowUHint keeps whatever value it
            // last had.
            if (!AfxAppConfig.EnabledLowUHint)
            {
                return;
            }
            // While the channel is off, the hint is neither set nor cleared here. It stays at its
            // previous value.
            if (!FCapData.IsON)//关断不监听低电压
            {
                return;
            }
            // Example: LowUHintValue 1.0 and VValue 0.5 gives true. A later ON slice with VValue
            // 1.2 gives false.
            FbLowUHint = FCapData.VValue < AfxAppConfig.LowUHintValue;
        }

        /// <summary>
        /// Only eofStop raises the error-measurement flag. Other error flags leave FZTOption
        /// unchanged.
        /// </summary>
        public void DoError(TWMErrorObj AObj)
        {
            // 已经是OFF状态
            if (AObj.ErrorFlag == THostErrorFlag.eofStop)
            {
                AddZTOption(TChlPageZTOptions.szoErrorMeasData);
            }
        }

        #endregion

        // 清理错误标志
        public void ClearTXErr()
        {
            // Called by TChlPageTXErr once its retry countdown runs out.
            HostChl.ClearTXError();
        }
        public void ClearDevErr()
        {
            // The local hint is cleared before the device write, so it stays cleared even if the
            // write fails. The next ON slice with low voltage sets it again.
            FbLowUHint = false;
            string S;
            // Writes 0 to register 304 under the channel lock. The status text returned in S is
            // discarded.
            HostChl.WriteIntegerLock(304, 0, out S);//清除低压提示
        }

        #region "寄存器常量"
        public Decimal ReadRegValue(int ARegAddr, Decimal ADefault = 0)
        {
            // Register values live in an ini section named after the device NID, keyed by the
            // decimal address, such as key "304". Decimal values pass through double, so they keep
            // only double precision.
            return Convert.ToDecimal(PublicSys.ReadIniDouble(DevID.NID, ARegAddr.ToString(), Decimal.ToDouble(ADefault)));
        }
        public string ReadRegValue(int ARegAddr, string ADefault)
        {
            return PublicSys.ReadIniStr(DevID.NID, ARegAddr.ToString(), ADefault);
        }
        public double ReadRegValueFloat(int ARegAddr, double ADefault = 0)
        {
            return PublicSys.ReadIniDouble(DevID.NID, ARegAddr.ToString(), ADefault);
        }
        public int ReadRegValueInt(int ARegAddr, int ADefault = 0)
        {
            return PublicSys.ReadIniInt(DevID.NID, ARegAddr.ToString(), ADefault);
        }

        public void WriteRegValue(int ARegAddr, int AValue)
        {
            PublicSys.WriteIniInt(DevID.NID, ARegAddr.ToString(), AValue);
        }
        public void WriteRegValue(int ARegAddr, Decimal AValue)
        {
            PublicSys.WriteIniDouble(DevID.NID, ARegAddr.ToString(), Decimal.ToDouble(AValue));
        }
        public void WriteRegValue(int ARegAddr, String AValue)
        {
            PublicSys.WriteIniStr(DevID.NID, ARegAddr.ToString(), AValue);
        }
        public void WriteRegValue(int ARegAddr, double AValue)
        {
            PublicSys.WriteIniDouble(DevID.NID, ARegAddr.ToString(), AValue);
        }


        /// <summary>
        /// Builds &lt;app path&gt;SEQFile\&lt;NID&gt;.xml. The folder is created first, so a caller
        /// can write to the returned path straight away.
        /// </summary>
        public string GetSEQFileName()
        {
            string S = PublicSys.afxGetAppPath() + "SEQFile";
            PublicSys.ForceDirectories(S);
            return S + @"\" + DevID.NID + ".xml";
        }
        #endregion
        #region "测试动作"

        public void StartTest()
        {
            // Resets the autotest on-time and then switches the channel input on with PutInput(1).
            FOnTime = 0;
            FHostChl.PutInput(1);
        }

        public void StopTest(bool AbOFF)
        {
            // While the error-measurement flag is set, the method returns before PutInput(0), so
            // the input is not switched off from here.
            if (InZTOption(TChlPageZTOptions.szoErrorMeasData))
            {
                return;
            }

            // ON错误事件
            if (AbOFF)
            {
                // Otherwise the input is switched off only when the caller passes AbOFF true.
                FHostChl.PutInput(0);
            }
        }

        public void StartAutotest()
        {
            FOnTime = 0;
        }

        public void StopAutotest()
        {

        }
        #endregion
        #region "数据显示"
        /// <summary>
        /// 通道是否开启
        /// </summary>
        public bool IsON
        {
            get
            {
                return FCapData.IsON;
            }
        }
        /// <summary>
        /// 警告错误
        /// </summary>
        public bool IsWarning
        {
            // The warning state is exactly the szoErrorMeasData flag, so it lasts from a stop
            // error until the next data slice arrives.
            get
            {
                return InZTOption(TChlPageZTOptions.szoErrorMeasData);
            }
        }
        /// <summary>
        /// Each of DTVValue, DTAValue, DTPValue and DTRValue formats its cached value with that
        /// quantity's own decimal count (the *xsw field) through ShowNoneData.
        /// </summary>
        public string DTVValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.VValue, FCapData.Vxsw);
        }
        public string DTAValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.AValue, FCapData.Axsw);
        }

        public string DTPValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.PValue, FCapData.Pxsw);
        }

        public string DTRValue( bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(CapData.RValue, CapData.Rxsw);
        }
        public string DTTEMPValue( bool AShowDW = false)
        {
            // A temperature of zero or below is shown as "---" instead of a number.
            if (CapData.TValue <= 0)
            {
                return "---";
            }
            else
            {
                return PubTypes.ShowNoneData(CapData.TValue, CapData.Txsw);
            }
        }

        /// <summary>
        /// 返回放电时间
        /// </summary>
        public string DTOnTime()
        {
            // Uses the on-time reported in the live slice, formatted as seconds. DTOnTimeAutoTest
            // uses FOnTime instead.
            return TjcFuncDateTime.MyIntToStrTime_Sec(FCapData.OnTime);
        }

        /// <summary>
        /// 自动测试ON状态。
        /// </summary>
        public string DTOnTimeAutoTest()
        {
            return TjcFuncDateTime.MyIntToStrTime(FOnTime, false);
        }

        public string DTDevState()
        {
            return _GetStateStr(FCapData);
        }

        /// <summary>
        /// 返回状态标志列表。
        /// </summary>
        public string _GetStateStr(TRXTimeSlice AObj)
        {
            // Appends ",NAME" for each set state in a fixed order, then drops the leading comma.
            // Example: OC and OT set gives ",OC,OT", which becomes "OC,OT". No states gives "".
            StringBuilder vListStr = new StringBuilder();
            if (AObj.InChlStates(TDevChlStates.OC))
            {
                vListStr.Append(",OC");
            }
            if (AObj.InChlStates(TDevChlStates.OV))
            {
                vListStr.Append(",OV");
            }
            if (AObj.InChlStates(TDevChlStates.OP))
            {
                vListStr.Append(",OP");
            }
            if (AObj.InChlStates(TDevChlStates.OT))
            {
                vListStr.Append(",OT");
            }
            if (AObj.InChlStates(TDevChlStates.RV))
            {
                vListStr.Append(",RV");
            }
            if (AObj.InChlStates(TDevChlStates.RC))
            {
                vListStr.Append(",RC");
            }
            if (AObj.InChlStates(TDevChlStates.OVP))
            {
                vListStr.Append(",OVP");
            }
            if (AObj.InChlStates(TDevChlStates.OCP))
            {
                vListStr.Append(",OCP");
            }
            if (AObj.InChlStates(TDevChlStates.OPP))
            {
                vListStr.Append(",OPP");
            }
            // The low-voltage hint comes from this page's FbLowUHint, not from AObj. Its text is
            // read from the language file and always goes last.
            if (FbLowUHint)
            {
                string vs1 = G_AppGlobal.Lang.ReadHint("TChannelPage_GetSTateStr", "无电压");
                vListStr.Append("," + vs1);
            }

            string vr1 = vListStr.ToString();
            // The guard is needed because Remove(0,1) on an empty string throws
            // ArgumentOutOfRangeException.
            if (vr1 != "")
            {
                vr1 = vr1.Remove(0,1);
            }
            return vr1;
        }

        /// <summary>
        /// 返回MODE和功能提示。
        /// </summary>
        public string DTModeFunc()
        {
            string vs1;
            if (IsAutotest)
            {
                // In autotest the mode text gets a "SEQ," prefix, for example "SEQ,<mode text>".
                vs1 = string.Format("SEQ,{0}", NAPIConst.GetDevFuncStr(FCapData.ModeFunc));
            }
            else
            {
                vs1 = NAPIConst.GetDevFuncStr(FCapData.ModeFunc);
            }
            return vs1;
        }

        /// <summary>
        /// 返回ON颜色
        /// </summary>
        public void DTOnColor(out Color AColor, out string AText )
        {
            // The checks run in order and later ones overwrite earlier ones, so Error beats ON and
            // ON beats OFF. A channel that is on and in warning shows "Error" in the warning
            // colour.
            AColor = PubTypes.C_OnZT_Color_None;
            AText = "OFF";
            if ( IsON )
            {
                AColor = PubTypes.C_OnZT_Color_Running ;
                AText = "ON";
            }
            if ( IsWarning )
            {
                AColor = PubTypes.C_OnZT_Color_Warning;
                AText = "Error";
            }
        }

        /// <summary>
        /// These titles stay empty until LoadObj runs, and the DTRet rows that use them have an
        /// empty title until then.
        /// </summary>
        private static string C_DTRet_1 = "";
        private static string C_DTRet_SEQ_2 = "";
        private static string C_DTRet_SEQ_3 = "";
        private static string C_DTRet_SEQ_3_std = "";
        private static string C_DTRet_SEQ_4 = "";
        private static string C_DTRet_SEQ_Pass = "";

        //加载ini文件中的内容到变量中
        public static void LoadObj()
        {
            C_DTRet_1 = G_AppGlobal.Lang.ReadHint("TChannelPage_DTRet", "实时容量");
            C_DTRet_SEQ_2 = G_AppGlobal.Lang.ReadHint("TChannelPage_DTRet2", "工步");
            C_DTRet_SEQ_3 = G_AppGlobal.Lang.ReadHint("TChannelPage_DTRet3", "工步循环");
            C_DTRet_SEQ_4 = G_AppGlobal.Lang.ReadHint("TChannelPage_DTRet4", "序列循环");
            C_DTRet_SEQ_3_std = G_AppGlobal.Lang.ReadHint("TChannelPage_DTRet3_Std", "序列");
            C_DTRet_SEQ_Pass = G_AppGlobal.Lang.ReadHint("TChannelPage_DTRetPass", "结果");
        }

        /// <summary>
        /// 返回计算数据
        /// </summary>
        /// <param name="AIndex">列表下标，由0开始.</param>
        /// <param name="AS1">返回标题.AS2返回行内容</param>
        public void DTRet(int AIndex, out string AS1, out string AS2)
        {
            // Both outputs start empty. Modes not listed here, and row indices a formatter does
            // not handle, return empty strings, which DTRetToLine treats as no row. OPP reuses
            // _DTRetOCP, which checks ModeFunc itself to choose its text.
            AS1 = "";
            AS2 = "";
            switch (FCapData.ModeFunc)
            {
                // 放电
                case TDevModeFunc.Discharge:
                    _DTRetDischarge(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.SEQ:
                    _DTRetSEQ(AIndex, ref AS1, ref AS2);
                    break;

                case TDevModeFunc.OCP:
                    _DTRetOCP(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.OVP:
                    _DTRetOVP(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.OPP:
                    _DTRetOCP(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.LoadEffect:
                    _DTRetLE(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.DynScan:
                    _DTRetDynS(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.TimeTest:
                    _DTRetTimeMeasure(AIndex, ref AS1, ref AS2);
                    break;
            }
        }
        private void _DTRetDischarge(int AIndex, ref string AS1, ref string AS2)
        {
            // Only row 0 exists: capacity in mAh with one decimal, followed by the unit caption.
            if (AIndex == 0)
            {
                AS1 = C_DTRet_1;

                AS2 = PublicSys.MyFormatFloat(FCapData.DischargeAH, 1) 
                    + PubTypes.PutReplaceDWCaption("[MAH]", "");
            }
        }


        /// <summary>
        /// 序列当前工步数据显示
        /// </summary>
        private void _DTRetSEQ(int AIndex, ref string AS1, ref string AS2)
        {
            // A positive SEQStep selects the three-field layout for rows 0 to 2. Otherwise the
            // step data is unpacked from SEQV3State.
            if (FCapData.SEQStep > 0)// V3.05版本以下的序列执行工步
            {
                if (AIndex == 0)
                {
                    AS1 = C_DTRet_SEQ_2;
                    AS2 = FCapData.SEQStep.ToString();
                }
                else if (AIndex == 1)
                {
                    AS1 = C_DTRet_SEQ_3;
                    AS2 = FCapData.SEQStepLoop.ToString();
                }
                else if (AIndex == 2)
                {
                    AS1 = C_DTRet_SEQ_4;
                    AS2 = FCapData.SEQLoopNum.ToString();
                }
            }
            else
            {
                // SEQV3State packs three bytes: bits 0-7 hold pass/fail, bits 8-15 the step, bits
                // 16-23 the sequence. Example: 0x030201 gives vPF=1 (PASS), vStepL=2, vSEQL=3.
                int vState = FCapData.SEQV3State;
                int vPF = vState & 0xff;
                int vStepL = (vState >> 8) & 0xff;
                int vSEQL = (vState >> 16) & 0xff;


                if (AIndex == 0)// 序列
                {
                    AS1 = C_DTRet_SEQ_3_std;
                    AS2 = vSEQL.ToString();
                }
                else if (AIndex == 1)
                {
                    AS1 = C_DTRet_SEQ_2;
                    AS2 = vStepL.ToString();
                }
                else if (AIndex == 3)
                {
                    // A pass/fail byte of 0 means there is no result yet, so the row stays empty.
                    if (vPF == 0)
                    {
                        return;
                    }

                    // The title is set before the value check. A byte above 2 leaves AS2 empty, so
                    // DTRetToLine drops the row.
                    AS1 = C_DTRet_SEQ_Pass;


                    if (vPF == 1)
                    {
                        AS2 = "PASS";
                    }
                    else if (vPF == 2)
                    {
                        AS2 = "FAIL";
                    }
                }
            }

        }

        /// <summary>
        /// OCP回归
        /// </summary>
        private void _DTRetOCP(int AIndex, ref string AS1, ref string AS2)
        {
            // All result formatters read the same ZHRetOCP slot. A null slot or State 0 means
            // there is no OCP/OPP result yet.
            TZHRetSlice vObj = FCapData.ZHRetOCP;

            if (vObj == null)
            {
                return;
            }

            if (vObj.State == 0)
            {
                return;
            }


            // Row 0 sets only the value and no title. State 1 means the test was cut off by
            // voltage, and State 2 by current (OCP) or power (OPP).
            if (AIndex == 0)
            {
                if (FCapData.ModeFunc == TDevModeFunc.OCP)
                {
                    if (vObj.State == 1)
                    {
                        AS2 = "Cut-VOL";
                    }
                    else if (vObj.State == 2)
                    {
                        AS2 = "Cut-CUR";
                    }
                }
                else if (FCapData.ModeFunc == TDevModeFunc.OPP)
                {
                    if (vObj.State == 1)
                    {
                        AS2 = "Cut-VOL";
                    }
                    else if (vObj.State == 2)
                    {
                        AS2 = "Cut-POWER";
                    }
                }
            }
            else if (AIndex == 1)
            {
                // Rows 1 to 5 use fixed titles written in the code rather than language-file
                // hints.
                AS1 = "最大功率";
                AS2 = PublicSys.MyFormatFloat(vObj.Value1, vObj.Xsw1)
                + PubTypes.PutReplaceDWCaption("[W]", "");
            }

            else if (AIndex == 2)
            {
                AS1 = "最大电压";
                AS2 = PublicSys.MyFormatFloat(vObj.Value2, vObj.Xsw2)
                + PubTypes.PutReplaceDWCaption("[V]", "");
            }
            else if (AIndex == 3)
            {
                AS1 = "最大电流";
                AS2 = PublicSys.MyFormatFloat(vObj.Value3, vObj.Xsw3)
                + PubTypes.PutReplaceDWCaption("[A]", "");
            }
            else if (AIndex == 4)
            {
                AS1 = "功率时间";
                // The two time values are formatted with no decimals.
                AS2 = vObj.Value4.ToString("0") + PubTypes.PutReplaceDWCaption("[TMS]", "");
            }
            else if (AIndex == 5)
            {
                AS1 = "截止时间";
                AS2 = vObj.Value5.ToString("0") + PubTypes.PutReplaceDWCaption("[TMS]", "");
            }
        }

        /// <summary>
        /// 负载
        /// </summary>
        private void _DTRetLE(int AIndex, ref string AS1, ref string AS2)
        {
            // Load-effect results are shown only when State is 1. Any other state leaves all rows
            // empty.
            TZHRetSlice vObj = FCapData.ZHRetOCP;

            if (vObj == null)
            {
                return;
            }

            if (vObj.State != 1)
            {
                return;
            }

            if (AIndex == 0)
            {
                AS1 = "调整率";
                // The regulation value gets a literal percent sign instead of a unit caption.
                AS2 = PublicSys.MyFormatFloat(vObj.Value1, vObj.Xsw1) + "%";
            }

            else if (AIndex == 1)
            {
                AS1 = "电压差";
                AS2 = PublicSys.MyFormatFloat(vObj.Value2, vObj.Xsw2)
                + PubTypes.PutReplaceDWCaption("[V]", "");
            }
            else if (AIndex == 2)
            {
                AS1 = "电源内阻";
                AS2 = PublicSys.MyFormatFloat(vObj.Value3, vObj.Xsw3)
                + PubTypes.PutReplaceDWCaption("[R]", "");
            }
        }

        /// <summary>
        /// DynS的数据回归
        /// </summary>
        private void _DTRetDynS(int AIndex, ref string AS1, ref string AS2)
        {
            // Like load effect, the dynamic-scan rows appear only when State is 1.
            TZHRetSlice vObj = FCapData.ZHRetOCP;

            if (vObj == null)
            {
                return;
            }

            if (vObj.State != 1)
            {
                return;
            }

            if (AIndex == 0)
            {
                AS1 = "最小电压";
                AS2 = PublicSys.MyFormatFloat(vObj.Value1, vObj.Xsw1)
                + PubTypes.PutReplaceDWCaption("[V]", "");
            }

            else if (AIndex == 1)
            {
                AS1 = "最大电压";
                AS2 = PublicSys.MyFormatFloat(vObj.Value2, vObj.Xsw2)
                + PubTypes.PutReplaceDWCaption("[V]", "");
            }
        }
        /// <summary>
        /// 时间测试。
        /// </summary>
        private void _DTRetTimeMeasure(int AIndex, ref string AS1, ref string AS2)
        {
            TZHRetSlice vObj = FCapData.ZHRetOCP;

            if (vObj == null)
            {
                return;
            }

            // Unlike load effect and dynamic scan, the time test shows its result only when State
            // is 0.
            if (vObj.State != 0)
            {
                return;
            }

            if (AIndex == 0)
            {
                AS1 = "测试结果";
                AS2 = PublicSys.MyFormatFloat(vObj.Value1, 0)
                + PubTypes.PutReplaceDWCaption("[TMS]", "");
            }
        }
        /// <summary>
        /// OVP的数据回归
        /// </summary>
        private void _DTRetOVP(int AIndex, ref string AS1, ref string AS2)
        {
            TZHRetSlice vObj = FCapData.ZHRetOCP;

            if (vObj == null)
            {
                return;
            }

            // OVP results are also shown only when State is 0.
            if (vObj.State != 0)
            {
                return;
            }

            if (AIndex == 0)
            {
                AS1 = "最大电压";
                AS2 = PublicSys.MyFormatFloat(vObj.Value1, vObj.Xsw1)+ PubTypes.PutReplaceDWCaption("[V]", "");
            }

            else if (AIndex == 1)
            {
                AS1 = "响应时间";
                // The response time is formatted with no decimals and a millisecond-style unit
                // caption.
                AS2 = PublicSys.MyFormatFloat(vObj.Value2, 0) + PubTypes.PutReplaceDWCaption("[TMS]", "");
            }
        }
        /// <summary>
        /// 返回所有实时数据
        /// </summary>
        public string DTRetToLine()
        {
            // Collects rows 0 to 2 only, each as "title=value;", and skips rows whose value is
            // empty. Example for discharge: "<capacity title>=12.3<unit>;". Rows at index 3 and
            // above, such as the SEQ result, are not included.
            string vs1, vs2;

            StringBuilder vlist = new StringBuilder();

            DTRet(0, out vs1, out vs2);

            if (vs2 != "")
            {
                vlist.Append(vs1 + "=" + vs2 + ";");
            }

            DTRet(1, out vs1, out vs2);
            if (vs2 != "")
            {
                vlist.Append(vs1 + "=" + vs2 + ";");
            }

            DTRet(2, out vs1, out vs2);
            if (vs2 != "")
            {
                vlist.Append(vs1 + "=" + vs2 + ";");
            }

            return vlist.ToString();
        }
        /// <summary>
        /// 返回指定到的数据
        /// </summary>
        public string DTRetToLine(int AIndex,bool AVisibleS1 = false)
        {
            // Returns one row's value. The title and ':' are added in front only when AVisibleS1
            // is true and the title is not empty. OCP row 0 has no title, so it always returns
            // only its value.
            string vs1, vs2;

            StringBuilder vlist = new StringBuilder();

            DTRet(AIndex, out vs1, out vs2);

            if (vs2 != "")
            {
                if (AVisibleS1)
                {
                    if (!string.IsNullOrEmpty(vs1))
                    {
                        vlist.Append(vs1);
                        vlist.Append(':');
                    }
                }
                vlist.Append(vs2);
            }

            return vlist.ToString();
        }
        #endregion


    }


    /// <summary>
    /// 列表
    /// </summary>
    class TChlPageList : List<TChlPage>
    {
        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="AdevID">机器的设备索引</param>
        public TChlPage FindItem(TDevID AdevID)
        {
            // Linear scan that returns the first page whose DevID.Compare matches, or null when
            // none does.
            TChlPage vr1 = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    vr1 = this[i];
                    break;
                }
            }

            return vr1;
        }
    }


}
