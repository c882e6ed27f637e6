/*
 * Holds the display state of one device channel and turns its latest captured data into text,
 * colors and result lines for the UI. DoCapData loads each incoming slice into FCapData, clears
 * the error-measurement flag and passes the slice to the record file. DoError sets that flag on a
 * stop error. The DT* getters and DTRet read only FCapData, and DTRet picks a per-mode helper by
 * ModeFunc. TChlPageTXErr is polled through Listener: while the flag is set it counts down and
 * then asks the channel to clear its transmission error. TChlPageList finds a page by device ID.
 */
using CPub.Host;
using N8350.APIInstrument;
using N8350.DataFile;
using FenveDor;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace N8350.Host
{
    /// <summary>
    /// 单通道界面类
    /// </summary>
    internal class TChlPage
    {
        /// <summary>
        /// Not set by the constructor, so it must be assigned before DevID, Enabled, ClearTXErr,
        /// ClearDevErr, StartTest or StopTest are used.
        /// </summary>
        public THostChl FHostChl;
        /// <summary>
        /// Linked back to this page in the constructor, and DoCapData writes every received slice
        /// to it.
        /// </summary>
        TRecordDAT_V2 FRecordDAT;//记录数据文件
        /// <summary>
        /// Its owner is this page, so its Listener can read IsWarning and call ClearTXErr.
        /// </summary>
        TChlPageTXErr FTXErrObj;

        /// <summary>
        /// Created once and then updated in place by DoCapData, so this reference never changes and
        /// every DT* method reads the last slice loaded into it.
        /// </summary>
        TRXTimeSlice FCapData;//时间切片
        /// <summary>
        /// Bit flags that start with no bits set; szoErrorMeasData is the only flag this class sets
        /// or clears.
        /// </summary>
        TChlPageZTOptions FZTOption;//界面状态
        TChlPageINI FINIMgr;

        public TChlPage()
        {
            FCapData = new TRXTimeSlice();
            FTXErrObj = new TChlPageTXErr();
            FTXErrObj.PutOnwer(this);

            FRecordDAT = new TRecordDAT_V2();
            FRecordDAT.PutChlPage(this);
            FINIMgr = new TChlPageINI();
            FINIMgr.PutChlPage(this);
        }
        public void Free()
        {

        }

        /// <summary>
        /// 设备ID
        /// </summary>
        public TDevID DevID
        {
            get
            {
                return FHostChl.DevID;
            }
        }
        /// <summary>
        /// 启用
        /// </summary>
        public bool Enabled
        {
            get
            {
                return FHostChl.Enabled;
            }
        }
        /// <summary>
        /// 配置文件
        /// </summary>
        public TChlPageINI INIMgr
        {
            get
            {
                return FINIMgr;
            }
        }
        /// <summary>
        /// 设备通道对象
        /// </summary>
        public THostChl HostChl
        {
            get
            {
                return FHostChl;
            }
        }
        /// <summary>
        /// 软件读取的数据对象
        /// </summary>
        public TRXTimeSlice CapData
        {
            get
            {
                return FCapData;
            }
        }
        /// <summary>
        /// 记录数据文件
        /// </summary>
        public TRecordDAT_V2 RecordDAT
        {
            get
            {
                return FRecordDAT;
            }
        }
        /// <summary>
        /// 读写错误
        /// </summary>
        public TChlPageTXErr TXErrObj
        {
            get
            {
                return FTXErrObj;
            }
        }

        /// <summary>
        /// 测试状态
        /// </summary>
        /// <param name="AFlag"></param>
        /// <returns></returns>
        public bool InZTOption(TChlPageZTOptions AFlag)
        {
            // True only when every bit of AFlag is set, so a combined flag needs all of its parts;
            // an AFlag of zero always gives true.
            return (FZTOption & AFlag) == AFlag;
        }
        /// <summary>
        /// 增加测试状态
        /// </summary>
        /// <param name="AFlag"></param>
        public void AddZTOption(TChlPageZTOptions AFlag)
        {
            FZTOption |= AFlag;
        }
        /// <summary>
        /// 删除测试状态
        /// </summary>
        /// <param name="AFlag"></param>
        public void RemoveZTOption(TChlPageZTOptions AFlag)
        {
            // Clears just the bits in AFlag and leaves every other flag as it was.
            FZTOption &= ~AFlag;
        }
        /// <summary>
        /// 处理时间切片数据
        /// </summary>
        /// <param name="AObj"></param>
        public void DoCapData(TRXTimeSlice AObj)
        {
            // Loads AObj into the page's own slice object through Assigned instead of replacing
            // the reference.
            FCapData.Assigned(AObj);
            // Fresh data ends the error state, so IsWarning goes false, StopTest acts again and
            // TChlPageTXErr stops its countdown on its next call.
            RemoveZTOption(TChlPageZTOptions.szoErrorMeasData);
            // The caller's slice is what gets recorded, not FCapData.
            RecordDAT.WriteData(AObj);
        }
        /// <summary>
        /// 错误处理
        /// </summary>
        /// <param name="AObj"></param>
        public void DoError(TWMErrorObj AObj)
        {
            // Only the eofStop flag raises the warning; any other error flag leaves the state
            // unchanged.
            if (AObj.ErrorFlag == THostErrorFlag.eofStop)
            {
                AddZTOption(TChlPageZTOptions.szoErrorMeasData);
            }
        }

        /// <summary>
        /// 清除读写错误
        /// </summary>
        public void ClearTXErr()
        {
            HostChl.ClearTXError();
        }
        /// <summary>
        /// 清除设备错误
        /// </summary>
        public void ClearDevErr()
        {
            string lSC;
            // Writes 0 to register 304 through the locked integer write; the returned text in lSC
            // is not used.
            HostChl.WriteIntegerLock(304, 0, out lSC);
        }
        /// <summary>
        /// 启动控制
        /// </summary>
        public void StartTest()
        {//合格判定时可能需要上位机启动控制
            FHostChl.PutInput(1);
        }
        /// <summary>
        /// 停止控制
        /// </summary>
        /// <param name="AbOFF"></param>
        public void StopTest(bool AbOFF)
        {
            // While the error flag is set, a stop request is ignored completely.
            if (InZTOption(TChlPageZTOptions.szoErrorMeasData))
                return;

            // With AbOFF false the call does nothing, even when there is no error.
            if (AbOFF)
            {
                FHostChl.PutInput(0);
            }
        }
        /// <summary>
        /// 显示测试停止
        /// </summary>
        public bool IsON
        {
            get
            {
                return FCapData.IsON;
            }
        }
        /// <summary>
        /// 有报警
        /// </summary>
        public bool IsWarning
        {
            get
            {
                return InZTOption(TChlPageZTOptions.szoErrorMeasData);
            }
        }

        /// <summary>
        /// 实时电压
        /// </summary>
        /// <returns></returns>
        public string DTVValue(bool AShowDW = false)
        {
            // Hands the value and its paired Vxsw field to ShowNoneData; the current, power and
            // resistance getters below follow the same pattern.
            return FenveDor.PubTypes.ShowNoneData(FCapData.VValue, FCapData.Vxsw);
        }
        /// <summary>
        /// 实时电流
        /// </summary>
        /// <returns></returns>
        public string DTAValue(bool AShowDW = false)
        {
            return FenveDor.PubTypes.ShowNoneData(FCapData.AValue, FCapData.Axsw);
        }
        /// <summary>
        /// 实时功率
        /// </summary>
        /// <returns></returns>
        public string DTPValue(bool AShowDW = false)
        {
            return FenveDor.PubTypes.ShowNoneData(FCapData.PValue, FCapData.Pxsw);
        }
        /// <summary>
        /// 采集阻值
        /// </summary>
        /// <returns></returns>
        public string DTRValue(bool AShowDW = false)
        {
            return FenveDor.PubTypes.ShowNoneData(CapData.RValue, CapData.Rxsw);
        }
        /// <summary>
        /// 温度数据
        /// </summary>
        /// <returns></returns>
        public string DTTEMPValue(bool AShowDW = false)
        {
            // A temperature of zero or below shows as "---" and is never formatted.
            if (CapData.TValue <= 0.0)
                return "---";
            return FenveDor.PubTypes.ShowNoneData(CapData.TValue, CapData.Txsw);
        }
        /// <summary>
        /// 时间
        /// </summary>
        /// <returns></returns>
        public string DTOnTime()
        {
            // OnTime is an integer that MyIntToStrTime_Sec converts to a time string.
            return FenveDor.TjcFuncDateTime.MyIntToStrTime_Sec(FCapData.OnTime);
        }
        /// <summary>
        /// 数据状态
        /// </summary>
        /// <returns></returns>
        public string DTDevState()
        {
            return _GetStateStr(FCapData);
        }
        /// <summary>
        /// 保护状态
        /// </summary>
        /// <param name="AObj"></param>
        /// <returns></returns>
        public string _GetStateStr(TRXTimeSlice AObj)
        {
            // Adds a comma-prefixed token for each set state in this fixed order. For example,
            // with OV and OCP set it builds ",OV,OCP" and returns "OV,OCP"; with none set it
            // returns an empty string.
            StringBuilder lS = new StringBuilder();
            if (AObj.InChlStates(TDevChlStates.OC))
                lS.Append(",OC");
            if (AObj.InChlStates(TDevChlStates.OV))
                lS.Append(",OV");
            if (AObj.InChlStates(TDevChlStates.OP))
                lS.Append(",OP");
            if (AObj.InChlStates(TDevChlStates.OT))
                lS.Append(",OT");
            if (AObj.InChlStates(TDevChlStates.RV))
                lS.Append(",RV");
            if (AObj.InChlStates(TDevChlStates.RC))
                lS.Append(",RC");
            if (AObj.InChlStates(TDevChlStates.OVP))
                lS.Append(",OVP");
            if (AObj.InChlStates(TDevChlStates.OCP))
                lS.Append(",OCP");
            if (AObj.InChlStates(TDevChlStates.OPP))
                lS.Append(",OPP");
            //--
            string lWS = lS.ToString();
            if (!string.IsNullOrEmpty(lWS))
            {
                // Drops the leading comma from the first token.
                lWS = lWS.Remove(0, 1);
            }
            return lWS;
        }
        /// <summary>
        /// 模式功能
        /// </summary>
        /// <returns></returns>
        public string DTModeFunc()
        {
            return NAPIConst.GetDevFuncStr(FCapData.ModeFunc);
        }
        /// <summary>
        /// 输出颜色
        /// </summary>
        /// <param name="AColor"></param>
        /// <param name="AText"></param>
        public void DTOnColor(out Color AColor, out string AText)
        {
            // The default is OFF, and the two checks run in order so that a warning overrides ON.
            AColor = FenveDor.PubTypes.C_OnZT_Color_None;
            AText = "OFF";

            if (IsON)
            {
                AColor = FenveDor.PubTypes.C_OnZT_Color_Running;
                AText = "ON";
            }
            if (IsWarning)
            {
                AColor = FenveDor.PubTypes.C_OnZT_Color_Warning;
                AText = "Error";
            }
        }

        /// <summary>
        /// Shared by every page and empty until LoadObj runs, so DTRet labels are blank before it
        /// is called.
        /// </summary>
        private static string C_DTRet_1 = "";
        private static string C_DTRet_SEQ_2 = "";
        private static string C_DTRet_SEQ_3 = "";
        private static string C_DTRet_SEQ_3_std = "";
        private static string C_DTRet_SEQ_4 = "";
        private static string C_DTRet_SEQ_Pass = "";
        /// <summary>
        /// 加载界面对象
        /// </summary>
        public static void LoadObj()
        {
            // Each label is read by key from the language table, with the Chinese text as its
            // default.
            C_DTRet_1 = G_AppGlobal.Lang.ReadHint("TChannelPage_DTRet", "实时容量");
            C_DTRet_SEQ_2 = G_AppGlobal.Lang.ReadHint("TChannelPage_DTRet2", "工步");
            C_DTRet_SEQ_3 = G_AppGlobal.Lang.ReadHint("TChannelPage_DTRet3", "工步循环");
            C_DTRet_SEQ_4 = G_AppGlobal.Lang.ReadHint("TChannelPage_DTRet4", "序列循环");
            //-
            C_DTRet_SEQ_3_std = G_AppGlobal.Lang.ReadHint("TChannelPage_DTRet3_Std", "序列");
            C_DTRet_SEQ_Pass = G_AppGlobal.Lang.ReadHint("TChannelPage_DTRetPass", "结果");
        }

        /// <summary>
        /// 实时结果
        /// </summary>
        /// <param name="AIndex"></param>
        /// <param name="AS1"></param>
        /// <param name="AS2"></param>
        public void DTRet(int AIndex, out string AS1, out string AS2)
        {
            // Both outputs start blank; callers treat an empty AS2 as nothing to show for that
            // index.
            AS1 = "";
            AS2 = "";

            switch (FCapData.ModeFunc)
            {
                case TDevModeFunc.SEQ:
                    _DTRetSEQ(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.OCP:
                    _DTRetOCP(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.OVP:
                    _DTRetOVP(AIndex, ref AS1, ref AS2);
                    break;
                // OPP reuses the OCP helper, which checks ModeFunc again to choose the cut-off
                // text.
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
                case TDevModeFunc.Discharge:
                    _DTRetDischarge(AIndex, ref AS1, ref AS2);
                    break;
                // shortTest, Von and any unlisted mode leave both outputs empty.
                case TDevModeFunc.shortTest:
                case TDevModeFunc.Von:
                default:
                    break;
            }
        }
        void _DTRetDischarge(int AIndex, ref string AS1, ref string AS2)
        {
            // Discharge has a single result, at index 0; any other index stays blank.
            if (AIndex == 0)
            {
                AS1 = C_DTRet_1;
                // The capacity goes through MyFormatFloat(1), and the unit caption passes through
                // PutReplaceDWCaption.
                AS2 = (FCapData.DischargeAH).MyFormatFloat(1) + "[MAH]".PutReplaceDWCaption("");
            }
        }
        void _DTRetSEQ(int AIndex, ref string AS1, ref string AS2)
        {
            // A positive SEQStep selects the step and loop counters; otherwise the values are
            // unpacked from SEQV3State.
            if (FCapData.SEQStep > 0)
            {//加载序列V3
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
                {//平行工步
                    AS1 = C_DTRet_SEQ_4;
                    AS2 = FCapData.SEQLoopNum.ToString();
                }
            }
            else
            {//序列标准 
                // Byte 0 holds the pass/fail code, byte 1 the step and byte 2 the sequence number,
                // and higher bits are ignored. For example, 0x030501 gives lP=1, lL=5 and lO=3,
                // which shows sequence 3, step 5 and PASS.
                int lD = FCapData.SEQV3State;
                int lP = (lD >> 0) & 0xFF;
                int lL = (lD >> 8) & 0xff;
                int lO = (lD >> 16) & 0xff;

                if (AIndex == 0)
                {
                    AS1 = C_DTRet_SEQ_3_std;
                    AS2 = lO.ToString();
                }
                else if (AIndex == 1)
                {
                    AS1 = C_DTRet_SEQ_2;
                    AS2 = lL.ToString();
                }
                else if (AIndex == 2)
                {//平行工步

                }
                else if (AIndex == 3)
                {
                    // A result code of 0 shows nothing. Any code other than 1 or 2 sets the label
                    // but leaves AS2 empty, so callers skip it.
                    if (lP != 0x00)
                    {
                        AS1 = C_DTRet_SEQ_Pass;
                        if (lP == 0x01)
                            AS2 = "PASS";
                        else if (lP == 0x02)
                            AS2 = "FAIL";
                    }
                }
            }
        }

        void _DTRetOCP(int AIndex, ref string AS1, ref string AS2)
        {
            // Every mode helper reads its results from this same ZHRetOCP object.
            TZHRetSlice lZHObj = FCapData.ZHRetOCP;
            if (lZHObj == null)
                return;
            // OCP and OPP show results only when State is non-zero, while OVP and TimeTest need 0
            // and LoadEffect and DynScan need 1.
            if (lZHObj.State == 0)
                return;
            // Index 0 fills only AS2, so DTRetToLine shows the cut-off text with no label even
            // when AVisibleS1 is true.
            if (AIndex == 0)
            {
                if (FCapData.ModeFunc == TDevModeFunc.OCP)
                {
                    if (lZHObj.State == 1)
                    {
                        AS2 = "Cut-VOL";
                    }
                    else if (lZHObj.State == 2)
                    {
                        AS2 = "Cut-CUR";
                    }
                }
                else if (FCapData.ModeFunc == TDevModeFunc.OPP)
                {
                    if (lZHObj.State == 1)
                    {
                        AS2 = "Cut-VOL";
                    }
                    else if (lZHObj.State == 2)
                    {
                        AS2 = "Cut-POWER";
                    }
                }
            }
            else if (AIndex == 1)
            {
                // These labels are fixed text and are not read from the language table like the
                // static labels.
                AS1 = "最大功率";
                AS2 = (lZHObj.Value1).MyFormatFloat(lZHObj.Xsw1) + "[W]".PutReplaceDWCaption("");
            }
            else if (AIndex == 2)
            {
                AS1 = "最大电压";
                AS2 = (lZHObj.Value2).MyFormatFloat(lZHObj.Xsw2) + "[V]".PutReplaceDWCaption("");
            }
            else if (AIndex == 3)
            {
                AS1 = "最大电流";
                AS2 = (lZHObj.Value3).MyFormatFloat(lZHObj.Xsw3) + "[A]".PutReplaceDWCaption("");
            }
            else if (AIndex == 4)
            {
                AS1 = "功率时间";
                // The power time is formatted as a whole number with the "0" format.
                AS2 = (lZHObj.Value4).ToString("0") + "[TMS]".PutReplaceDWCaption("");
            }
            else if (AIndex == 5)
            {
                AS1 = "截止时间";
                AS2 = (lZHObj.Value5).ToString("0") + "[TMS]".PutReplaceDWCaption("");
            }
        }
        void _DTRetLE(int AIndex, ref string AS1, ref string AS2)
        {
            TZHRetSlice lZHObj = FCapData.ZHRetOCP;
            if (lZHObj == null)
                return;
            // Results appear only when State is exactly 1.
            if (lZHObj.State != 1)
                return;
            if (AIndex == 0)
            {
                AS1 = "调整率";
                // The percent sign is appended directly rather than through PutReplaceDWCaption.
                AS2 = (lZHObj.Value1).MyFormatFloat(lZHObj.Xsw1) + "%";
            }
            else if (AIndex == 1)
            {
                AS1 = "电压差";
                AS2 = (lZHObj.Value2).MyFormatFloat(lZHObj.Xsw2) + "[V]".PutReplaceDWCaption("");
            }
            else if (AIndex == 2)
            {
                AS1 = "电源内阻";
                AS2 = (lZHObj.Value3).MyFormatFloat(lZHObj.Xsw3) + "[R]".PutReplaceDWCaption("");
            }
        }
        void _DTRetDynS(int AIndex, ref string AS1, ref string AS2)
        {
            TZHRetSlice lZHObj = FCapData.ZHRetOCP;
            if (lZHObj == null)
                return;
            if (lZHObj.State != 1)
                return;
            if (AIndex == 0)
            {
                AS1 = "最小电压";
                AS2 = (lZHObj.Value1).MyFormatFloat(lZHObj.Xsw1) + "[V]".PutReplaceDWCaption("");
            }
            else if (AIndex == 1)
            {
                AS1 = "最大电压";
                AS2 = (lZHObj.Value2).MyFormatFloat(lZHObj.Xsw2) + "[V]".PutReplaceDWCaption("");
            }
        }
        void _DTRetTimeMeasure(int AIndex, ref string AS1, ref string AS2)
        {
            TZHRetSlice lZHObj = FCapData.ZHRetOCP;
            if (lZHObj == null)
                return;
            // Results appear only when State is 0.
            if (lZHObj.State != 0)
                return;
            if (AIndex == 0)
            {
                AS1 = "测试结果";
                AS2 = (lZHObj.Value1).MyFormatFloat(0) + "[TMS]".PutReplaceDWCaption("");
            }
        }
        void _DTRetOVP(int AIndex, ref string AS1, ref string AS2)
        {
            TZHRetSlice lZHObj = FCapData.ZHRetOCP;
            if (lZHObj == null)
                return;
            // Results appear only when State is 0, the same rule as TimeTest.
            if (lZHObj.State != 0)
                return;
            if (AIndex == 0)
            {
                AS1 = "最大电压";
                AS2 = (lZHObj.Value1).MyFormatFloat(lZHObj.Xsw1) + "[V]".PutReplaceDWCaption("");
            }
            else if (AIndex == 1)
            {
                AS1 = "响应时间";
                // The response time goes through MyFormatFloat(0), unlike the voltage, which uses
                // Xsw1.
                AS2 = (lZHObj.Value2).MyFormatFloat(0) + "[TMS]".PutReplaceDWCaption("");
            }
        }


        /// <summary>
        /// 显示实时结果
        /// </summary>
        /// <returns></returns>
        public string DTRetToLine()
        {
            string lS1;
            string lS2;
            StringBuilder lStr = new StringBuilder();

            // Only indexes 0 to 2 are joined, so the SEQ pass/fail at index 3 and the OCP times at
            // indexes 4 and 5 never appear here. For example, a SEQ slice with step 4, step loop 2
            // and sequence loop 1 gives three "label=value;" pairs.
            DTRet(0, out lS1, out lS2);
            // An index is skipped when its value is empty, even if a label was set.
            if (lS2 != "")
                lStr.Append(lS1 + "=" + lS2 + ";");

            DTRet(1, out lS1, out lS2);
            if (lS2 != "")
                lStr.Append(lS1 + "=" + lS2 + ";");

            DTRet(2, out lS1, out lS2);
            if (lS2 != "")
                lStr.Append(lS1 + "=" + lS2 + ";");

            return lStr.ToString();
        }

        /// <summary>
        /// 实时结果
        /// </summary>
        /// <param name="AIndex">参数下标</param>
        /// <param name="AVisibleS1">显示标题</param>
        /// <returns></returns>
        public string DTRetToLine(int AIndex, bool AVisibleS1 = false)
        {
            string lS1;
            string lS2;
            StringBuilder lStr = new StringBuilder();

            DTRet(AIndex, out lS1, out lS2);
            // An empty value gives an empty string whatever AVisibleS1 is.
            if (lS2 != "")
            {
                // The label and colon are added only when requested and the label is non-empty.
                if (AVisibleS1 && !string.IsNullOrEmpty(lS1))
                {
                    lStr.Append(lS1);
                    lStr.Append(':');
                }
                lStr.Append(lS2);
            }

            return lStr.ToString();
        }
    }

    /// <summary>
    /// 通道列表
    /// </summary>
    internal class TChlPageList : List<TChlPage>
    {

        /// <summary>
        /// Linear scan that returns the first page whose DevID.Compare matches, or null when none
        /// does; FHostChl must be set on every page in the list.
        /// </summary>
        public TChlPage FindItem(TDevID AdevID)
        {
            TChlPage lObj = null;
            for (int lN = 0; lN < Count; lN++)
            {//优先查找
                if (this[lN].DevID.Compare(AdevID))
                {//返回
                    lObj = this[lN];
                    //--
                    break;
                }
            }
            //--
            return lObj;
        }
    }

    /// <summary>
    /// 读写错误
    /// </summary>
    internal class TChlPageTXErr
    {
        /// <summary>
        /// Stored as an object and type-checked before each use, so an owner that is not a TChlPage
        /// never updates FEnabled or clears anything.
        /// </summary>
        object FOnwer;
        /// <summary>
        /// FEnabled mirrors the owner's IsWarning on each Listener call, and FEnabled2 keeps the
        /// previous call's value so changes can be detected.
        /// </summary>
        bool FEnabled;
        bool FEnabled2;

        /// <summary>
        /// Set while a countdown is running, so a repeated warning edge does not restart it.
        /// </summary>
        bool FbRecTxTime;
        int FRecTxTime;//10秒内收不到数据，自动清除错误

        public void PutOnwer(object AOnwer) { FOnwer = AOnwer; }
        /// <summary>
        /// 定时器检查处理
        /// </summary>
        public void Listener()
        {
            // The warning state is refreshed first, so the edge check below compares it with the
            // previous call.
            if (FOnwer is TChlPage)
                FEnabled = (FOnwer as TChlPage).IsWarning;

            if (FEnabled != FEnabled2)
            {//报警状态有变化
                if (FEnabled)
                {//进入报警状态
                    if (!FbRecTxTime)
                    {
                        FRecTxTime = 10;
                        FbRecTxTime = true;
                    }
                }
                else
                {//取消报警状态
                    // Leaving the warning only disarms the countdown; FRecTxTime keeps its value
                    // until the next arming.
                    FbRecTxTime = false;
                }
                //--
                FEnabled2 = FEnabled;
            }

            if (FEnabled)
            {
                // The decrement also runs on the call that arms the countdown. Arming sets 10 and
                // this gives 9, so the ninth call that sees the warning reaches 1 and clears the
                // error.
                FRecTxTime--;
                if (FRecTxTime <= 1)
                {
                    // ClearTXErr only asks the channel to clear its transmission error; the page's
                    // warning flag is cleared only when DoCapData receives new data.
                    if (FOnwer is TChlPage)
                        (FOnwer as TChlPage).ClearTXErr();

                    // Resetting the previous state and the armed flag means that, if the warning
                    // is still set on the next call, it counts as a new edge and the countdown
                    // restarts at 10.
                    FEnabled2 = false;
                    FbRecTxTime = false;
                }
            }
        }
        /// <summary>
        /// 显示恢复时间
        /// </summary>
        /// <returns></returns>
        public string ShowWaitTime()
        {
            string lStr = "";
            // Enabled follows the warning flag, so the text is empty when there is no warning.
            if (Enabled)
            {
                string lstr1 = G_AppGlobal.Lang.ReadHint("TChlPageTXErr_ShowWaitTime", "等待自动连接");
                // The wait label is followed by a space and the remaining countdown value.
                lStr = string.Format("{0} {1}",lstr1, FRecTxTime);
            }
            return lStr;
        }
        /// <summary>
        /// 启用
        /// </summary>
        public bool Enabled
        {
            get
            {
                return FEnabled;
            }
        }
    }
}
