/*
 * Keeps the display and control state of one device channel: the latest captured sample, a
 * communication-error flag and a history of judgement results. Samples come in through DoCapData,
 * which updates CapData, clears the TX-error state and writes the sample to the DAT recorder;
 * DoError sets that state, and DoZHRet adds judgement entries. While the TX-error state is set,
 * the test commands do nothing; otherwise they drive the host channel through PutInput. FHostChl
 * must be assigned after construction before any member that reads it is used. TChlPageList finds
 * pages by device ID and lists their captions.
 */
using System;
using CPub;
using CPub.Host;
using FenveDor;
using CPubBattery.APIInstrument;
using IXSATRA.APIInstrument;
using System.Collections.Generic;
using System.Text;
using CPubBattery;
using CPubBattery.Config;
using CPubBattery.Host;
using System.Drawing;


namespace IXSATRA.Host
{
    internal class TChlPage : TPubChlPage
    {
        /// <summary>
        /// Public field that the constructor never assigns. DevID, Enabled, the test commands and
        /// DTSetValue dereference it, so they throw until it is set.
        /// </summary>
        public THostChl FHostChl;

        private TRecordDAT_V2 FRecordDAT;
        private TPubChlPageTXErr FTXErrObj;

        private TRXTimeSlice FCapData;
        private TPubChlPageINI_V2 FINIMgr;

        /// <summary>
        /// Negative means not loaded yet. The ChkON getter fills it from setting 10010 on first
        /// read; after that it holds the cached flag.
        /// </summary>
        private int FChkON = -99;      //确认启停标志.查看启动界面是否选中!!

        /// <summary>
        /// Current unit suffix, read once in the constructor and appended to the limits in
        /// DTChkPDA. A later change of unit is not picked up here.
        /// </summary>
        private string FIdw;    //判定下、上限值.
        /// <summary>
        /// Judgement results in arrival order. The last entry decides IsNG, and the list length is
        /// NGCount. It is emptied by ClearNG, StartTest and Free.
        /// </summary>
        protected List<TSliceZHRet> FZHRetList;
         
        // ============================================================================
        //                         构造/析构函数..
        // ============================================================================
        public TChlPage()
        {
            FCapData = new TRXTimeSlice();

            // Each helper is given a reference back to this page before the page is used.
            FTXErrObj = new TPubChlPageTXErr();
            FTXErrObj.PutOwner(this);

            FRecordDAT = new TRecordDAT_V2();
            FRecordDAT.PutChlPage(this);

            FINIMgr = new TPubChlPageINI_V2();
            FINIMgr.PutChlPage(this);

            FZHRetList = new List<TSliceZHRet>();
            FIdw = G_AppGlobal.GetDWA(false);
        }

        public void Free()
        {
            FZHRetList.Clear();
        }

        //返回通道设备号信息.
        public override TDevID DevID => FHostChl.DevID;

        public bool Enabled => FHostChl.Enabled;     //通道是否使能!

        // ============================================================================
        //                                 接口函数..
        // ============================================================================

        ///允许测试的通道，在本机配置文件中进行保存,非测试机器,默认为0.
        public TPubChlPageINI_V2 INIMgr => FINIMgr;

        //是否确认启停状态.
        public bool ChkON
        {
            get
            {
                // Lazy load with a default of 1 (enabled). Later reads use the cached value
                // without touching the settings again.
                if (FChkON < 0) FChkON = INIMgr.ReadRegValueInt(10010, 1);
                return FChkON == 1;
            }
            // Updates the cache and persists the value at once, so the getter and the stored
            // setting stay in step.
            set { FChkON = value.MyBoolToInt(); INIMgr.WriteRegValue(10010, FChkON); }
        }

        //通道赋值..
        public THostChl HostChl => FHostChl;


        //采集的电池数据..
        public TRXTimeSlice CapData => FCapData;

        public TRecordDAT_V2 RecordDAT => FRecordDAT;

        public TCustomPubChlPageTXErr TXErrObj => FTXErrObj;

        // ============================================================================
        //                                 处理函数..
        // ============================================================================

        //更新电池数据..
        public void DoCapData(TRXTimeSlice AObj)
        {
            // FCapData is never reassigned, so the object returned by CapData stays the same
            // across updates.
            CapData.Assign(AObj);
            RemoveZTOption(TPubChlPageZTOptions.czTXError);     //注意:如果有错误,是不会采集数据的,所以移除错误状态!!!

            //写入到DAT文件..
            FRecordDAT.WriteData(AObj);
        }

        public void DoError(TPubWMErrorObj AObj)
        {
            // Only fgError sets the TX-error state. Other flags leave the current state as it is,
            // and the next DoCapData clears it.
            if (AObj.ErrorFlag == TPubHostErrorFlag.fgError) {
                AddZTOption(TPubChlPageZTOptions.czTXError);
            }
        }

        //TXError状态..
        public override void ClearTXErr()
        {
            HostChl.ClearTXError();
        }

        // 设备..Error
        public void ClearDevErr()
        {

        }

        #region "测试功能函数.."

        //启动测试..
        public void StartTest()
        {
            // Commands are dropped silently while the TX-error state is set. PutInput(1) switches
            // the channel on, and ClearNG runs afterwards so results from a previous run are not
            // counted.
            if (IsTXError) return;
            FHostChl.PutInput(1);
            ClearNG();      //点击开始后需要做执行NG清除操作
        }

        //停止测试..
        public void StopTest(bool AbOFF)
        {
            if (IsTXError) return;
            // With AbOFF false, StopTest sends nothing.
            if (AbOFF) FHostChl.PutInput(0);
        }

        //OFF..
        public void PutDevOFF()
        {
            if (IsTXError) return;
            FHostChl.PutInput(0);
        }
        #endregion

        // ============================================================================
        //                                 界面数据处理接口..
        // ============================================================================

        public bool IsON => FCapData.IsON;

        /// <summary>
        /// AShowDW is ignored. Decimal places come from the sample's own Vxsw, Axsw and Pxsw.
        /// </summary>
        public string DTVValue(bool AShowDW = false) => FCapData.VValue.ShowNoneData(FCapData.Vxsw);
        public string DTAValue(bool AShowDW = false) => FCapData.AValue.ShowNoneData(FCapData.Axsw);
        public string DTPValue(bool AShowDW = false) => FCapData.PValue.ShowNoneData(FCapData.Pxsw);

        public string DTOnTime()
        {
            return "";
        }

        public string DTDevState()
        {
            // The error count is shown only when IsBRIVALIOCode is set; otherwise the state column
            // is empty.
            if (G_AppGlobal.IsBRIVALIOCode)
            {
                return _GetErrorTickCount();
            }

            return "";
        }

        public string _GetStateStr(TRXTimeSlice AObj)
        {
            var sb = new StringBuilder();

            string AS = sb.ToString();
            if (AS != "") AS = AS.Remove(0, 1);
            return AS;
        }

        /// <summary>
        /// 获取错误次数
        /// </summary>
        /// <returns></returns>
        public string _GetErrorTickCount()
        {
            // Every stored judgement entry is counted, whether or not its Detect is set. For
            // example, three entries give "错误次数:3".
            if (NGCount > 0)
            {
                return $"错误次数:{NGCount}";
            }

            return "";
        }

        public string DTModeFunc()
        {
            string AS = NAPIConst.GetDevFuncStr(FCapData.ModeFunc);
            // The delay marker is appended only when TestDelayVal is nonzero and the mode text is
            // non-empty.
            if (FCapData.TestDelayVal != 0 && AS != "")
            {
                AS += "<" + LangMRs.CCHLPage_GZMN + ">";
            }

            return AS;
        }

        public void DTOnColor(out Color AColor, out string AText)
        {
            AColor = PubTypes.C_OnZT_Color_None;
            AText = "OFF";
            // The checks run in order, so a warning overrides ON. ON with a warning shows the
            // warning colour and "Error"; neither gives the None colour and "OFF".
            if (IsON)
            {
                AColor = PubTypes.C_OnZT_Color_Running;
                AText = "ON";
            }

            if (IsWarning)
            {
                AColor = PubTypes.C_OnZT_Color_Warning;
                AText = "Error";
            }
        }

        public string DTAhValue(bool AShowDW = false) => FCapData.AhValue.ShowNoneData(FCapData.Ahxsw);

        public string DTSetValue()
        {
            // Formats as SetV with the voltage unit, then "; ", then SetA with the current unit.
            var AData = $"{HostChl.SetV}{G_AppGlobal.GetDWV(false)}; {HostChl.SetA}{G_AppGlobal.GetDWA(false)}";
            return AData;
        }

        public string DTChkPDA()
        {
            string AS;
            AS = "";
            if (AfxAppConfig.CheckPDAEnabled)
            {
                // Shows nothing when PDA checking is disabled or no limits exist. Otherwise it
                // shows "上下限:" followed by AMin~AMax and FIdw.
                if ((HostChl.ChkZHRet) != null)
                    AS = ($"上下限:{HostChl.ChkZHRet.AMin}~{ HostChl.ChkZHRet.AMax}{FIdw}");
            }
            return AS;
        }

        //判定NG..
        public List<TSliceZHRet> ZHRetList => FZHRetList;

        //清除当前的NG.
        public void ClearNG()
        {
            FZHRetList.Clear();
        }

        //当前是否为NG..
        public bool IsNG
        {
            get
            {
                bool AIsNG = false;
                // Only the newest entry matters: earlier entries with Detect set do not make IsNG
                // true once a newer entry has Detect unset.
                if (FZHRetList.Count > 0) AIsNG = FZHRetList[FZHRetList.Count - 1].Detect;
                return AIsNG;
            }
        }

        //获取NG次数
        public int NGCount => FZHRetList.Count;

        public void DoZHRet(TSliceZHRet AObj)
        {
            // Stores the result of Clone rather than AObj. Each call adds one entry, so NGCount
            // keeps growing until the list is cleared.
            TSliceZHRet AZHRetObj = AObj.Clone();
            FZHRetList.Add(AZHRetObj);
        }

        #region "计算结果解释.."

        public void DTRet(int AIndex, out string AS1, out string AS2)
        {
            AS1 = "";
            AS2 = "";

            // The current sample's mode picks the formatter. Modes not listed here, and indexes a
            // formatter does not handle, leave both strings empty, which the callers below read as
            // "no item".
            switch (FCapData.ModeFunc)
            {
                case TDevModeFunc.dmfCharge:
                    {
                        _DTRetCharge(AIndex, ref AS1, ref AS2);
                        break;
                    }
                case TDevModeFunc.dmfSeqX:
                    {
                        _DTRetSEQ(AIndex, ref AS1, ref AS2);
                        break;
                    }
                case TDevModeFunc.dmfSOC:
                    {
                        _DTRetSOC(AIndex, ref AS1, ref AS2);
                        break;
                    }
            }
        }

        private void _DTRetCharge(int AIndex, ref string AS1, ref string AS2)
        {
            // Charge mode has a single result row at index 1: the Ah value with its unit.
            if (AIndex == 1)
            {        //放出容量值..
                AS1 = LangMRs.RetDisCharge_Capa;
                AS2 = FCapData.AhValue.MyFormatFloat(FCapData.Ahxsw) + G_AppGlobal.GetDWAh(false);
            }
        }

        private void _DTRetSEQ(int AIndex, ref string AS1, ref string AS2)
        {
            // SEQ and SOC results both come from ZHRetOCP. A null value means no result yet, so
            // both strings stay empty.
            TPubZHRetSlice AObj = FCapData.ZHRetOCP;
            if (AObj == null) return;

            if (AIndex == 1)
            {            //Step..
                AS1 = LangMRs.RetSEQ_Step;
                AS2 = AObj.Value1.ToString();
            }
            else if (AIndex == 2)
            {       //Step Time..
                AS1 = LangMRs.RetSEQ_StepTime;
                // Indexes 1 and 3 print raw integers, while index 2 formats with Xsw2 and adds the
                // caption that PutReplaceDWCaption produces for "[TS]".
                AS2 = AObj.Value2.MyFormatFloat(AObj.Xsw2) + "[TS]".PutReplaceDWCaption("");
            }
            else if (AIndex == 3)
            {       //Cycle..
                AS1 = LangMRs.RetSEQ_Step_Cycle;
                AS2 = AObj.Value3.ToString();
            }
        }


        private void _DTRetSOC(int AIndex, ref string AS1, ref string AS2)
        {
            TPubZHRetSlice AObj = FCapData.ZHRetOCP;
            if (AObj == null) return;

            if (AIndex == 1)
            {            //Step..
                AS1 = LangMRs.RetSOC_Step;
                AS2 = AObj.Value1.ToString();
            }
            else if (AIndex == 2)
            {       //Capa
                AS1 = LangMRs.RetSOC_Capa;
                AS2 = AObj.Value2.MyFormatFloat(AObj.Xsw2) + G_AppGlobal.GetDWAh(false);
            }
            else if (AIndex == 3)
            {
                // Rows marked as no data are left empty, so the Voc and InR items disappear from
                // the formatted output.
                if (!AObj.Value3.CheckIsNoneData())
                {
                    AS1 = LangMRs.RetSOC_Voc;     //Voc
                    AS2 = (AObj.Value3.MyFormatFloat(AObj.Xsw3)) + G_AppGlobal.GetDWV(false);
                }
            }
            else if (AIndex == 4)
            {
                if (!AObj.Value4.CheckIsNoneData())
                {
                    AS1 = LangMRs.RetSOC_InR;     //Inr
                    AS2 = (AObj.Value4.MyFormatFloat(AObj.Xsw4)) + G_AppGlobal.GetInRDW(false);
                }
            }
        }

        #endregion

        #region "DTRet..格式化"

        public string DTRetToLine()
        {
            string AS1;
            string AS2;

            StringBuilder sb = new StringBuilder();

            // Requests indexes 0, 1 and 2 in turn, adding "label=value;" for each non-empty value.
            // Index 0 matches no formatter branch, so only indexes 1 and 2 can contribute; SOC
            // rows 3 and 4 never appear in this line.
            DTRet(0, out AS1, out AS2);
            if (AS2 != "") sb.Append(AS1 + "=" + AS2 + ";");

            DTRet(1, out AS1, out AS2);
            if (AS2 != "") sb.Append(AS1 + "=" + AS2 + ";");

            DTRet(2, out AS1, out AS2);
            if (AS2 != "") sb.Append(AS1 + "=" + AS2 + ";");

            return sb.ToString();
        }

        public string DTRetToLine(int AIndex, bool AVisibleS1 = false)
        {
            string AS1;
            string AS2;
            StringBuilder sb = new StringBuilder();

            DTRet(AIndex, out AS1, out AS2);
            if (AS2 != "")
            {
                // The label and ':' are prefixed only when requested and the label is non-empty;
                // otherwise only the value is returned.
                if (AVisibleS1 && !string.IsNullOrEmpty(AS1))
                {
                    sb.Append(AS1);
                    sb.Append(':');
                }
                sb.Append(AS2);
            }

            return sb.ToString();
        }
        #endregion
    }
    internal class TChlPageList : List<TChlPage>
    {
        public TChlPage FindItem(TDevID AdevID)
        {
            TChlPage AHostChl = null;
            // Linear scan in list order; the first page whose DevID matches wins, and null is
            // returned if none matches.
            for (int i = 0; i < Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    AHostChl = this[i];
                    break;
                }
            }
            return AHostChl;
        }

        public List<string> GetCaptionToList()
        {
            List<string> ANewItems = new List<string>();

            for (int i = 0; i < Count; i++)
            {
                // One caption per page, in list order, so the indexes line up with the pages.
                ANewItems.Add(this[i].DevID.GetCaption());
            }

            return ANewItems;
        }
    }

    //此结构用于讲数据传给主进程写数据..
    class THostChlMNData
    {
        //方法..
        public TDevModeFunc ModeFunc { get; set; }
        //数据..
        public bool IsON { get; set; }              //是否ON状态..
        public double VValue { get; set; }
        public double AValue { get; set; }
        /// <summary>
        /// Derived as the absolute product, so power is never negative. For example, VValue 3.6 and
        /// AValue -2 give 7.2.
        /// </summary>
        public double PValue => Math.Abs(VValue * AValue);

    }
}
