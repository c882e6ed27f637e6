/*
 * Presents one hardware channel to the monitoring screen. A TChlPage is bound to a THostChl
 * through PutHost, which must happen before DevID, Enabled, the register helpers or the test calls
 * are used, because they all read through that channel. Captured data arrives through DoTestData
 * and errors through DoError; both update a flag set whose error bit drives IsWarning, the status
 * colour and StopTest. TChlPageTXErr polls its owning page and, after a countdown, asks the
 * channel to clear its communication error. TChlPageList finds pages by device ID, and
 * THostChlMNData holds simulated readings.
 */
using System;
using System.Text;
using N6148.APIInstrument;
using FenveDor;
using System.Collections.Generic;

namespace N6148.Host
{
    #region "表格结构"
    /// <summary>
    /// [线体代码]
    /// </summary>
    internal class TChlPage
    {
        public TChlPage()
        {
            // The capture slice exists from construction, so the display methods can read it
            // before any data arrives.
            this.FCapData = new TRXTimeSlice();

            FTXErrObj = new TChlPageTXErr();
            // The error helper keeps this page as its owner, so Listener can read IsWarning and
            // call ClearTXErr.
            this.FTXErrObj.PutOnwer(this);
        }

        public void Free()
        {

        }

        private THostChl FHostChl;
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

        public THostChl HostChl
        {
            get
            {
                return FHostChl;
            }
        }

        TChlPageZTOptions FZTOption;
        /// <summary>
        /// 状态选择
        /// </summary>
        public TChlPageZTOptions ZTOption
        {
            get
            {
                return FZTOption;
            }

            set
            {
                FZTOption = value;
            }
        }

        TRXTimeSlice FCapData;
        /// <summary>
        /// 采集数据
        /// </summary>
        public TRXTimeSlice CapData
        {
            get
            {
                return FCapData;
            }
        }

        TChlPageTXErr FTXErrObj;
        /// <summary>
        /// 发生错误
        /// </summary>
        public TChlPageTXErr TXErrObj
        {
            get
            {
                return FTXErrObj;
            }
        }


        #region " === 处理方法函数 === "
        public void PutHost(THostChl AValue)
        {
            FHostChl = AValue;
        }

        public bool CompareZTOption(TChlPageZTOptions AFlag)
        {
            // True only when every bit of AFlag is set; a flag value of zero always matches.
            return ((this.FZTOption & AFlag) == AFlag);
        }
        public void AddZTOption(TChlPageZTOptions AFlag)
        {
            FZTOption |= AFlag;
        }
        public void RemoveZTOption(TChlPageZTOptions AFlag)
        {
            // Clears only the bits in AFlag. For example, flags 0b101 with AFlag 0b100 leave
            // 0b001.
            this.FZTOption = (TChlPageZTOptions)((int)this.FZTOption & ~(int)AFlag);
        }

        /// <summary>
        /// 处理通道数据
        /// </summary>
        public void DoTestData(TRXTimeSlice AObj)
        {
            // The slice is copied into the page's own object rather than keeping the caller's
            // reference. The error-data bit is then cleared, so a fresh reading ends the warning.
            this.FCapData.Assign(AObj);

            //---冲掉错误测量数据
            this.RemoveZTOption(TChlPageZTOptions.szoErrorMeasData);
        }
        /// <summary>
        /// 通道产生错误
        /// </summary>
        public void DoError(TWMErrorObj AObj)
        {
            // Only the eofStop error sets the warning bit; other error flags leave the state
            // unchanged.
            if (AObj.ErrorFlag == THostErrorFlag.eofStop)
            {
                this.AddZTOption(TChlPageZTOptions.szoErrorMeasData);
            }
        }

        public void ClearTXErr()
        {
            this.HostChl.ClearTXError();
        }

        public void ClearDevErr()
        {
            String LHint;
            // Writes zero to register 304 through the channel's locked write; the returned hint is
            // discarded.
            this.HostChl.WriteIntegerLock(304, 0, out LHint);
        }

        #endregion
        #region " >>注册表读取文件"
        public decimal ReadRegValue(int ARegAddr, decimal ADefault = 0.0M)
        {
            // Register values are stored in an INI section named after the channel's NID, keyed by
            // the register address as decimal text. Decimal values pass through double on both
            // read and write.
            return Convert.ToDecimal(PublicSys.ReadIniDouble(DevID.NID, Convert.ToString(ARegAddr), Convert.ToDouble(ADefault)));
        }
        public string ReadRegValue(int ARegAddr, string ADefault)
        {
            return PublicSys.ReadIniStr(DevID.NID, Convert.ToString(ARegAddr), ADefault);
        }
        public double ReadRegValueDouble(int ARegAddr, double ADefault = 0.0)
        {
            return PublicSys.ReadIniDouble(DevID.NID, Convert.ToString(ARegAddr), ADefault);
        }
        public int ReadRegValueInt(int ARegAddr, int ADefault = 0)
        {
            return PublicSys.ReadIniInt(DevID.NID, Convert.ToString(ARegAddr), ADefault);
        }

        public void WriteRegValue(int ARegAddr, int AValue)
        {
            PublicSys.WriteIniInt(DevID.NID, Convert.ToString(ARegAddr), AValue);
        }
        public void WriteRegValue(int ARegAddr, decimal AValue)
        {
            PublicSys.WriteIniDouble(DevID.NID, Convert.ToString(ARegAddr), Convert.ToDouble(AValue));
        }
        public void WriteRegValue(int ARegAddr, string AValue)
        {
            PublicSys.WriteIniStr(DevID.NID, Convert.ToString(ARegAddr), AValue);
        }
        public void WriteRegValue(int ARegAddr, double AValue)
        {
            PublicSys.WriteIniDouble(DevID.NID, Convert.ToString(ARegAddr), AValue);
        }
        #endregion
        #region " >>开启测试"

        public void StartTest()
        {
            // Starting writes 1 to the channel input; StopTest writes 0.
            this.FHostChl.PutInput(1);
        }

        public void StopTest(bool AbOFF)
        {
            // While the error-data bit is set, the output is left as it is. Otherwise it is
            // switched off only when AbOFF is true.
            if (CompareZTOption(TChlPageZTOptions.szoErrorMeasData)) return;

            if (AbOFF)
            {
                this.FHostChl.PutInput(0);
            }
        }
        #endregion
        #region " >>监控界面OSD"
        /// <summary>
        /// 本地参量
        /// </summary>
        public bool IsON
        {
            get
            {
                return FCapData.IsON;
            }
        }
        public bool IsWarning
        {
            get
            {
                // The warning state is the error-data bit, which DoError sets and DoTestData
                // clears.
                return CompareZTOption(TChlPageZTOptions.szoErrorMeasData);
            }
        }
        #region " -D1-电压-"
        public string DTVValue(bool AShowDW = false)
        {
            // The decimal-place count for each value comes from the captured slice, for example
            // Vxsw for voltage and Axsw for current.
            return PubTypes.ShowNoneData(FCapData.VValue, FCapData.Vxsw);
        }
        #endregion
        #region " -D2-电流-"
        public string DTAValue(bool AShowDW = false)
        {
            int LFlag = this.CapData.Axsw;
            return PubTypes.ShowNoneData(this.GetCapAValue(), LFlag);
        }
        public double GetCapAValue()
        {
            return FCapData.AValue;
        }
        #endregion
        #region " -D3-功率-"
        public string DTPValue(bool AShowDW = false)
        {
            int LFlag = this.CapData.Pxsw;
            return PubTypes.ShowNoneData(this.GetCapPValue(), LFlag);
        }
        public double GetCapPValue()
        {
            return this.FCapData.PValue;
        }
        #endregion
        #region " -D6-电阻值-"
        /// <summary>
        /// 采集数据-电阻值
        /// </summary>
        public string DTRValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.RValue, FCapData.Rxsw);
        }
        #endregion
        #region " -D7-开机时间-"
        public string DTOnTime()
        {
            return "";
        }
        #endregion
        #region " -D8-操作状态-"
        public string DTDevState()
        {
            return this._GetStateStr(FCapData);
        }

        /// <summary>
        /// Each active state adds ",NAME" in a fixed order, and the leading comma is then removed.
        /// So OV together with OCP gives "OV,OCP", and no active states give an empty string.
        /// </summary>
        public string _GetStateStr(TRXTimeSlice AObj)
        {
            StringBuilder LB = new StringBuilder();
            if (AObj.CompareRegStates(TDevChlStates.OV)) { LB.Append(",OV"); }
            if (AObj.CompareRegStates(TDevChlStates.OC)) { LB.Append(",OC"); }
            if (AObj.CompareRegStates(TDevChlStates.OP)) { LB.Append(",OP"); }
            if (AObj.CompareRegStates(TDevChlStates.OT)) { LB.Append(",OT"); }

            if (AObj.CompareRegStates(TDevChlStates.RV)) { LB.Append(",RV"); }
            if (AObj.CompareRegStates(TDevChlStates.RC)) { LB.Append(",RC"); }

            if (AObj.CompareRegStates(TDevChlStates.OVP)) { LB.Append(",OVP"); }
            if (AObj.CompareRegStates(TDevChlStates.OCP)) { LB.Append(",OCP"); }
            if (AObj.CompareRegStates(TDevChlStates.OPP)) { LB.Append(",OPP"); }

            string LHint = LB.ToString();
            if (LHint != "")
            {
                LHint = LHint.Remove(0, 1);
            }

            return LHint;
        }
        #endregion
        #region " -D9-工作模式-"
        public string DTModeFunc()
        {
            return NAPIConst.GetDevFuncStr(this.FCapData.ModeFunc);
        }
        #endregion
        #region " -D12-工作颜色-"
        public void DTOnColor(out System.Drawing.Color AColor, out string AText)
        {
            // The default is OFF and ON replaces it. A warning overrides both, so a running
            // channel in error shows "Error".
            AColor = PubTypes.C_OnZT_Color_None;
            AText = "OFF";

            if (IsON)
            {
                AColor = PubTypes.C_OnZT_Color_Running;
                AText = "ON";
            }

            //---异常颜色提示
            if (IsWarning)
            {
                AColor = PubTypes.C_OnZT_Color_Warning;
                AText = "Error";
            }
        }
        #endregion
        #region " -D13-保持寄存器-"
        /// <summary>
        /// Fills the label and value for OCP results only; other modes, a missing result or state
        /// SN leave both strings empty. Index 0 yields only a value, the cut-off reason for the CV
        /// or CI states. Indexes 1 to 3 format the maximum power, voltage and current using the
        /// slice's decimal counts. Indexes 4 and 5 show whole-number times, and any other index
        /// leaves both strings empty.
        /// </summary>
        public void DTRet(int AIndex, out string AS1, out string AS2)
        {
            AS1 = ""; AS2 = "";
            if (FCapData.ModeFunc == TDevModeFunc.OCP)
            {
                if (FCapData.ZHRetOCP == null) return;
                if (FCapData.ZHRetOCP.State == THostDevOCPState.SN) return;

                if (AIndex == 0)
                {
                    if (FCapData.ZHRetOCP.State == THostDevOCPState.CV)
                    {
                        AS2 = ("Cut-VOL");
                        return;
                    }
                    if (FCapData.ZHRetOCP.State == THostDevOCPState.CI)
                    {
                        AS2 = ("Cut-CUR");
                        return;
                    }
                }
                else if (AIndex == 1)
                {
                    AS1 = ("最大功率");
                    AS2 = (PublicSys.MyFormatFloat(FCapData.ZHRetOCP.Value1, FCapData.Pxsw) + PubTypes.PutReplaceDWCaption("[W]"));
                }
                else if (AIndex == 2)
                {
                    AS1 = ("最大电压");
                    AS2 = (PublicSys.MyFormatFloat(FCapData.ZHRetOCP.Value2, FCapData.Vxsw) + PubTypes.PutReplaceDWCaption("[V]"));
                }
                else if (AIndex == 3)
                {
                    AS1 = ("最大电流");
                    AS2 = (PublicSys.MyFormatFloat(FCapData.ZHRetOCP.Value3, FCapData.Axsw) + PubTypes.PutReplaceDWCaption("[A]"));
                }
                else if (AIndex == 4)
                {
                    AS1 = ("功率时间");
                    AS2 = (FCapData.ZHRetOCP.Value4.ToString("0") + PubTypes.PutReplaceDWCaption("[TMS]"));
                }
                else if (AIndex == 5)
                {
                    AS1 = ("截止时间");
                    AS2 = (FCapData.ZHRetOCP.Value5.ToString("0") + PubTypes.PutReplaceDWCaption("[TMS]"));
                }
            }
        }

        /// <summary>
        /// Joins indexes 0 to 2 as "label=value;" and skips empty values. Because index 0 has no
        /// label, a CV result starts the line with "=Cut-VOL;".
        /// </summary>
        public string DTRetToLine()
        {
            string LS; string LS2;
            StringBuilder LB = new StringBuilder();
            DTRet(0, out LS, out LS2);
            if (LS2 != "") LB.Append(LS + "=" + LS2 + ";");
            DTRet(1, out LS, out LS2);
            if (LS2 != "") LB.Append(LS + "=" + LS2 + ";");
            DTRet(2, out LS, out LS2);
            if (LS2 != "") LB.Append(LS + "=" + LS2 + ";");

            return LB.ToString();
        }
        /// <summary>
        /// Returns only the value, or "label:value" when AVisibleS1 is true and the label is
        /// non-empty. An empty value gives an empty string.
        /// </summary>
        public string DTRetToLine(int AIndex, bool AVisibleS1 = false)
        {
            string LS; string LS2;
            StringBuilder LB = new StringBuilder();
            DTRet(AIndex, out LS, out LS2);
            if (LS2 != "")
            {
                if (AVisibleS1)
                {
                    if (!string.IsNullOrEmpty(LS))
                    {
                        LB.Append(LS);
                        LB.Append(':');
                    }
                }
                LB.Append(LS2);
            }
            return LB.ToString();
        }
        #endregion

        #endregion
    }
    internal class TChlPageList : List<TChlPage>
    {
        
        /// <summary>
        /// A linear search that returns the first page whose DevID compares equal, or null when
        /// none matches.
        /// </summary>
        public TChlPage FindItem(TDevID AdevID)
        {
            TChlPage LResult = null;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    LResult = this[i];
                    break;
                }
            }

            return LResult;
        }
    }

    public class TChlPageTXErr
    {
        /// <summary>
        /// Page的实例
        /// </summary>
        private object FOnwer = null;
        /// <summary>
        /// 主用
        /// </summary>
        private bool FEnabled;
        /// <summary>
        /// 次用
        /// </summary>
        private bool FEnabled2;

        /// <summary>
        /// True while a countdown started by a new warning is pending; it is reset when the warning
        /// ends or when the countdown fires.
        /// </summary>
        private bool FbRecTxTime;
        /// <summary>
        ///恢复寄存器时间
        /// </summary>
        private int FRecTxTime;

        /// <summary>
        /// [构造函数]
        /// </summary>
        public TChlPageTXErr()
        {

        }

        public void PutOnwer(object AOnwer)
        {
            FOnwer = AOnwer;
        }

        /// <summary>
        /// [=每秒=]
        /// </summary>
        public void Listener()
        {
            // FEnabled mirrors the owner's warning, and FEnabled2 holds the value from the
            // previous call, so the block below runs only when the warning changes.
            if (FOnwer is TChlPage)
            {
                FEnabled = (FOnwer as TChlPage).IsWarning;
            }

            if (FEnabled != FEnabled2)
            {
                if (FEnabled)
                {
                    // A newly raised warning starts the countdown at 10.
                    if (FbRecTxTime == false)
                    {
                        FRecTxTime = 10;
                        FbRecTxTime = true;
                    }
                }
                else FbRecTxTime = false;

                FEnabled2 = FEnabled;
            }

            if (this.FEnabled)
            {
                // The first decrement happens in the same call that set the countdown, so the
                // clear fires on the ninth consecutive warning call: 10 becomes 9 on the first
                // call and 1 on the ninth.
                FRecTxTime--;
                if (FRecTxTime <= 1)
                {
                    if (FOnwer is TChlPage)
                    {
                        (FOnwer as TChlPage).ClearTXErr();
                    }

                    // Resetting FEnabled2 makes a warning that is still present after the clear
                    // look new on the next call, which restarts the countdown at 10.
                    FEnabled2 = false;
                    FbRecTxTime = false;
                }
            }
        }

        public string ShowWaitTime()
        {
            string result = "";
            // Empty unless a warning is active; otherwise it shows the waiting text with the
            // remaining count.
            if (Enabled)
            {
                result = String.Format("等待自动连接 {0}", FRecTxTime);
            }
            return result;
        }

        /// <summary>
        /// [空闲]
        /// </summary>
        public bool Enabled
        {
            get { return FEnabled; }
        }

    }
    #endregion


    #region "模拟设备"

    /// <summary>
    /// Holds simulated readings, with the voltage starting at 100.
    /// </summary>
    class THostChlMNData
    {
        public THostChlMNData()
        {
            UValue = 100.0;
        }

        public TDevModeFunc MF { set; get; }
        public bool Input { set; get; }
        public double UValue { set; get; }
        public double IValue { set; get; }
        public double RValue { set; get; }
        public double PValue { set; get; }

        public double GetCapPValue()
        {
            // In CP mode the stored power is returned. Otherwise power is |U × I|, so the default
            // 100 with a current of -2 gives 200.
            if (this.MF == TDevModeFunc.CP)
            {
                return PValue;
            }
            return Math.Abs(UValue * IValue);
        }
    }

    #endregion


}
