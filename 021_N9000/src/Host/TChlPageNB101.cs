using System.Collections.Generic;
using System.Drawing;
using System.Text;
using CPub.Host;
using CPubBattery.APIInstrument;
using CPubBattery.Host;
using FenveDor;
using N8352.APIInstrument;

namespace N9000.Host
{
    /// <summary>
    /// NB101单通道界面类: the latest slice of an NB101 host channel (THostChlNB101), its texts for
    /// the list and card views, recording (TRecordDATNB101) and the saved register values of the
    /// dialogs (INIMgr).
    /// </summary>
    internal class TChlPageNB101 : TCustomChlPage
    {
        public THostChlNB101 FHostChl;
        private TRXTimeSlice FCapData;
        private TRecordDATNB101 FRecordDAT;
        private TPubChlPageINI_V2 FINIMgr;

        public TChlPageNB101()
        {
            FCapData = new TRXTimeSlice();
            FRecordDAT = new TRecordDATNB101();
            FRecordDAT.PutChlPage(this);
            FINIMgr = new TPubChlPageINI_V2();
            FINIMgr.PutChlPage(this);
        }

        public override TDevID DevID
        {
            get { return FHostChl.DevID; }
        }

        public override bool Enabled
        {
            get { return FHostChl.Enabled; }
        }

        public THostChlNB101 HostChl
        {
            get { return FHostChl; }
        }

        public TRXTimeSlice CapData
        {
            get { return FCapData; }
        }

        public TRecordDATNB101 RecordDAT
        {
            get { return FRecordDAT; }
        }

        public TPubChlPageINI_V2 INIMgr
        {
            get { return FINIMgr; }
        }

        public override string GetPortName()
        {
            return FHostChl.PortName;
        }

        /// <summary>
        /// 处理时间切片数据: the slice becomes the channel's data and is recorded; fresh data ends
        /// a communication warning.
        /// </summary>
        public void DoCapData(TRXTimeSlice AObj)
        {
            FCapData = AObj;
            RemoveZTOption(CPub.Host.TPubChlPageZTOptions.ErrorCapData);
            FRecordDAT.WriteData(AObj);
        }

        public void DoError(TPubWMErrorObj AObj)
        {
            if (AObj.ErrorFlag == TPubHostErrorFlag.PubError)
            {
                AddZTOption(CPub.Host.TPubChlPageZTOptions.ErrorCapData);
            }
        }

        public override void ClearTXErr()
        {
            FHostChl.ClearTXError();
        }

        public override void StartTest()
        {
            FHostChl.PutInput(1);
        }

        public override void StopTest(bool AbOFF)
        {
            if (AbOFF)
            {
                FHostChl.PutInput(0);
            }
        }

        public void PutDevOFF()
        {
            FHostChl.PutInput(0);
        }

        /// <summary>
        /// 输出后自动测试: a mode dialog switches the output on after its settings.
        /// </summary>
        public bool ChkON { get; set; }

        public override bool IsON
        {
            get { return FCapData.IsON; }
        }

        #region 显示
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

        public string DTAhValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.AhValue, FCapData.Ahxsw);
        }

        public string DTDVMValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.DVMV, FHostChl.RegAddrPZ.GetDVMXsw());
        }

        /// <summary>
        /// -99 (THostChlNB101.GetDVM) means no AC+DC value.
        /// </summary>
        public string DTACDC(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.ACDC, FCapData.Vxsw);
        }

        /// <summary>
        /// OnTime is held in milliseconds (THostChlNB101.GetOnTime).
        /// </summary>
        public string DTOnTime()
        {
            return TjcFuncDateTime.MyIntToStrTime_Sec(FCapData.OnTime / 1000);
        }

        /// <summary>
        /// The mode's name, marked when the test delay is set.
        /// </summary>
        public string DTModeFunc()
        {
            string AS = NAPIConst.GetDevFuncStr(FCapData.ModeFunc);
            if (FCapData.TestDelayVal != 0 && AS != "")
            {
                AS += "<" + LangMRs.CCHLPage_GZMN + ">";
            }
            return AS;
        }

        /// <summary>
        /// 电流量程: the text of the range code the device reports, as LoadDLRangeTwo lists them.
        /// </summary>
        public string DTARangeTwo()
        {
            TStringList LList = new TStringList();
            List<int> LRangList = new List<int>();
            FHostChl.LoadDLRangeTwo(LList, LRangList, false);
            int LIndex = LRangList.IndexOf(FCapData.ARange);
            return LIndex < 0 ? "" : LList[LIndex];
        }

        /// <summary>
        /// 保护状态: the state bits THostChlNB101 reads from the capture block, comma separated.
        /// </summary>
        public string DTDevState()
        {
            StringBuilder lS = new StringBuilder();
            if (FCapData.InChlStates(TDevChlStates.Dcc))
                lS.Append(",Dcc");
            if (FCapData.InChlStates(TDevChlStates.OCP))
                lS.Append(",OCP");
            if (FCapData.InChlStates(TDevChlStates.REV))
                lS.Append(",REV");
            if (FCapData.InChlStates(TDevChlStates.Pmax))
                lS.Append(",Pmax");
            if (FCapData.InChlStates(TDevChlStates.Vmax))
                lS.Append(",Vmax");
            if (FCapData.InChlStates(TDevChlStates.Persis))
                lS.Append(",Persis");
            string lWS = lS.ToString();
            return lWS == "" ? lWS : lWS.Remove(0, 1);
        }

        /// <summary>
        /// Error overrides ON, and ON overrides OFF.
        /// </summary>
        public void DTOnColor(out Color AColor, out string AText)
        {
            AColor = PubTypes.C_OnZT_Color_None;
            AText = "OFF";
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

        /// <summary>
        /// 实时结果: the charge capacity, or the SOC and SEQ blocks (THostChlNB101.GetZHRetSOC,
        /// GetZHRetSEQ); other modes and rows give empty texts.
        /// </summary>
        public void DTRet(int AIndex, out string AS1, out string AS2)
        {
            AS1 = "";
            AS2 = "";
            TPubZHRetSlice lZH = FCapData.ZHRetOCP;
            if (FCapData.ModeFunc == TDevModeFunc.Charge)
            {
                if (AIndex == 1) { AS1 = LangMRs.RetDisCharge_Capa; AS2 = FCapData.AhValue.MyFormatFloat(FCapData.Ahxsw) + G_AppGlobal.GetDWAh(false); }
            }
            else if (lZH == null)
            {
                return;
            }
            else if (FCapData.ModeFunc == TDevModeFunc.SOC)
            {
                if (AIndex == 1) { AS1 = LangMRs.RetSOC_Step; AS2 = lZH.Value1.ToString(); }
                else if (AIndex == 2) { AS1 = LangMRs.RetSOC_Capa; AS2 = lZH.Value2.MyFormatFloat(lZH.Xsw2) + G_AppGlobal.GetDWAh(false); }
                else if (AIndex == 3 && FHostChl.EnabledOCV()) { AS1 = LangMRs.RetSOC_Voc; AS2 = lZH.Value3.MyFormatFloat(lZH.Xsw3) + G_AppGlobal.GetDWV(false); }
                else if (AIndex == 4 && FHostChl.EnabledOCV()) { AS1 = LangMRs.RetSOC_InR; AS2 = lZH.Value4.MyFormatFloat(lZH.Xsw4) + G_AppGlobal.GetInRDW(false); }
            }
            else if (FCapData.ModeFunc == TDevModeFunc.SEQ)
            {
                if (AIndex == 1) { AS1 = LangMRs.RetSEQ_Step; AS2 = lZH.Value1.ToString(); }
                else if (AIndex == 2) { AS1 = LangMRs.RetSEQ_StepTime; AS2 = lZH.Value2.MyFormatFloat(lZH.Xsw2) + G_AppGlobal.GetDWTms(false); }
                else if (AIndex == 3) { AS1 = LangMRs.RetSEQ_Step_Cycle; AS2 = lZH.Value3.ToString(); }
            }
        }

        /// <summary>
        /// One result row as a list cell: the value, with "label:" before it when asked.
        /// </summary>
        public string DTRetToLine(int AIndex, bool AVisibleS1 = false)
        {
            string AS1;
            string AS2;
            DTRet(AIndex, out AS1, out AS2);
            if (AS2 == "")
                return "";
            if (AVisibleS1 && !string.IsNullOrEmpty(AS1))
                return AS1 + ":" + AS2;
            return AS2;
        }
        #endregion
    }
}
