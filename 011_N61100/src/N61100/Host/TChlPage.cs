/*
 * Represents one test channel for the host screen. It wraps a THostChl, keeps the latest
 * measurement slice and an optional rolling history, and turns slice values into display strings.
 * DoTestData copies each incoming slice, clears the error flag and writes the sample to the record
 * file. DoError sets that flag on a stop error, and while it is set the stop, off, trigger and
 * short commands return without touching the channel. The display methods read the current slice
 * FCapData, and its ZHRetOCP or ZHRetOVP result for mode results. TChlPageINI and TChlPageTXErrV2
 * reach back to their owning page, and TChlPageList finds a page by device ID.
 */
using System.Collections.Generic;
using CPub;
using FenveDor;

namespace N61100.Host
{
    /// <summary>
    /// Settings manager tied to a TChlPage; the page creates it and passes itself in through
    /// PutChlPage.
    /// </summary>
    class TChlPageINI : CPub.Host.TPubChlPageINI_V2
    {

        /// <summary>
        /// Gets the device ID from the owning page, which reads it from its host channel. If the
        /// owner is not a TChlPage, the exception returned by thowExp is thrown.
        /// </summary>
        protected override FenveDor.TDevID GetDevID()
        {
            if (FOwnerChlPage is TChlPage)
            {
                return (FOwnerChlPage as TChlPage).DevID;
            }
            throw thowExp();
        }

    }

    /// <summary>
    /// One channel's view state. It holds the latest slice, a history list and error flags, and
    /// passes commands to the host channel in FHostChl.
    /// </summary>
    internal class TChlPage
    {
        /// <summary>
        /// Public, and the constructor does not set it. DevID, Enabled, HostChl and every command
        /// and clear method go through it, so it must be assigned before any of them is used, or
        /// they fail with a NullReferenceException.
        /// </summary>
        public THostChl FHostChl;

        /// <summary>
        /// Per-channel record file; DoTestData writes every incoming sample to it.
        /// </summary>
        N61100.DataFile.TRecordDAT_V2 FRecordDAT;
        /// <summary>
        /// TX error handler; it asks this page for its warning state and calls back into it to
        /// clear transmission errors.
        /// </summary>
        CPub.Host.TCustomPubChlPageTXErr FTXErrObj;

        ///<Summary>
        ///当前测试通道的测试数据
        /// </summary>
        CPubN611.TRXTimeSlice FCapData;

        /// <summary>
        /// 数据巡航时使用,已经发生的数据集
        /// </summary>
        List<CPubN611.TRXTimeSlice> FCapDataBuffer;

        /// <summary>
        /// 当前通道的测试状态
        /// 1,=1 测试完成后出现错误
        /// </summary>
        TChlPageZTOptions FZTOption;

        /// <summary>
        /// INI settings manager; its GetDevID resolves through this page.
        /// </summary>
        TChlPageINI FINIMgr;

        #region 基本操作

        /// <summary>
        /// Builds the slice, history list and three helper objects, and hands this page to each
        /// helper through its Put method. The host channel is still unset when this returns.
        /// </summary>
        public TChlPage()
        {
            FCapData = new CPubN611.TRXTimeSlice();
            FCapDataBuffer = new List<CPubN611.TRXTimeSlice>();

            FTXErrObj = new TChlPageTXErrV2();
            FTXErrObj.PutOwner(this);

            FRecordDAT = new DataFile.TRecordDAT_V2();
            FRecordDAT.PutChlPage(this);

            FINIMgr = new TChlPageINI();
            FINIMgr.PutChlPage(this);

        }

        /// <summary>
        /// Only empties the history buffer; the current slice, record file and helpers are kept.
        /// </summary>
        public void Free()
        {
            FCapDataBuffer.Clear();
        }

        public TDevID DevID
        {
            get
            {
                return FHostChl.DevID;
            }
        }

        public bool Enabled
        {
            get
            {
                return FHostChl.Enabled;
            }
        }

        public TChlPageINI INIMgr
        {
            get
            {
                return FINIMgr;
            }
        }

        public THostChl HostChl
        {
            get
            {
                return FHostChl;
            }
        }

        /// <summary>
        /// Returns the live slice object itself. DoTestData overwrites it in place on every sample,
        /// so a caller that holds on to it sees later values.
        /// </summary>
        public CPubN611.TRXTimeSlice CapData
        {
            get
            {
                return FCapData;
            }
        }

        /// <summary>
        /// Oldest entry first. Each entry is its own slice object, created per sample while
        /// EnabledSaveBuffer is true.
        /// </summary>
        public List<CPubN611.TRXTimeSlice> CapDataBuffer
        {
            get
            {
                return FCapDataBuffer;
            }
        }

        /// <summary>
        /// 是否启用缓存
        /// </summary>
        public bool EnabledSaveBuffer
        {
            get;
            set;
        }

        public DataFile.TRecordDAT_V2 RecordDAT
        {
            get
            {
                return FRecordDAT;
            }
        }

        public CPub.Host.TCustomPubChlPageTXErr TXErrObj
        {
            get
            {
                return FTXErrObj;
            }
        }

        /// <summary>
        /// Read from the latest slice, not from the value last passed to PutModeFunc.
        /// </summary>
        public CPubN611.APIInstrument.TDevModeFunc ModeFunc
        {
            get
            {
                return FCapData.ModeFunc;
            }
        }
        #endregion

        #region 状态测试处理
        /// <summary>
        /// True only when every bit of AFlag is set in FZTOption. A zero AFlag always gives true,
        /// because (x &amp; 0) == 0.
        /// </summary>
        public bool InZTOption(TChlPageZTOptions AFlag)
        {
            return (FZTOption & AFlag) == AFlag;
        }

        /// <summary>
        /// Sets the given bits and leaves the other bits as they are.
        /// </summary>
        public void AddZTOption(TChlPageZTOptions AFlag)
        {
            FZTOption |= AFlag;
        }

        /// <summary>
        /// Clears only the given bits and keeps the rest.
        /// </summary>
        public void RemoveZTOption(TChlPageZTOptions AFlag)
        {
            FZTOption &= ~AFlag;
        }
        #endregion

        /// <summary>
        /// Entry point for each new measurement; the current slice, the error flag, the history and
        /// the record file are all updated here.
        /// </summary>
        public void DoTestData(CPubN611.TRXTimeSlice AObj)
        {
            FCapData.Assigned(AObj);
            // A fresh sample ends the error state set by DoError, so the guarded commands work
            // again from here on.
            RemoveZTOption(TChlPageZTOptions.szoErrorMeasData);
            if (EnabledSaveBuffer)
            {
                // The oldest entry is dropped only once the count is already above
                // G_AppGlobal.CapDataBufferCount, and this happens before the new copy is
                // appended.
                if (FCapDataBuffer.Count > G_AppGlobal.CapDataBufferCount)
                {
                    FCapDataBuffer.RemoveAt(0);
                }
                // A new slice is made for each entry, so buffered entries are never the FCapData
                // object that the next call overwrites.
                CPubN611.TRXTimeSlice vNewSlice = new CPubN611.TRXTimeSlice();
                vNewSlice.Assigned(AObj);
                FCapDataBuffer.Add(vNewSlice);
            }
            // Written for every sample, whether or not the history buffer is enabled.
            FRecordDAT.WriteData(AObj);
        }

        /// <summary>
        /// Only the eofStop error flag marks the page as in error; any other flag is ignored here.
        /// The mark lasts until the next DoTestData.
        /// </summary>
        public void DoError(CPubN611.TWMErrorObj AObj)
        {
            if (AObj.ErrorFlag == CPubN611.THostErrorFlag.eofStop)
            {
                AddZTOption(N61100.Host.TChlPageZTOptions.szoErrorMeasData);
            }
        }

        /// <summary>
        /// 清除通道的异常
        /// </summary>
        public void ClearTXErr()
        {
            HostChl.ClearTXError();
        }

        /// <summary>
        /// 清除通道错误
        /// </summary>
        public void ClearDevErr()
        {
            string vHint;

            // The hint text returned through vHint is discarded, so the caller gets no result from
            // this write.
            HostChl.WriteIntLock(304, 0, out vHint);
        }

        /// <summary>
        /// 设置测试模式,与DFCircledl不一样
        /// </summary>
        /// <param name="AMF"></param>
        public void PutModeFunc(CPubN611.APIInstrument.TDevModeFunc AMF)
        {
            // Passes the mode to the host channel. ModeFunc and the result formatters keep
            // following the mode in the latest slice.
            HostChl.PutModeFunc(AMF);
        }

        /// <summary>
        /// Unlike the stop, off, trigger and short commands, this is not blocked by the error flag.
        /// </summary>
        public void StartTest()
        {
            FHostChl.PutInput(1, true);
        }

        /// <summary>
        /// Does nothing while the error flag is set, and also when AbOFF is false. Only AbOFF true
        /// sends PutInput(0, true).
        /// </summary>
        public void StopTest(bool AbOFF)
        {
            if (InZTOption(TChlPageZTOptions.szoErrorMeasData))
            {
                return;
            }
            //停止测试
            if (AbOFF)
            {
                FHostChl.PutInput(0, true);
            }
        }

        /// <summary>
        /// 强制离线
        /// </summary>
        public void PutDevOFF()
        {
            // Blocked by the error flag, like StopTest. It sends PutInput(0, false), which differs
            // from StopTest only in the second argument.
            if (InZTOption(TChlPageZTOptions.szoErrorMeasData))
            {
                return;
            }
            //取消同步的提示信息
            FHostChl.PutInput(0, false);
        }

        /// <summary>
        /// 触发
        /// </summary>
        public void PutTrigger()
        {
            // While the error flag is set the trigger write is skipped.
            if (InZTOption(TChlPageZTOptions.szoErrorMeasData))
            {
                return;
            }
            //与硬件有关系
            FHostChl.WriteIntLock(462, 1);
        }

        public void PutShort()
        {
            // While the error flag is set the short command is not forwarded.
            if (InZTOption(TChlPageZTOptions.szoErrorMeasData))
            {
                return;
            }
            FHostChl.PutShort();
        }

        public void ClearCapDataList()
        {
            // Same effect as Free: only the history list is emptied.
            FCapDataBuffer.Clear();
        } 

        public bool IsON
        {
            get
            {
                return FCapData.IsON;
            }
        }

        /// <summary>
        /// Mirrors the error flag that DoError sets and DoTestData clears; DTOnColor and
        /// TChlPageTXErrV2 read it.
        /// </summary>
        public bool IsWarning
        {
            get
            {
                return InZTOption(TChlPageZTOptions.szoErrorMeasData);
            }
        }

        #region 显示数据
        public string DTVValue(bool AShowDW = false)
        {
            // Uses the slice's own voltage decimal count Vxsw.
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

        public string DTRValue(bool AShowDW = false)
        {
            // A current of zero or less shows "---" instead of a resistance value.
            if (CapData.AValue <= 0)
            {
                return "---";
            }

            return PubTypes.ShowNoneData(CapData.RValue, CapData.Rxsw);
        }

        /// <summary>
        /// 时间常数显示
        /// </summary>
        /// <returns></returns>
        public string DTTValue(bool AShowDW = false)
        {
            // A time constant of zero or less shows "---".
            if (CapData.TValue <= 0)
            {
                return "---";
            }
            return PubTypes.ShowNoneData(CapData.TValue, CapData.Txsw);
        }

        /// <summary>
        /// AIndex 0, 1 and 2 select Vpp1, Vpp2 and Vpp3, all formatted with the voltage decimals
        /// Vxsw; any other index returns an empty string.
        /// </summary>
        public string DTVpp(int AIndex, bool AShowDW = false)
        {
            int nXSW = CapData.Vxsw;
            switch (AIndex)
            {
                case 0:
                    return PubTypes.ShowNoneData(CapData.Vpp1, nXSW);
                case 1:
                    return PubTypes.ShowNoneData(CapData.Vpp2, nXSW);
                case 2:
                    return PubTypes.ShowNoneData(CapData.Vpp3, nXSW);
            }
            return "";
        }

        /// <summary>
        /// AIndex 0 to 2 select App1 to App3 with the current decimals Axsw; other indexes return
        /// an empty string.
        /// </summary>
        public string DTApp(int AIndex, bool AShowDW = false)
        {
            int nXSW = CapData.Axsw;
            switch (AIndex)
            {
                case 0:
                    return PubTypes.ShowNoneData(CapData.App1, nXSW);
                case 1:
                    return PubTypes.ShowNoneData(CapData.App2, nXSW);
                case 2:
                    return PubTypes.ShowNoneData(CapData.App3, nXSW);
            }
            return "";
        }

        public string DTOnTime()
        {
            return TjcFuncDateTime.MyIntToStrTime_Sec(FCapData.OnTime);
        }

        public string DTDevState()
        {
            return _GetStateStr(FCapData);
        }

        /// <summary>
        /// 获取测试状态
        /// </summary>
        /// <param name="AObj"></param>
        /// <returns></returns>
        public string _GetStateStr(CPubN611.TRXTimeSlice AObj)
        {
            // Joins the state codes that are set with commas, in a fixed order. For example, OC
            // and OT set gives ",OC,OT" and then "OC,OT"; nothing set gives an empty string.
            System.Text.StringBuilder vBuild = new System.Text.StringBuilder();

            // Short is read from CapData and is listed only when CapData also reports the channel
            // on.
            if (CapData.IsShort && CapData.IsON)
            {
                vBuild.Append(",Short");
            }

            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.OC))
            {
                vBuild.Append(",OC");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.OV))
            {
                vBuild.Append(",OV");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.OP))
            {
                vBuild.Append(",OP");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.OT))
            {
                vBuild.Append(",OT");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.RV))
            {
                vBuild.Append(",RV");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.RC))
            {
                vBuild.Append(",RC");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.OVP))
            {
                vBuild.Append(",OVP");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.OCP))
            {
                vBuild.Append(",OCP");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.OPP))
            {
                vBuild.Append(",OPP");
            }

            string rsValue = vBuild.ToString();
            if (!string.IsNullOrEmpty(rsValue))
            {
                // Removes the leading comma that every appended code carries.
                rsValue = rsValue.Remove(0, 1);
            }

            return rsValue;
        }

        /// <summary>
        /// 获取测试模式
        /// </summary>
        /// <returns></returns>
        public string DTModeFunc()
        {
            return CPubN611.APIInstrument.NAPIConst.GetDevFuncStr(FCapData.ModeFunc);
        }

        public void DTOnColor(out System.Drawing.Color AColor, out string AText)
        {
            // Starts from OFF. Each later check overrides the earlier one.
            AColor = PubTypes.C_OnZT_Color_None;
            AText = "OFF";
            if (IsON)
            {
                AColor = PubTypes.C_OnZT_Color_Running;
                AText = "ON";
            }

            // Checked last, so an error shows "Error" in the warning color even when the channel
            // is on.
            if (IsWarning)
            {
                AColor = PubTypes.C_OnZT_Color_Warning;
                AText = "Error";
            }
        }

        /// <summary>
        /// 获取返回的数据显示
        /// </summary>
        /// <param name="AIndex"></param>
        /// <returns></returns>
        public void DTRet(int AIndex, out string AS1, out string AS2)
        {
            // Both outputs start empty, and a mode with no formatter leaves them that way. The
            // formatter is chosen from the mode in the latest slice.
            AS1 = "";
            AS2 = "";
            switch (FCapData.ModeFunc)
            {
                case CPubN611.APIInstrument.TDevModeFunc.SEQ:
                    _DTRetSEQ(AIndex, ref AS1, ref AS2);
                    break;
                // OCP and OPP share one formatter, which checks the mode again to pick labels and
                // units.
                case CPubN611.APIInstrument.TDevModeFunc.OCP:
                    _DTRetOCP(AIndex, ref AS1, ref AS2);
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.OPP:
                    _DTRetOCP(AIndex, ref AS1, ref AS2);
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.LoadEffect:
                    _DTRetLE(AIndex, ref AS1, ref AS2);
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.DynScan:
                    _DTRetDynScan(AIndex, ref AS1, ref AS2);
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.TimeTest:
                    _DTRetTimeTest(AIndex, ref AS1, ref AS2);
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.Discharge:
                    _DTRetDischarge(AIndex, ref AS1, ref AS2);
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.List:
                    _DTRetListM(AIndex, ref AS1, ref AS2);
                    break;
                // These modes, and any mode not listed, leave both strings empty here; their
                // OVP-type results are read through DTRetOVP.
                case CPubN611.APIInstrument.TDevModeFunc.OVP:
                case CPubN611.APIInstrument.TDevModeFunc.shortTest:
                case CPubN611.APIInstrument.TDevModeFunc.Von:
                    break;
            }
        }

        /// <summary>
        /// Index 1 gives time, 2 gives Ah and 3 gives Wh, from Value1 to Value3 with their own
        /// decimal counts. Any other index, or no result slice, leaves the outputs empty.
        /// </summary>
        private void _DTRetDischarge(int AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice v_ZHRetOCP = FCapData.ZHRetOCP;

            if (v_ZHRetOCP == null)
            {
                return;
            }

            if (AIndex == 1)
            {
                AS1 = LangMRs.DTRetDischarge_Time;
                AS2 = PublicSys.MyFormatFloat(v_ZHRetOCP.Value1, v_ZHRetOCP.Xsw1) + G_AppGlobal.GetDWTs();

            }
            else if (AIndex == 2)
            {
                AS1 = LangMRs.DTRetDischarge_Ah;
                AS2 = PublicSys.MyFormatFloat(v_ZHRetOCP.Value2, v_ZHRetOCP.Xsw2) + G_AppGlobal.GetDWAh();
            }
            else if (AIndex == 3)
            {
                AS1 = LangMRs.DTRetDischarge_Wh;
                AS2 = PublicSys.MyFormatFloat(v_ZHRetOCP.Value3, v_ZHRetOCP.Xsw3) + G_AppGlobal.GetDWWh();
            }
        }

        private void _DTRetSEQ(int AIndex, ref string AS1, ref string AS2)
        {
            // ZHRetOCP is checked for null here, as in the other result formatters.
            CPub.Host.TPubZHRetSlice v_ZHRetOCP = FCapData.ZHRetOCP;
            if (v_ZHRetOCP == null)
            {
                return;
            }
            // State packs three bytes: the low byte is the pass/fail result, the next is the step
            // and the next is the file. For example, State 0x030502 gives result 2, step 5 and
            // file 3.
            int v_State = v_ZHRetOCP.State;

            int v_StateR = (v_State & 0xff);
            int v_Step = (v_State >> 8) & 0xff;
            int v_File = (v_State >> 16) & 0xff;

            if (AIndex == 1)
            {
                AS1 = LangMRs._DTRetSEQ_File;
                AS2 = v_File.ToString();
            }
            else if (AIndex == 2)
            {
                AS1 = LangMRs._DTRetSEQ_Step;
                AS2 = v_Step.ToString();
            }
            else if (AIndex == 3)
            {
                AS1 = LangMRs._DTRetSEQ_Loop;
                // The loop count in Value1 is shown with no decimals.
                AS2 = PublicSys.MyFormatFloat(v_ZHRetOCP.Value1, 0);
            }
            else if (AIndex == 4)
            {
                // Index 4 never sets a label. Result 1 shows Pass and 2 shows Fail; 0 or any other
                // value leaves it empty.
                if (v_StateR != 0)
                {
                    if (v_StateR == 1)
                    {
                        AS2 = CPub.TAppPublic.C_Pass;
                    }
                    else if (v_StateR == 2)
                    {
                        AS2 = CPub.TAppPublic.C_Fail;
                    }
                }
            }
        }

        /// <summary>
        /// Same unpacking and labels as _DTRetSEQ, used for List mode.
        /// </summary>
        private void _DTRetListM(int AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice v_ZHRetOCP = FCapData.ZHRetOCP;
            if (v_ZHRetOCP == null)
            {
                return;
            }
            int v_State = v_ZHRetOCP.State;

            int v_StateR = (v_State & 0xff);
            int v_Step = (v_State >> 8) & 0xff;
            int v_File = (v_State >> 16) & 0xff;

            if (AIndex == 1)
            {
                AS1 = LangMRs._DTRetSEQ_File;
                AS2 = v_File.ToString();
            }
            else if (AIndex == 2)
            {
                AS1 = LangMRs._DTRetSEQ_Step;
                AS2 = v_Step.ToString();
            }
            else if (AIndex == 3)
            {
                AS1 = LangMRs._DTRetSEQ_Loop;
                AS2 = PublicSys.MyFormatFloat(v_ZHRetOCP.Value1, 0);
            }
            else if (AIndex == 4)
            {
                if (v_StateR != 0)
                {
                    if (v_StateR == 1)
                    {
                        AS2 = CPub.TAppPublic.C_Pass;
                    }
                    else if (v_StateR == 2)
                    {
                        AS2 = CPub.TAppPublic.C_Fail;
                    }
                }
            }
        }

        private void _DTRetOCP(int AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice vData = FCapData.ZHRetOCP;
            if (vData == null)
            {
                return;
            }

            // A State of 0 yields nothing for any index.
            if (vData.State == 0)
            {
                return;
            }

            // Index 0 sets only AS2, the reason the test stopped: State 1 gives Cut-VOL, and State
            // 2 gives Cut-CUR for OCP or Cut-POWER for OPP. AS1 stays empty.
            if (AIndex == 0)
            {
                if (FCapData.ModeFunc == CPubN611.APIInstrument.TDevModeFunc.OCP)
                {
                    if (vData.State == 1)
                    {
                        AS2 = "Cut-VOL";
                    }
                    else if (vData.State == 2)
                    {
                        AS2 = "Cut-CUR";
                    }
                }
                else if (FCapData.ModeFunc == CPubN611.APIInstrument.TDevModeFunc.OPP)
                {
                    if (vData.State == 1)
                    {
                        AS2 = "Cut-VOL";
                    }
                    else if (vData.State == 2)
                    {
                        AS2 = "Cut-POWER";
                    }
                }
            }
            else if (AIndex == 1)
            {
                // Index 1 shows Value1 with a fixed 5 decimals in amps for OCP, or 3 decimals in
                // watts for OPP.
                if (FCapData.ModeFunc == CPubN611.APIInstrument.TDevModeFunc.OCP)
                {
                    AS1 = LangMRs._DTRetOCP_Imp;
                    AS2 = PublicSys.MyFormatFloat(vData.Value1, 5) + G_AppGlobal.GetDWA();
                }
                else if (FCapData.ModeFunc == CPubN611.APIInstrument.TDevModeFunc.OPP)
                {
                    AS1 = LangMRs._DTRetOCP_Pmp;
                    AS2 = PublicSys.MyFormatFloat(vData.Value1, 3) + G_AppGlobal.GetDWP();
                }
            }
        }

        private void _DTRetLE(int AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice vData = FCapData.ZHRetOCP;
            if (vData == null)
            {
                return;
            }

            // Only a State of exactly 1 produces output.
            if (vData.State != 1)
            {
                return;
            }

            // Index 1 to 3 give Value1 to Value3 with their decimals, in percent, volts and ohms
            // units.
            if (AIndex == 1)
            {
                AS1 = LangMRs.DTRetLE_TZL;
                AS2 = PublicSys.MyFormatFloat(vData.Value1, vData.Xsw1) + G_AppGlobal.GetDWBFB();
            }
            else if (AIndex == 2)
            {
                AS1 = LangMRs.DTRetLE_DYC;
                AS2 = PublicSys.MyFormatFloat(vData.Value2, vData.Xsw2) + G_AppGlobal.GetDWV();
            }
            else if (AIndex == 3)
            {
                AS1 = LangMRs.DTRetLE_ESR;
                AS2 = PublicSys.MyFormatFloat(vData.Value3, vData.Xsw3) + G_AppGlobal.GetDWR();
            }
        }

        private void _DTRetDynScan(int AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice vData = FCapData.ZHRetOCP;
            if (vData == null)
            {
                return;
            }

            // Only State 1 produces output. Index 1 is frequency in Hz, and 2 and 3 are the
            // maximum and minimum voltage.
            if (vData.State != 1)
            {
                return;
            }

            if (AIndex == 1)
            {
                AS1 = LangMRs.DTRetDynScan_PL;
                AS2 = PublicSys.MyFormatFloat(vData.Value1, vData.Xsw1) + G_AppGlobal.GetDWHz();
            }
            else if (AIndex == 2)
            {
                AS1 = LangMRs.DTRetDynScan_VMax;
                AS2 = PublicSys.MyFormatFloat(vData.Value2, vData.Xsw2) + G_AppGlobal.GetDWV();
            }
            else if (AIndex == 3)
            {
                AS1 = LangMRs.DTRetDynScan_VMin;
                AS2 = PublicSys.MyFormatFloat(vData.Value3, vData.Xsw3) + G_AppGlobal.GetDWV();
            }
        }

        private void _DTRetTimeTest(int AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice vData = FCapData.ZHRetOCP;
            if (vData == null)
            {
                return;
            }

            // Here output comes only when State is 0, the opposite of the LoadEffect and DynScan
            // formatters.
            if (vData.State != 0)
            {
                return;
            }

            // Only index 1, a time in Value1 with its decimals; any other index leaves the outputs
            // untouched.
            if (AIndex == 1)
            {
                AS1 = LangMRs.DTRetTest;
                AS2 = PublicSys.MyFormatFloat(vData.Value1, vData.Xsw1) + G_AppGlobal.GetDWTms();
            }
        }

        /// <summary>
        /// 获取OVP/Short数据
        /// </summary>
        /// <param name="AIndex">1,过压保护值,2,测试时间</param>
        /// <returns></returns>
        public void DTRetOVP(int AIndex, ref string AS1, ref string AS2)
        {
            // Reads ZHRetOVP, not ZHRetOCP. Because the strings are ref, anything not assigned
            // keeps the caller's value.
            CPub.Host.TPubZHRetSlice vData = FCapData.ZHRetOVP;
            if (vData == null)
            {
                return;
            }

            // State 1 sets only the in-progress label on index 1 and leaves AS2 as it was. Any
            // other state shows the maximum voltage for index 1 and the time for index 2.
            if (vData.State == 1)
            {
                if (AIndex == 1)
                {
                    AS1 = LangMRs.DTRetDoing;
                }
            }
            else
            {
                if (AIndex == 1)
                {
                    AS1 = LangMRs.DTRetOVP_VMax;
                    AS2 = PublicSys.MyFormatFloat(vData.Value1, vData.Xsw1) + G_AppGlobal.GetDWV();
                }
                else if (AIndex == 2)
                {
                    AS1 = LangMRs.DTRetOVP_Time;
                    AS2 = PublicSys.MyFormatFloat(vData.Value2, vData.Xsw2) + G_AppGlobal.GetDWTms();
                }
            }
        }

        public void DTRetOVP(int AIndex, ref string AS1)
        {
            // Starts from empty strings so nothing leaks in from the caller. The text is
            // "label=value", or just the label when there is no value, for example "VMax=12.5"
            // plus a unit.
            string vS1 = "";
            string vS2 = "";
            DTRetOVP(AIndex, ref vS1, ref vS2);

            System.Text.StringBuilder build = new System.Text.StringBuilder();
            build.Append(vS1);
            if (!string.IsNullOrEmpty(vS2))
            {
                build.Append("=" + vS2);
            }
            AS1 = build.ToString();
        }

        /// <summary>
        /// 返回数据快照
        /// </summary>
        /// <returns></returns>
        public string DTRetToLine()
        {
            // Joins indexes 0, 1 and 2 as "label=value;" and skips any index with an empty value.
            // Index 3 results, such as the Wh and ESR values, are never included. Index 0 has an
            // empty label, so an OCP cut shows as "=Cut-CUR;".
            string vS1;
            string vS2;
            System.Text.StringBuilder vBuild = new System.Text.StringBuilder();
            DTRet(0, out vS1, out vS2);
            if (vS2 != "")
            {
                vBuild.Append(vS1 + "=" + vS2 + ";");
            }
            DTRet(1, out vS1, out vS2);
            if (vS2 != "")
            {
                vBuild.Append(vS1 + "=" + vS2 + ";");
            }
            DTRet(2, out vS1, out vS2);
            if (vS2 != "")
            {
                vBuild.Append(vS1 + "=" + vS2 + ";");
            }
            return vBuild.ToString();

        }

        public string DTRetToLine(int AIndex, bool AVisibleS1 = false)
        {
            string vS1;
            string vS2;

            System.Text.StringBuilder vBuild = new System.Text.StringBuilder();
            // The result is empty when the value is empty. Otherwise it is the value, with
            // "label:" in front only when AVisibleS1 is true and the label is not empty.
            DTRet(AIndex, out vS1, out vS2);
            if (vS2 != "")
            {
                if (AVisibleS1 && !string.IsNullOrEmpty(vS1))
                {
                    vBuild.Append(vS1);
                    vBuild.Append(':');
                }
                vBuild.Append(vS2);
            }
            return vBuild.ToString();
        }
        #endregion
    }

    class TChlPageList : List<TChlPage>
    {
        /// <summary>
        /// Linear search that returns the first page whose DevID.Compare matches, or null when none
        /// does.
        /// </summary>
        public TChlPage FindItem(FenveDor.TDevID AdevID)
        {
            TChlPage rsValue = null;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    rsValue = this[i];
                    break;
                }
            }
            return rsValue;
        }
    }

    /// <summary>
    /// TX error handler that reports warnings from, and clears errors through, the TChlPage it is
    /// attached to.
    /// </summary>
    public class TChlPageTXErrV2 : CPub.Host.TCustomPubChlPageTXErr
    {
        protected override bool ChlIsWarning()
        {
            // Reports no warning when the owner is not a TChlPage.
            bool rsValue = false;
            if (FOwner is TChlPage)
            {
                rsValue = (FOwner as TChlPage).IsWarning;
            }
            return rsValue;
        }

        protected override void ClearTXErr()
        {
            // Does nothing when the owner is not a TChlPage; otherwise the page clears the error
            // on its host channel.
            if (FOwner is TChlPage)
            {
                (FOwner as TChlPage).ClearTXErr();
            }
        }
    }
}
