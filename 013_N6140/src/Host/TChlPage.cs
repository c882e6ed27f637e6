/*
 * Keeps one channel's latest good measurement and its error flag, and turns them into display
 * strings for the UI. The constructor creates the capture slice, the error-display object, the
 * record file and the INI manager, and hands the last three this page. FHostChl is a public field
 * that the constructor does not set, so it must be assigned before any member that goes through it
 * is used. DoTestData copies each new slice into FCapData, clears the error flag and writes the
 * slice to the record file, while DoError can set the flag. The DT* methods then read FCapData and
 * the flag, and DTRet picks a result formatter from the slice's ModeFunc.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using CPub.Host;
using N6140.APIInstrument;
using N6140.DataFile;
using FenveDor;


namespace N6140.Host
{
    /// <summary>
    /// One channel as shown in the UI: it holds the last captured values, the record file, the
    /// error-display object, the INI manager and an error flag.
    /// </summary>
    class TChlPage
    {
        /// <summary>
        /// Left null by the constructor, so DevID, Enabled, ClearTXErr, ClearDevErr, StartTest,
        /// StopTest and DTWhenUnload throw NullReferenceException until a caller assigns it.
        /// </summary>
        public THostChl FHostChl;
        TRecordDAT_V2 FRecordDAT;   //记录文件
        /// <summary>
        /// Created once and filled with Assigned in DoTestData rather than replaced, so the object
        /// returned by CapData stays the same instance across updates.
        /// </summary>
        TRXTimeSlice FCapData;
        /// <summary>
        /// Bit set of page flags that starts at the enum's zero value. In this class it is changed
        /// only by AddZTOption and RemoveZTOption.
        /// </summary>
        TChlPageZTOptions FZTOption;
        TChlPageINI FINIMgr;

        public TChlPage()
        {
            FCapData = new TRXTimeSlice();
            

            //值错误对象
            FTXErrObj = new Host.TChlPageTXErrV2();
            // The error object is exposed as TXErrObj, the record file as RecordDAT and the INI
            // manager as INIMgr, and each gets this page right after it is created.
            FTXErrObj.PutOwner(this);

            //记录数据文件..................
            FRecordDAT = new TRecordDAT_V2();
            FRecordDAT.PutChlPage(this);

            //参数管理
            FINIMgr = new TChlPageINI();
            FINIMgr.PutChlPage(this);
        }

        public void Free()
        {
            
        }


        //设备ID
        public FenveDor.TDevID DevID
        {
            get { return FHostChl.DevID; }
        }

        //通道是否有效
        public bool Enabled
        {
            get { return FHostChl.Enabled; }
        }

        //INI参数管理器
        public TChlPageINI INIMgr
        {
            get { return FINIMgr; }
        }

        //宿主通道
        public THostChl HostChl
        {
            get { return FHostChl; }
        }

        //当前值
        public TRXTimeSlice CapData
        {
            get { return FCapData; }
        }

        //记录文件
        public TRecordDAT_V2 RecordDAT
        {
            get { return FRecordDAT; }
        }

        //值错误处理对象
        public CPub.Host.TCustomPubChlPageTXErr TXErrObj
        {
            get
            {
                return FTXErrObj;
            }
        }

        //设备错误处理,在UI显示错误情况................................
        CPub.Host.TCustomPubChlPageTXErr FTXErrObj;

        //选项..........................................................
        public bool InZTOption(TChlPageZTOptions AFlag)
        {
            // True only when every bit of AFlag is set.
            return (FZTOption & AFlag) == AFlag;
        }

        public void AddZTOption(TChlPageZTOptions AFlag)
        {
            // Sets the bits of AFlag and leaves bits that are already set unchanged, so adding the
            // same flag twice has no further effect.
            FZTOption |= AFlag;
        }

        public void RemoveZTOption(TChlPageZTOptions AFlag)
        {
            // Clears only the bits of AFlag and leaves the others set.
            FZTOption = (TChlPageZTOptions)((int)FZTOption & ~((int)AFlag));
        }
        //----------------------------------------------------------------------




        //处理测试数据
        public void DoTestData(TRXTimeSlice AObj)
        {
            // Any good measurement clears the error flag, so a warning shows only until fresh data
            // comes in.
            FCapData.Assigned(AObj);
            RemoveZTOption(TChlPageZTOptions.szoErrorMeasData);

            // The record file gets the incoming slice AObj, and this happens after the page's own
            // copy and flag have been updated.
            FRecordDAT.WriteData(AObj);
        }


        //处理错误数据
        public void DoError(TWMErrorObj AObj)
        {
            // Only a stop-type error raises the error flag; other error kinds are ignored here.
            if (AObj.ErrorFlag == THostErrorFlag.eofStop)
            {
                // While set, this flag makes IsWarning true, turns the indicator to "Error" and
                // makes StopTest return without touching input, until the next DoTestData clears
                // it.
                AddZTOption(TChlPageZTOptions.szoErrorMeasData);
            }
        }


        //清除设备错误
        public void ClearTXErr()
        {
            HostChl.ClearTXError();
        }

        //清除设备错误.. <<<.保护！
        public void ClearDevErr()
        {
            // Unlike ClearTXErr, which calls the channel's own clear method, this writes 0
            // straight to register 615 through the channel's locking write.
            HostChl.WriteIntegerLock(615, 0);
        }


        //开始测试
        public void StartTest()
        {
            // Input is switched on by writing 1, and StopTest writes 0. Starting does not check
            // the error flag.
            FHostChl.PutInput(1);
        }

        //停止测试
        public void StopTest(bool AbOFF)
        {
            // Once the error flag is set, input is not turned off here, even when AbOFF is true.
            if (InZTOption(TChlPageZTOptions.szoErrorMeasData))
            {
                return;
            }

            // With AbOFF false the call changes nothing, so a caller must pass true to switch
            // input off.
            if (AbOFF)
            {
                FHostChl.PutInput(0);
            }

        }


        public bool IsON
        {
            get
            {
                // ON comes from the last captured slice, not from StartTest, so it changes only
                // when new data arrives through DoTestData.
                return FCapData.IsON;
            }
        }

        public bool IsWarning
        {
            get
            {
                return InZTOption(TChlPageZTOptions.szoErrorMeasData);
            }
        }

        //显示值.............................................


        //显示测量电压值
        public string DTVValue(bool AShowDW=false)
        {
            // Each DT*Value method formats one slice value through PubTypes.ShowNoneData, passing
            // the matching *xsw field of the slice, cast to int, as the second argument (Vxsw
            // here).
            return PubTypes.ShowNoneData(FCapData.VValue, (int)FCapData.Vxsw);
        }

        //显示测量电流值
        public String DTAValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.AValue, (int)FCapData.Axsw);
        }

        //显示测量功率值
        public string DTPValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.PValue, (int)FCapData.Pxsw);
        }

        //显示测量电阻值
        public string DTRValue(bool AShowDW = false)
        {
            // CapData returns FCapData, so this reads the same slice as the methods above that use
            // the field directly.
            return PubTypes.ShowNoneData(CapData.RValue, (int)CapData.Rxsw);
        }

        public string DTTEMPValue(bool AShowDW = false)
        {
            // Zero or negative temperature shows as "---" rather than a number.
            if(CapData.TValue<=0)
            {
                return "---";
            }
            return PubTypes.ShowNoneData(CapData.TValue, (int)CapData.Txsw);
        }

        public string DTAH(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(CapData.QValue, (int)CapData.Qxsw);
        }

        //运行时间
        public String DTOnTime()
        {
            return TjcFuncDateTime.MyIntToStrTime_Sec((int)FCapData.OnTime);
        }

        //设备状态
        public string DTDevState()
        {
            // Reads the states of the stored slice. _GetStateStr is public and can format any
            // other slice passed to it.
            return _GetStateStr(FCapData);
        }

        /// <summary>
        /// Joins the active states with commas, in a fixed order: OC,OV,OP,OT,RV,RC,OVP,OCP,OPP.
        /// For example OV and OCP give "OV,OCP"; no states give "".
        /// </summary>
        public string _GetStateStr(TRXTimeSlice AObj)
        {
            // Every state found is appended with a leading comma, so OV and OCP first build
            // ",OV,OCP", and the comma is trimmed at the end.
            StringBuilder LSB = new StringBuilder();

            if (AObj.InChlStates(TDevChlStates.OC))
            {
                LSB.Append(",OC");
            }

            if (AObj.InChlStates(TDevChlStates.OV))
            {
                LSB.Append(",OV");
            }

            if (AObj.InChlStates(TDevChlStates.OP))
            {
                LSB.Append(",OP");
            }

            if (AObj.InChlStates(TDevChlStates.OT))
            {
                LSB.Append(",OT");
            }

            if (AObj.InChlStates(TDevChlStates.RV))
            {
                LSB.Append(",RV");
            }

            if (AObj.InChlStates(TDevChlStates.RC))
            {
                LSB.Append(",RC");
            }

            if (AObj.InChlStates(TDevChlStates.OVP))
            {
                LSB.Append(",OVP");
            }

            if (AObj.InChlStates(TDevChlStates.OCP))
            {
                LSB.Append(",OCP");
            }

            if (AObj.InChlStates(TDevChlStates.OPP))
            {
                LSB.Append(",OPP");
            }

            string LS0 = LSB.ToString();
            if(!string.IsNullOrEmpty(LS0))
            {
                // Each part starts with a comma, so the leading one is removed.
                LS0 = LS0.Remove(0, 1);
            }
            return LS0;
        }

        //设备状态
        public String DTModeFunc()
        {
            // DTRet switches on the same ModeFunc, so the mode name and the result rows describe
            // the same slice.
            return NAPIConst.GetDevFuncStr(FCapData.ModeFunc);
        }

        //在线指示灯
        public void DTOnColor(out Color AColor, out String AText)
        {
            // A channel that is neither ON nor flagged keeps these defaults: "OFF" with the none
            // color.
            AColor = PubTypes.C_OnZT_Color_None;
            AText = "OFF";
            // The error state is checked last, so it overrides ON: a running channel with the
            // error flag shows "Error".
            if (IsON == true)
            {
                AColor = PubTypes.C_OnZT_Color_Running;
                AText = "ON";
            }

            if(IsWarning)
            {
                AColor = PubTypes.C_OnZT_Color_Warning;
                AText = "Error";
            }
        }

        //行显示命令结果
        public void DTRet(int AIndex, out String AS1, out String AS2)
        {
            // Both outputs start empty so that unhandled modes and rows return "" instead of an
            // unassigned out value. DTRetToLine treats an empty AS2 as a row with nothing to show.
            AS1 = "";
            AS2 = "";

            // OPP results share the OCP formatter, which picks its wording from ModeFunc. Short
            // tests and any unlisted mode leave both strings empty.
            switch (FCapData.ModeFunc)
            {

                case TDevModeFunc.SEQ:
                    // SEQ fills only row 0, and only its value, so AS1 stays empty for SEQ.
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
                case TDevModeFunc.shortTest:
                    break;
            }
        }


        //行显示命令结果
        void _DTRetDischarge(int AIndex, ref String AS1, ref String AS2)
        {
            if (AIndex == 0)
            {
                AS1 = "实时容量";
                AS2 = PublicSys.MyFormatFloat(FCapData.DischargeAH, 1)
                    + PubTypes.PutReplaceDWCaption("[MAH]");
            }
        }


        //SEQ结果显示
        void _DTRetSEQ(int AIndex, ref String AS1, ref String AS2)
        {
            // A missing SEQ result leaves both strings empty.
            TSEQRunItem LObj = FCapData.SEQData;
            if (LObj == null) return;

            if (AIndex == 0)
            {
                AS2 = LObj.DTZHRet();
            }
        }

        /// <summary>
        /// State 0 means no result yet, so nothing is shown. Row 0 shows the cut reason (1 =
        /// voltage, 2 = current or power); rows 1 to 5 show the values.
        /// </summary>
        void _DTRetOCP(int AIndex, ref String AS1, ref String AS2)
        {
            // OCP and OPP results both come from the ZHRetOCP slot of the slice.
            TZHRetSlice LObj = FCapData.ZHRetOCP;
            if (LObj == null) return;

            if (LObj.State == 0)
                return;

            if (AIndex == 0)
            {
                // ModeFunc is checked again here because DTRet sends both OCP and OPP to this
                // method. A State other than 1 or 2 leaves row 0 empty.
                if (FCapData.ModeFunc == TDevModeFunc.OCP)
                {
                    if (LObj.State == 1)
                    {
                        AS2 = "Cut-VOL";
                    }
                    else  if (LObj.State == 2)
                    {
                        AS2 = "Cut-CUR";
                    }
                }
                else if (FCapData.ModeFunc == TDevModeFunc.OPP)
                {
                    if (LObj.State == 1)
                    {
                        AS2 = "Cut-VOL";
                    }
                    else if (LObj.State == 2)
                    {
                        AS2 = "Cut-POWER";
                    }
                }
            }
            else
            {
                // Rows 1 to 3 use the slice's own Xsw values as format arguments. Rows 4 and 5 use
                // the "0" format, which shows no decimals, so 12.6 shows as 13.
                if (AIndex == 1)
                {
                    AS1 = "最大功率";
                    AS2 = PublicSys.MyFormatFloat(LObj.Value1, LObj.Xsw1)
                        + PubTypes.PutReplaceDWCaption("[W]");
                }
                else if (AIndex == 2)
                {
                    AS1 = "最大电压";
                    AS2 = PublicSys.MyFormatFloat(LObj.Value2, LObj.Xsw2)
                        + PubTypes.PutReplaceDWCaption("[V]");
                }
                else if (AIndex == 3)
                {
                    AS1 = "最大电流";
                    AS2 = PublicSys.MyFormatFloat(LObj.Value3, LObj.Xsw3)
                        + PubTypes.PutReplaceDWCaption("[A]");
                }
                else if (AIndex == 4)
                {
                    AS1 = "功率时间";
                    AS2 = LObj.Value4.ToString("0")
                        + PubTypes.PutReplaceDWCaption("[TMS]");
                }
                else if (AIndex == 5)
                {
                    AS1 = "截止时间";
                    AS2 = LObj.Value5.ToString("0")
                        + PubTypes.PutReplaceDWCaption("[TMS]");
                }
            }
        }

        void _DTRetLE(int AIndex, ref String AS1, ref String AS2)
        {
            // Load effect reads its three results from the same ZHRetOCP slot used by OCP.
            TZHRetSlice LObj = FCapData.ZHRetOCP;
            if (LObj == null) return;

            // Only state 1 results are shown for load effect.
            if (LObj.State != 1)
                return;

            if (AIndex == 0)
            {
                AS1 = "调整率";
                // The regulation row gets a plain "%" suffix. The other rows get a unit caption
                // through PutReplaceDWCaption.
                AS2 = PublicSys.MyFormatFloat(LObj.Value1, LObj.Xsw1) + "%";
            }
            else if (AIndex == 1)
            {
                AS1 = "电压差";
                AS2 = PublicSys.MyFormatFloat(LObj.Value2, LObj.Xsw2)
                    + PubTypes.PutReplaceDWCaption("[V]");
            }
            else if (AIndex == 2)
            {
                AS1 = "电源内阻";
                AS2 = PublicSys.MyFormatFloat(LObj.Value3, LObj.Xsw3)
                    + PubTypes.PutReplaceDWCaption("[R]");
            }
        }

        void _DTRetDynS(int AIndex, ref String AS1, ref String AS2)
        {
            TZHRetSlice LObj = FCapData.ZHRetOCP;
            if (LObj == null) return;

            // Like load effect, these rows are filled only when State is 1. Row 0 uses Value1 and
            // row 1 uses Value2.
            if (LObj.State != 1)
                return;

            if (AIndex == 0)
            {
                AS1 = "最小电压";
                AS2 = PublicSys.MyFormatFloat(LObj.Value1, LObj.Xsw1) + PubTypes.PutReplaceDWCaption("[V]");
            }
            else if (AIndex == 1)
            {
                AS1 = "最大电压";
                AS2 = PublicSys.MyFormatFloat(LObj.Value2, LObj.Xsw2) + PubTypes.PutReplaceDWCaption("[V]");
            }
        }


        void _DTRetTimeMeasure(int AIndex, ref String AS1, ref String AS2)
        {
            TZHRetSlice LObj = FCapData.ZHRetOCP;
            if (LObj == null) return;

            // This method requires State 0, the same rule as OVP, and passes 0 instead of an Xsw
            // value as the format argument.
            if (LObj.State != 0)
                return;

            if (AIndex == 0)
            {
                AS1 = "测试结果";
                AS2 = PublicSys.MyFormatFloat(LObj.Value1, 0) + PubTypes.PutReplaceDWCaption("[TMS]");
            }
        }

        void _DTRetOVP(int AIndex, ref String AS1, ref String AS2)
        {
            TZHRetSlice LObj = FCapData.ZHRetOCP;
            if (LObj == null) return;

            // Unlike OCP, OVP results are shown only when State is 0.
            if (LObj.State != 0)
            {
                return;
            }

            if (AIndex == 0)
            {
                AS1 = "最大电压";
                AS2 = PublicSys.MyFormatFloat(LObj.Value1, LObj.Xsw1) + PubTypes.PutReplaceDWCaption("[V]");
            }
            else if (AIndex == 1)
            {
                AS1 = "响应时间";
                // The response-time row passes 0 as the format argument instead of Xsw2, while the
                // voltage row uses Xsw1.
                AS2 = PublicSys.MyFormatFloat(LObj.Value2, 0) + PubTypes.PutReplaceDWCaption("[TMS]");
            }
        }



        //返回结果行格式
        public string DTRetToLine()
        {
            // Only rows 0 to 2 are joined, each as label=value followed by a semicolon. OCP rows 3
            // to 5 never appear here, and an SEQ result, whose label is empty, comes out as
            // "=<result>;".
            String LS1, LS2;
            StringBuilder LSB = new StringBuilder();
            DTRet(0, out LS1, out LS2);
            if (LS2 != "")
            {
                LSB.Append(LS1 + "=" + LS2 + ";");
            }

            DTRet(1, out LS1, out LS2);
            if (LS2 != "")
            {
                LSB.Append(LS1 + "=" + LS2 + ";");
            }

            DTRet(2, out LS1, out LS2);
            if (LS2 != "")
            {
                LSB.Append(LS1 + "=" + LS2 + ";");
            }
            return LSB.ToString();
        }

        //返回结果行格式
        public string DTRetToLine(int AIndex, bool AVisibleS1 = false)
        {
            String LS1, LS2;
            StringBuilder LSB = new StringBuilder();
            // A row with an empty value gives "". Without AVisibleS1 only the value is returned,
            // for example "5.00[V]" instead of "最大电压:5.00[V]".
            DTRet(AIndex, out LS1, out LS2);
            if (LS2 != "")
            {
                // The label and colon are added only when asked for and when the label is
                // non-empty; an empty value gives "".
                if (AVisibleS1 && (!String.IsNullOrEmpty(LS1)))
                {
                    LSB.Append(LS1);
                    LSB.Append(':');
                }
                LSB.Append(LS2);
            }
            return LSB.ToString();
        }

        //结束等待时,从设备得到电压和电流度数,返回操作结果
        public bool DTWhenUnload(out double AV, out double AA)
        {
            // Both values start at 0 so that the out parameters are assigned on every return path,
            // including the early failure returns.
            AV = 0;
            AA = 0;
            bool Lresult = false;

            // The 8091 reads nothing and returns true with both values at 0. Other devices return
            // false on the first failed read, and AV may already be set by then.
            if (!G_AppGlobal.IsN8091)
            {
                // Register 638 is read into AV and then register 639 into AA, each through the
                // channel's locking read.
                if (!HostChl.ReadFloatLock(638, out AV))
                {
                    return Lresult;
                }

                if (!HostChl.ReadFloatLock(639, out AA))
                {
                    return Lresult;
                }
            }

            return true;
        }
    }
}
