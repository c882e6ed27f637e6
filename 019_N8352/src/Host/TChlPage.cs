/*
 * Wraps one host channel for the UI. DoCapData takes each new time slice, makes it the current
 * data, queues it for the plot under a lock and writes it to the recording. DoError marks
 * communication failures, and the next slice clears that mark. The DT* methods format the current
 * slice into page texts and colours, while start, stop and error clearing go straight to the host
 * channel. FHostChl is read without null checks, so it has to be assigned before any member that
 * forwards to it is used.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using CPub.DataFile;
using CPub.Host;
using CPubBattery.APIInstrument;
using CPubBattery.Host;
using FenveDor;
using N8352.APIInstrument;

namespace N8352.Host
{
    /// <summary>
    /// 单通道界面类: the latest slice of a host channel, its texts for the pages, the samples
    /// the plot has not drawn yet, recording and the saved register values.
    /// </summary>
    internal class TChlPage : TPubChlPage
    {
        /// <summary>
        /// Assigned from outside after construction, because DevID, Enabled, the commands and
        /// several DT* methods dereference it directly.
        /// </summary>
        public THostChl FHostChl;
        /// <summary>
        /// Each DoCapData call replaces it as a whole, so readers see the latest complete slice.
        /// </summary>
        private TRXTimeSlice FCapData;
        /// <summary>
        /// The list itself is the lock object in DoCapData and ClearCapDataList, so a reader going
        /// through CapDataBuffer needs the same lock to avoid racing them.
        /// </summary>
        private List<TRXTimeSlice> FCapDataBuffer;
        private TRecordDAT FRecordDAT;
        private TPubChlPageTXErr FTXErrObj;
        private TPubChlPageINI_V2 FINIMgr;

        public TChlPage()
        {
            // An empty starting slice lets IsON and the DT* methods run before the first capture
            // arrives.
            FCapData = new TRXTimeSlice();
            FCapDataBuffer = new List<TRXTimeSlice>();
            FTXErrObj = new TPubChlPageTXErr();
            // Each helper gets a back reference to this page.
            FTXErrObj.PutOwner(this);
            FRecordDAT = new TRecordDAT();
            FRecordDAT.PutChlPage(this);
            FINIMgr = new TPubChlPageINI_V2();
            FINIMgr.PutChlPage(this);
        }

        public void Free()
        {
            // Only the recording is stopped here; the host channel is left as it is.
            FRecordDAT.Stop();
        }

        public override TDevID DevID
        {
            get { return FHostChl.DevID; }
        }

        public bool Enabled
        {
            get { return FHostChl.Enabled; }
        }

        public THostChl HostChl
        {
            get { return FHostChl; }
        }

        public TRXTimeSlice CapData
        {
            get { return FCapData; }
        }

        /// <summary>
        /// 未绘制的采样 (FrameHostPage.ShowPlot draws and clears them)
        /// </summary>
        public List<TRXTimeSlice> CapDataBuffer
        {
            get { return FCapDataBuffer; }
        }

        public void ClearCapDataList()
        {
            lock (FCapDataBuffer)
            {
                FCapDataBuffer.Clear();
            }
        }

        public TRecordDAT RecordDAT
        {
            get { return FRecordDAT; }
        }

        public TPubChlPageTXErr TXErrObj
        {
            get { return FTXErrObj; }
        }

        public TPubChlPageINI_V2 INIMgr
        {
            get { return FINIMgr; }
        }

        /// <summary>
        /// 处理时间切片数据: the slice becomes the channel's data, is kept for the plot and is
        /// recorded; fresh data ends a communication warning.
        /// </summary>
        public void DoCapData(TRXTimeSlice AObj)
        {
            FCapData = AObj;
            lock (FCapDataBuffer)
            {
                FCapDataBuffer.Add(AObj);
            }
            // Clears the mark that DoError sets, so one good slice after a communication error
            // removes the error state.
            RemoveZTOption(TPubChlPageZTOptions.ErrorCapData);
            FRecordDAT.WriteData(AObj);
            FRecordDAT.WriteData2(AObj);
        }

        public void DoError(TPubWMErrorObj AObj)
        {
            // Other error kinds leave the page state unchanged.
            if (AObj.ErrorFlag == TPubHostErrorFlag.CommunicationsError)
            {
                AddZTOption(TPubChlPageZTOptions.ErrorCapData);
            }
        }

        public override void ClearTXErr()
        {
            FHostChl.ClearTXError();
        }

        /// <summary>
        /// 清除设备错误 (register 2080)
        /// </summary>
        public void ClearDevErr()
        {
            FHostChl.WriteIntLock(N834X_Reg_Addr.RegAddr_2080_Clear_Error, 0);
        }

        public void StartTest()
        {
            // 1 turns the output on; StopTest writes 0.
            FHostChl.PutInput(1);
        }

        public void StopTest(bool AbOFF)
        {
            // With false nothing is written and the output keeps running.
            if (AbOFF)
            {
                FHostChl.PutInput(0);
            }
        }

        /// <summary>
        /// 输出后自动测试: a mode dialog switches the output on after its settings.
        /// </summary>
        public bool ChkON { get; set; }

        public bool IsON
        {
            get { return FCapData.IsON; }
        }

        #region 显示
        public string DTVValue(bool AShowDW = false)
        {
            // The decimal places come with the slice, so the text follows whatever precision that
            // capture carried.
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

        public string DTTValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.TValue, FCapData.Txsw);
        }

        public string DTAhValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.AhValue, FCapData.Ahxsw);
        }

        public string DTDVMValue(bool AShowDW = false)
        {
            // Unlike the other values, the DVM decimals come from the host channel rather than
            // from the slice.
            return PubTypes.ShowNoneData(FCapData.DVMV, FHostChl.RegAddrPZ.GetDVMXsw());
        }

        /// <summary>
        /// OnTime is held in milliseconds (THostChl.GetOnTime).
        /// </summary>
        public string DTOnTime()
        {
            // Integer division drops the milliseconds, so 61500 ms shows as 61 seconds.
            return TjcFuncDateTime.MyIntToStrTime_Sec(FCapData.OnTime / 1000);
        }

        public string DTModeFunc()
        {
            return NAPIConst.GetDevFuncStr(FCapData.ModeFunc);
        }

        /// <summary>
        /// 电流量程: the text of the range code the device reports, as LoadDLRangeTwo lists them.
        /// </summary>
        public string DTARangeTwo()
        {
            TStringList LList = new TStringList();
            List<int> LRangList = new List<int>();
            FHostChl.LoadDLRangeTwo(LList, LRangList, false);
            // LoadDLRangeTwo fills texts and codes as parallel lists, so the code's position picks
            // its text; a code not in the list gives an empty string.
            int LIndex = LRangList.IndexOf(FCapData.ARange);
            return LIndex < 0 ? "" : LList[LIndex];
        }

        /// <summary>
        /// 保护状态: the state bits other than the CC/CV/CP regulation, comma separated.
        /// </summary>
        public string DTDevState()
        {
            StringBuilder lS = new StringBuilder();
            if (FCapData.InChlStates(TDevChlStates.OCP))
                lS.Append(",OCP");
            if (FCapData.InChlStates(TDevChlStates.OVP))
                lS.Append(",OVP");
            if (FCapData.InChlStates(TDevChlStates.DELTAP))
                lS.Append(",DELTAP");
            if (FCapData.InChlStates(TDevChlStates.HardState))
                lS.Append(",HardState");
            if (FCapData.InChlStates(TDevChlStates.HRBL))
                lS.Append(",HRBL");
            string lWS = lS.ToString();
            // Each flag is appended with a leading comma, so the first one is removed: ",OCP,OVP"
            // becomes "OCP,OVP".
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
            // Tested after IsON, so a warning replaces the ON colour and text.
            if (IsWarning)
            {
                AColor = PubTypes.C_OnZT_Color_Warning;
                AText = "Error";
            }
        }

        /// <summary>
        /// 实时结果: row 0 the mode, then the SOC or SEQ block (THostChl.GetZHRetSOC/GetZHRetSEQ).
        /// </summary>
        public void DTRet(int AIndex, out string AS1, out string AS2)
        {
            AS1 = "";
            AS2 = "";
            if (AIndex == 0)
            {
                AS2 = DTModeFunc();
                return;
            }
            // Both the SOC rows and the SEQ rows read the ZHRetOCP block; when it is null, every
            // row past 0 stays empty.
            TPubZHRetSlice lZH = FCapData.ZHRetOCP;
            if (lZH == null)
                return;
            if (FCapData.ModeFunc == TDevModeFunc.SOC)
            {
                // Rows 2 and 4 give a value with no label. Rows 3 and 4 stay empty unless the host
                // channel has OCV enabled, and any higher row is empty.
                if (AIndex == 1) { AS1 = "SOC"; AS2 = lZH.Value1.MyFormatFloat(lZH.Xsw1) + "%"; }
                else if (AIndex == 2) { AS2 = lZH.Value2.MyFormatFloat(lZH.Xsw2); }
                else if (AIndex == 3 && EnabledOCV()) { AS1 = "OCV"; AS2 = lZH.Value3.MyFormatFloat(lZH.Xsw3) + G_AppGlobal.GetDWV(false); }
                else if (AIndex == 4 && EnabledOCV()) { AS2 = lZH.Value4.MyFormatFloat(lZH.Xsw4); }
            }
            else if (FCapData.ModeFunc == TDevModeFunc.SEQ)
            {
                // SEQ fills rows 1 to 3 only; any other mode leaves every row past 0 empty.
                if (AIndex == 1) { AS1 = "EQC"; AS2 = lZH.Value1.MyFormatFloat(lZH.Xsw1); }
                else if (AIndex == 2) { AS1 = "持续时间"; AS2 = lZH.Value2.MyFormatFloat(lZH.Xsw2) + G_AppGlobal.GetDWTms(false); }
                else if (AIndex == 3) { AS1 = "末端电压"; AS2 = lZH.Value3.MyFormatFloat(lZH.Xsw3); }
            }
        }

        private bool EnabledOCV()
        {
            return FHostChl.EnabledOCV();
        }
        #endregion
    }

    /// <summary>
    /// 通道列表
    /// </summary>
    internal class TChlPageList : List<TChlPage>
    {
        public TChlPage FindItem(TDevID AdevID)
        {
            for (int i = 0; i < Count; i++)
            {
                // Returns the first channel whose DevID compares equal, or null when none does.
                if (this[i].DevID.Compare(AdevID))
                    return this[i];
            }
            return null;
        }
    }
}
