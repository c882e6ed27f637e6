/*
 * Keeps the state of one channel: the latest captured time slice, a growing list of copies of past
 * slices, and a flag set whose error bit controls start, stop and the warning display. Slices
 * arrive through DoTestCapData, which overwrites the current slice, clears the error bit, buffers
 * a copy and passes the slice to the record writer. DoError sets the bit again when transmission
 * fails. The DT methods turn the current slice into display text, and DTRet routes result
 * formatting to a helper chosen by the slice's mode. The list class finds pages by device ID, the
 * error class reads and clears a page's warning, and the register class stores values into
 * measurement properties by register address.
 */
using CPub.Host;
using N69200.APIInstrument;
using N69200.DataFile;
using FenveDor;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using static N69200.Host.TChlPageINI;

namespace N69200.Host
{
    /// <summary>
    /// TChlPage
    /// </summary>
    internal class TChlPage
    {
        /// <summary>
        /// Not set by the constructor, so it must be assigned before DevID, Enabled, StartTest, the
        /// port methods or ClearTXErr are used; StopTest is the only member that returns early when
        /// it is null.
        /// </summary>
        public THostChl FHostChl;
        private TRecordDAT_V2 FRecordDAT;
        private TCustomPubChlPageTXErr FTXErrObj;
        /// <summary>
        /// One object for the page's whole life, overwritten in place by Assign, so a reference
        /// taken from CapData sees later updates.
        /// </summary>
        private TRXTimeSlice FCapData;
        /// <summary>
        /// Gains one entry per DoTestCapData call and shrinks only through ClearCapDataList or
        /// Free.
        /// </summary>
        private List<TRXTimeSlice> FCapDataBuffer;
        /// <summary>
        /// Starts at the enum's zero value; the only bit set or read in this code is
        /// szoErrorMeasData.
        /// </summary>
        private TChlPageZTOptions FZTOption;
        private TChlPageINI FINIMgr;

        public TChlPage()
        {
            FCapData = new TRXTimeSlice();
            FCapDataBuffer = new List<TRXTimeSlice>();
            // Both helpers receive a back-reference to this page, so they can read its state after
            // construction.
            FTXErrObj = new TChlPageTXErrV2();
            FTXErrObj.PutOwner(this);
            FRecordDAT = new TRecordDAT_V2();
            FRecordDAT.PutChlPage(this);
            FINIMgr = new TChlPageINI();
            FINIMgr.PutChlPage(this);
        }

        public void Free()
        {
            // Only empties the buffer; the current slice, the flags and the helpers are kept.
            FCapDataBuffer.Clear();
        }

        /// <summary>
        /// 设备编号
        /// </summary>
        public TDevID DevID => FHostChl.DevID;

        public bool Enabled => FHostChl.Enabled;

        public TChlPageINI INIMgr => FINIMgr;

        public THostChl HostChl => FHostChl;

        public TRXTimeSlice CapData => FCapData;

        public List<TRXTimeSlice> CapDataBuffer => FCapDataBuffer;

        public TRecordDAT_V2 RecordDAT => FRecordDAT;

        public TCustomPubChlPageTXErr TXErrObj => FTXErrObj;

        /// <summary>
        /// 工作模式
        /// </summary>
        public TDevModeFunc ModeFunc => FCapData.ModeFunc;

        /// <summary>
        /// 测试选项是否存在指定的开关值
        /// </summary>
        public bool InZTOption(TChlPageZTOptions AFlag)
        {
            // True only when every bit in AFlag is set, so a combined mask needs all of its bits;
            // a zero mask always gives true.
            return (FZTOption & AFlag) == AFlag;
        }

        /// <summary>
        /// 增加测试选项开关值
        /// </summary>
        public void AddZTOption(TChlPageZTOptions AFlag)
        {
            FZTOption |= AFlag;
        }

        /// <summary>
        /// 删除测试选项开关值
        /// </summary>
        public void RemoveZTOption(TChlPageZTOptions AFlag)
        {
            // Clears only the bits in AFlag and leaves the others as they were.
            FZTOption &= ~AFlag;
        }

        /// <summary>
        /// 实时显示通道数据
        /// </summary>
        public void DoTestCapData(TRXTimeSlice AObj)
        {
            //实时数据
            FCapData.Assign(AObj);

            //去除异常状态
            RemoveZTOption(TChlPageZTOptions.szoErrorMeasData);

            //带缓存记录
            TRXTimeSlice xitem = new TRXTimeSlice();
            // Each entry is a new object filled by Assign, so buffered entries are separate from
            // FCapData and from AObj. Because a fresh slice has already cleared the error bit
            // above, a warning lasts only until the next slice arrives.
            xitem.Assign(AObj);
            FCapDataBuffer.Add(xitem);

            //记录断点文件
            FRecordDAT.WriteData(AObj);
        }

        /// <summary>
        /// 异常处理
        /// </summary>
        public void DoError(TWMErrorObj AObj)
        {
            // Only a TX failure sets the error bit; other error flags leave the page unchanged.
            if (AObj.ErrorFlag == THostErrorFlag.eofTXFaied)
            {
                AddZTOption(TChlPageZTOptions.szoErrorMeasData);
            }
        }

        /// <summary>
        /// 启动
        /// </summary>
        public void StartTest()
        {
            // While the error bit is set, a start request sends nothing to the channel.
            if (!InZTOption(TChlPageZTOptions.szoErrorMeasData))
            {
                FHostChl.PutInput(1);
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void StopTest(bool AbOFF)
        {
            if (FHostChl == null)
            {
                return;
            }
            // Input 0 is sent only when the error bit is clear and AbOFF is true; AbOFF false
            // never changes the channel.
            if (!InZTOption(TChlPageZTOptions.szoErrorMeasData))//单元异常则不停止
            {
                //停止测试
                if (AbOFF)
                {
                    FHostChl.PutInput(0);
                }
            }
        }

        /// <summary>
        /// 清除TX异常
        /// </summary>
        public void ClearTXErr()
        {
            // This is the method that TChlPageTXErrV2.ClearTXErr reaches through its owner.
            HostChl.ClearTXError();
        }

        /// <summary>
        /// 清除端口异常
        /// </summary>
        public void ClearDevErr()
        {
            // A disabled channel returns before the port is locked, so nothing is written.
            if (!Enabled)
            {
                return;
            }
            // The finally block releases the lock even if a write throws, so the port cannot stay
            // locked.
            HostChl.LockPort();
            try
            {
                // Writes 1 to register 128 and then 0 to register 12, in that order, under one
                // lock.
                HostChl.WriteInt(128, 1);
                HostChl.WriteInt(12, 0);
            }
            finally
            {
                HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// Toggles register 19 under the port lock, for example 1 becomes 0, 0 becomes 1, and any
        /// other value such as 5 becomes 1. If the read fails, nothing is written.
        /// </summary>
        public void PutShort()
        {
            if (!Enabled)
            {
                return;
            }
            HostChl.LockPort();
            try
            {
                int nValue;
                if (HostChl.ReadInt(19, out nValue))
                {
                    if (nValue == 1)
                    {
                        nValue = 0;
                    }
                    else
                    {
                        nValue = 1;
                    }
                    HostChl.WriteInt(19, nValue);
                }
            }
            finally
            {
                HostChl.UnlockPort();
            }
        }

        public void ClearCapDataList()
        {
            FCapDataBuffer.Clear();
        }

        public bool IsON => FCapData.IsON;

        /// <summary>
        /// 显示异常
        /// </summary>
        public bool IsWarning => InZTOption(TChlPageZTOptions.szoErrorMeasData);

        public bool IsShort => FCapData.InChlStates(TDevChlStates.Short);

        public bool IsSense => FCapData.InChlStates(TDevChlStates.Sense);

        /// <summary>
        /// Passes the slice's value and its matching Vxsw field to ShowNoneData; the current, power
        /// and resistance methods below follow the same pattern with their own pair of fields.
        /// </summary>
        public string DTVValue(bool AShowDW = false)//电压值
        {
            return PubTypes.ShowNoneData(FCapData.VValue, FCapData.Vxsw);
        }

        public string DTAValue(bool AShowDW = false)//电流值
        {
            return PubTypes.ShowNoneData(FCapData.AValue, FCapData.Axsw);
        }

        public string DTPValue(bool AShowDW = false)//功率值
        {
            return PubTypes.ShowNoneData(FCapData.PValue, FCapData.Pxsw);
        }

        public string DTRValue(bool AShowDW = false)//电阻值
        {
            return PubTypes.ShowNoneData(CapData.RValue, CapData.Rxsw);
        }

        public string DTTValue(bool AShowDW = false)//温度值
        {
            // A temperature of zero or below is shown as "---" instead of being formatted.
            if (CapData.TValue <= 0)
            {
                return "---";
            }
            return PubTypes.ShowNoneData(CapData.TValue, CapData.Txsw);
        }

        public string DTOnTime()//已用时
        {
            double xTime;
            // In ESR mode the elapsed time always shows as zero, whatever OnTime holds.
            if (ModeFunc == TDevModeFunc.ESR)
            {
                xTime = 0;
            }
            else
            {
                xTime = FCapData.OnTime;
            }
            return TjcFuncDateTime.MyIntToStrTime(xTime, false);
        }

        public string DTDevState()//工作状态
        {
            return _GetStateStr(FCapData);
        }

        /// <summary>
        /// Each set state adds ",NAME" in this fixed order, so OC and OT give ",OC,OT", which
        /// becomes "OC,OT" once the first comma is removed. With no state set the result is an
        /// empty string.
        /// </summary>
        private string _GetStateStr(TRXTimeSlice AObj)//工作状态
        {
            StringBuilder xsb = new StringBuilder();
            if (AObj.InChlStates(TDevChlStates.OC))
            {
                xsb.Append(",OC");
            }
            if (AObj.InChlStates(TDevChlStates.OV))
            {
                xsb.Append(",OV");
            }
            if (AObj.InChlStates(TDevChlStates.OP))
            {
                xsb.Append(",OP");
            }
            if (AObj.InChlStates(TDevChlStates.OT))
            {
                xsb.Append(",OT");
            }
            if (AObj.InChlStates(TDevChlStates.RV))
            {
                xsb.Append(",RV");
            }
            if (AObj.InChlStates(TDevChlStates.RC))
            {
                xsb.Append(",RC");
            }
            if (AObj.InChlStates(TDevChlStates.OVP))
            {
                xsb.Append(",OVP");
            }
            if (AObj.InChlStates(TDevChlStates.OCP))
            {
                xsb.Append(",OCP");
            }
            if (AObj.InChlStates(TDevChlStates.OPP))
            {
                xsb.Append(",OPP");
            }
            string xs = xsb.ToString();
            if (xs != "")
            {
                xs = xs.Remove(0, 1);
            }
            return xs;
        }

        public string DTModeFunc(bool AIsListView = false)//工作模式
        {
            StringBuilder xsb = new StringBuilder();
            xsb.Append(NAPIConst.GetDevFuncStr(FCapData.ModeFunc));
            // "(Short)" is added only for the list view and only while the slice has the Short
            // state.
            if (AIsListView && IsShort)
            {
                xsb.Append("(Short)");
            }
            return xsb.ToString();
        }

        public string DTAh()
        {
            return PubTypes.ShowNoneData(CapData.Ah, CapData.Ahxsw);
        }

        public string DTWh()
        {
            return PubTypes.ShowNoneData(CapData.Wh, CapData.Whxsw);
        }

        /// <summary>
        /// The warning is checked last, so it overrides ON: a channel that is on and has the error
        /// bit shows "Error" in the warning color.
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
        /// Joins results 0, 1 and 2 as "label=value;", leaving out any result with empty text. None
        /// of the mode formatters here fill index 0, so in practice only indexes 1 and 2 appear,
        /// for example Charge gives two pairs.
        /// </summary>
        public string DTRetToLine()
        {
            string xS1, xS2;
            StringBuilder xsb = new StringBuilder();

            DTRet(0, out xS1, out xS2);
            if (xS2 != "")
            {
                xsb.Append(xS1 + "=" + xS2 + ";");
            }

            DTRet(1, out xS1, out xS2);
            if (xS2 != "")
            {
                xsb.Append(xS1 + "=" + xS2 + ";");
            }

            DTRet(2, out xS1, out xS2);
            if (xS2 != "")
            {
                xsb.Append(xS1 + "=" + xS2 + ";");
            }

            return xsb.ToString();
        }

        /// <summary>
        /// Returns only the value text unless AVisibleS1 is set and the label is not empty, in
        /// which case the result is "label:value". An empty value gives "" even when a label
        /// exists.
        /// </summary>
        public string DTRetToLine(int AIndex, bool AVisibleS1 = false)
        {
            string xS1, xS2;
            StringBuilder xsb = new StringBuilder();
            DTRet(AIndex, out xS1, out xS2);
            if (xS2 != "")
            {
                if (AVisibleS1 && !string.IsNullOrEmpty(xS1))
                {
                    xsb.Append(xS1);
                    xsb.Append(':');
                }
                xsb.Append(xS2);
            }
            return xsb.ToString();
        }

        public void DTRet(int AIndex, out string AS1, out string AS2)
        {
            // Both outputs start empty, so a mode with no case here, or an index a formatter does
            // not handle, returns two empty strings.
            AS1 = "";
            AS2 = "";
            switch (FCapData.ModeFunc)
            {
                case TDevModeFunc.Charge:
                    _DTRetCharge(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.Discharge:
                    _DTRetDischarge(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.ESR:
                    _DTRetESR(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.MPPT:
                    _DTRetMPPT(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.SEQ:
                    _DTRetSEQ(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.OCP:
                    _DTRetOCP(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.OPP:
                    _DTRetOPP(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.Sweep:
                    _DTRetSweep(AIndex, ref AS1, ref AS2);
                    break;
                case TDevModeFunc.CCDWAVE:
                    _DTRetCCDWave(AIndex, ref AS1, ref AS2);
                    break;
            }
        }

        /// <summary>
        /// Index 1 gives Ah and index 2 gives Wh, each followed by a unit from G_AppGlobal; every
        /// other index leaves both outputs empty.
        /// </summary>
        public void _DTRetCharge(int AIndex, ref string AS1, ref string AS2)//充电
        {
            if (AIndex == 1)
            {
                AS1 = "容量";
                AS2 = DTAh() + G_AppGlobal.GetDWAh(false);
            }
            else if (AIndex == 2)
            {
                AS1 = "能量";
                AS2 = DTWh() + G_AppGlobal.GetDWWh(false);
            }
        }

        public void _DTRetDischarge(int AIndex, ref string AS1, ref string AS2)//放电
        {
            if (AIndex == 1)
            {
                AS1 = LangMRs.DTRetCharge_Ah;
                AS2 = DTAh() + G_AppGlobal.GetDWAh(false);
            }
            else if (AIndex == 2)
            {
                AS1 = LangMRs.DTRetCharge_Eng;
                AS2 = DTWh() + G_AppGlobal.GetDWWh(false);
            }
            else if (AIndex == 3)//放电时间 mS
            {
                // Indexes 3 and 4 read Value1 and Value2 of the ZHRetOCP result; without that
                // object the outputs stay empty.
                TZHRetSlice xobj = FCapData.ZHRetOCP;
                if (xobj == null)
                {
                    return;
                }
                AS1 = LangMRs.DTRetDischarge_Time;
                AS2 = PubTypes.ShowNoneData(xobj.Value1, xobj.Xsw1) + G_AppGlobal.GetDWTs(false);
            }
            else if (AIndex == 4)//放电容量 mAh
            {
                TZHRetSlice xobj = FCapData.ZHRetOCP;
                if (xobj == null)
                {
                    return;
                }
                AS1 = LangMRs.DTRetDischarge_Ah;
                AS2 = PubTypes.ShowNoneData(xobj.Value2, xobj.Xsw2) + G_AppGlobal.GetDWAh(false);
            }
        }

        private void _DTRetESR(int AIndex, ref string AS1, ref string AS2)//ESR
        {
            TZHRetSlice xobj = FCapData.ZHRetOCP;
            if (xobj == null)
            {
                return;
            }
            // State 0 returns before any output is set, so nothing is shown.
            if (xobj.State == 0)//没有标准
            {
                return;
            }
            if (AIndex == 1)
            {
                // State is tested against 1 and 2 with CmpFlag. The pass check runs after the
                // failure check, so if both are true the formatted value replaces the failure
                // text.
                bool xbPass = TjcFuncWinEx.CmpFlag(xobj.State, 1);
                bool xbFailed = TjcFuncWinEx.CmpFlag(xobj.State, 2);
                AS1 = "";
                if (xbFailed)
                {
                    AS2 = LangMRs.DTRet_Failed;
                }
                if (xbPass)
                {
                    AS2 = PubTypes.ShowNoneData(xobj.Value1, xobj.Xsw1) + "mΩ";
                }
            }
        }

        private void _DTRetMPPT(int AIndex, ref string AS1, ref string AS2)//MPPT
        {
            TZHRetSlice xobj = FCapData.ZHRetOCP;
            if (xobj == null)
            {
                return;
            }
            if (xobj.State == 0)//没有标准
            {
                return;
            }

            bool xbPass, xbFailed;
            // When Mode is 1, pass follows the channel's ON state and failure is never reported;
            // in any other mode both come from State.
            if(xobj.Mode == 1)//停止
            {
                xbPass = IsON;
                xbFailed = false;
            }
            else
            {
                xbPass = TjcFuncWinEx.CmpFlag(xobj.State, 1);
                xbFailed = TjcFuncWinEx.CmpFlag(xobj.State, 2);
            }
            
            // Index 1 shows the failure text, or MPP in W when passed. Indexes 2 to 5 show Vmp
            // (Value1), Imp (Value2), Voc (Value5) and Isc (Value4) only when passed, and stay
            // empty when failed.
            if (AIndex == 1)
            {
                AS1 = "";
                if (xbFailed)
                {
                    AS2 = LangMRs.DTRet_Failed;
                    return;
                }
                if (xbPass)
                {
                    AS1 = "MPP";
                    AS2 = PubTypes.ShowNoneData(xobj.Value3, xobj.Xsw3) + "W";
                }
            }
            else if (AIndex == 2)
            {
                if (xbFailed)
                {
                    return;
                }
                if (xbPass)
                {
                    AS1 = "Vmp";
                    AS2 = PubTypes.ShowNoneData(xobj.Value1, xobj.Xsw1) + "V";
                }
            }
            else if (AIndex == 3)
            {
                if (xbFailed)
                {
                    return;
                }
                if (xbPass)
                {
                    AS1 = "Imp";
                    AS2 = PubTypes.ShowNoneData(xobj.Value2, xobj.Xsw2) + "A";
                }
            }
            else if (AIndex == 4)
            {
                if (xbFailed)
                {
                    return;
                }
                if (xbPass)
                {
                    AS1 = "Voc";
                    AS2 = PubTypes.ShowNoneData(xobj.Value5, xobj.Xsw5) + "V";
                }
            }
            else if (AIndex == 5)
            {
                if (xbFailed)
                {
                    return;
                }
                if (xbPass)
                {
                    AS1 = "Isc";
                    AS2 = PubTypes.ShowNoneData(xobj.Value4, xobj.Xsw4) + "A";
                }
            }
        }

        private void _DTRetSEQ(int AIndex, ref string AS1, ref string AS2)//SEQ
        {
            TZHRetSlice xobj = FCapData.ZHRetOCP;
            if (xobj == null)
            {
                return;
            }
            // Unlike the other mode formatters there is no State 0 check here, and the step is
            // always decoded, so index 1 shows "0" when State is zero.
            Color xColor = Color.Black;
            int xStep;
            string xPass = "";
            GetSEQResult(xobj.State, out xStep, ref xPass, ref xColor);
            if (AIndex == 1)
            {
                AS1 = "STEP";
                AS2 = xStep.ToString();
            }
            else if (AIndex == 2)
            {
                AS1 = "";
                // Stays empty unless the low byte of State is 1 or 2.
                AS2 = xPass;
            }
        }

        public void _DTRetCCDWave(int AIndex, ref string AS1, ref string AS2)
        {
            TZHRetSlice xobj = FCapData.ZHRetOCP;
            if (xobj == null)
            {
                return;
            }
            if (AIndex == 1)
            {
                // Only the label is set, and the value stays empty, so DTRetToLine leaves this
                // result out.
                if (xobj.State == 1)//异常
                {
                    AS1 = "异常";
                }
            }
        }

        /// <summary>
        /// The low byte of AZT holds the result and the second byte holds the step; higher bits are
        /// ignored. For 0x0302 the result byte is 2, giving "FAIL" in red with step 3. Any other
        /// result byte leaves APass and AFontColor as the caller passed them.
        /// </summary>
        public static void GetSEQResult(int AZT, out int AStep, ref string APass, ref Color AFontColor)
        {
            AStep = 0;
            int xT = AZT & 0x000000FF;
            int xS = (AZT & 0x0000FF00) >> 8;
            AStep = xS;
            switch (xT)
            {
                case 1: APass = "PASS"; AFontColor = Color.Blue; break;
                case 2: APass = "FAIL"; AFontColor = Color.Red; break;
            }
        }

        private void _DTRetOCP(int AIndex, ref string AS1, ref string AS2)//OCP
        {
            TZHRetSlice xobj = FCapData.ZHRetOCP;
            if (xobj == null)
            {
                return;
            }
            if (xobj.State == 0)//没有标准
            {
                return;
            }
            if (AIndex == 1)
            {
                // Same pass and failure rules as ESR, but the label is always set and the passed
                // value is formatted with the current unit from GetDWA.
                bool xbPass = TjcFuncWinEx.CmpFlag(xobj.State, 1);
                bool xbFailed = TjcFuncWinEx.CmpFlag(xobj.State, 2);
                AS1 = LangMRs.DTRetTest;
                if (xbFailed)
                {
                    AS2 = LangMRs.DTRet_Failed;
                }
                if (xbPass)
                {
                    AS2 = PubTypes.ShowNoneData(xobj.Value1, xobj.Xsw1) + G_AppGlobal.GetDWA(false);
                }
            }
        }

        private void _DTRetOPP(int AIndex, ref string AS1, ref string AS2)//OPP
        {
            TZHRetSlice xobj = FCapData.ZHRetOCP;
            if (xobj == null)
            {
                return;
            }
            if (xobj.State == 0)//没有标准
            {
                return;
            }
            if (AIndex == 1)
            {
                // Matches the OCP formatter except that the passed value is formatted with the
                // power unit from GetDWP.
                bool xbPass = TjcFuncWinEx.CmpFlag(xobj.State, 1);
                bool xbFailed = TjcFuncWinEx.CmpFlag(xobj.State, 2);
                AS1 = LangMRs.DTRetTest;
                if (xbFailed)
                {
                    AS2 = LangMRs.DTRet_Failed;
                }
                if (xbPass)
                {
                    AS2 = PubTypes.ShowNoneData(xobj.Value1, xobj.Xsw1) + G_AppGlobal.GetDWP(false);
                }
            }
        }

        private void _DTRetSweep(int AIndex, ref string AS1, ref string AS2)//Sweep
        {
            TZHRetSlice xobj = FCapData.ZHRetOCP;
            if (xobj == null)
            {
                return;
            }
            // No State check: index 1 always shows Value1 in Hz when the result object exists.
            if (AIndex == 1)
            {
                AS1 = "";
                AS2 = PubTypes.ShowNoneData(xobj.Value1, xobj.Xsw1) + "Hz";
            }
        }
    }

    /// <summary>
    /// TChlPageList
    /// </summary>
    internal class TChlPageList : List<TChlPage>
    {
        /// <summary>
        /// Scans in list order and returns the first page whose DevID matches, or null when none
        /// does. Reading DevID needs each page's FHostChl to be assigned.
        /// </summary>
        public TChlPage FindItem(TDevID AdevID)
        {
            TChlPage xobj = null;
            for (int xi = 0; xi < Count; xi++)
            {
                if (this[xi].DevID.Compare(AdevID))
                {
                    xobj = this[xi];
                    break;
                }
            }
            return xobj;
        }
    }

    /// <summary>
    /// TChlPageTXErrV2
    /// </summary>
    public class TChlPageTXErrV2 : TCustomPubChlPageTXErr
    {
        protected override bool ChlIsWarning()
        {
            // Reports no warning when the owner is not a TChlPage.
            bool xbRet = false;
            if (FOwner is TChlPage)
            {
                TChlPage x = FOwner as TChlPage;
                xbRet = x.IsWarning;
            }
            return xbRet;
        }

        protected override void ClearTXErr()
        {
            // Does nothing when the owner is not a TChlPage.
            if (FOwner is TChlPage)
            {
                TChlPage x = FOwner as TChlPage;
                x.ClearTXErr();
            }
        }
    }

    /// <summary>
    /// THostChlMNData
    /// </summary>
    internal class THostChlMNData
    {
        public TDevModeFunc ModeFunc { get; set; }

        public bool IsON { get; set; }

        public double UValue { get; set; }

        public double IValue { get; set; }

        public double PValue { get; set; }

        public double RValue { get; set; }

        /// <summary>
        /// Each of the four properties can be reached from three register addresses, for example
        /// 209 stores into IValue and 235 stores into RValue. An unlisted address is ignored, and
        /// ModeFunc and IsON are never set here.
        /// </summary>
        public void PutValue(int ARegAddr, double AValue)
        {
            if (ARegAddr == 20 ||
                ARegAddr == 21 ||
                ARegAddr == 209)
            {
                IValue = AValue;
                return;
            }
            if (ARegAddr == 25 ||
                ARegAddr == 26 ||
                ARegAddr == 212)
            {
                UValue = AValue;
                return;
            }
            if (ARegAddr == 32 ||
                ARegAddr == 33 ||
                ARegAddr == 235)
            {
                RValue = AValue;
                return;
            }
            if (ARegAddr == 37 ||
                ARegAddr == 216 ||
                ARegAddr == 232)
            {
                PValue = AValue;
                return;
            }
        }
    }
}
