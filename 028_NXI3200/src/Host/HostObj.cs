/*
 * Builds communication ports and measurement channels from database tables, then turns each
 * channel's latest captured data into display strings. THostObj reads port rows from MC8KIP, card
 * rows from MC8K and channel rows from MC8KChl. It opens every port and reads device info, and
 * closes all ports again if connecting does not reach the end. Once connected, per-port flags are
 * switched by StartProcess, StopProcess, BeginCmd and EndCmd, and Free releases channels first,
 * then ports. TChlPage wraps one THostChl: DoTestData stores and records each incoming time slice
 * and clears the error option bit that DoError sets, and off and short commands are skipped while
 * that bit is set.
 */
using CPub;
using FenveDor;
using System;
using System.Collections.Generic;
using System.Data;

namespace NXI3200.Host
{
    //这时CS机器主类
    internal class THostObj
    {
        /// <summary>
        /// Set true only as the last step of a Connect that succeeds; Disconnect resets it.
        /// StartProcess checks it, while StopProcess, BeginCmd and EndCmd do not.
        /// </summary>
        private bool FConnected;
        /// <summary>
        /// Holds one port object per MC8KIP row with a non-empty LanHost. Entries stay in the list
        /// after a failed Connect or a Disconnect until ClearChl runs.
        /// </summary>
        private THostPortList FPortList;
        /// <summary>
        /// Holds every channel across all ports. Each channel is also added to its own port's
        /// ChlList, so the same object sits in two lists.
        /// </summary>
        private THostChlList FChlList;
        /// <summary>
        /// Holds the distinct names of the loaded ports. Connect skips a name already present, so
        /// two ports with one host name produce a single entry.
        /// </summary>
        private TStringList FPortNameList;

        public THostObj()
        {
            FPortList = new THostPortList();
            FChlList = new THostChlList();
            FPortNameList = new TStringList();
        }

        /// <summary>
        /// Only clears channel and port data. It neither closes ports nor resets the connected
        /// flag, so a caller that is still connected would call Disconnect first.
        /// </summary>
        public void Free()
        {
            ClearChl();
        }

        //Connected判断是否连接
        public bool Connected { get { return FConnected; } }

        public THostChlList ChlList { get { return FChlList; } }
        public TStringList PortNameList { get { return FPortNameList; } }

        //清理通道信息
        private void ClearChl()
        {
            //1.先释放Channel
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Channels are freed and removed before the ports, so each channel is released
                // while the port in its FOwnerPort field still exists.
                FChlList[i].Free();
            }
            FChlList.Clear();

            //2.再释放通讯端口池
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].Free();
            }
            FPortList.Clear();

            FPortNameList.Clear();
        }

        /// <summary>
        /// AHint comes back empty when the object is already connected or when every step succeeds.
        /// Otherwise it carries the reason the connection stopped.
        /// </summary>
        public void Connect(out string AHint)
        {
            AHint = "";
            if (Connected)
            {
                return;
            }

            string sHintAdd, sSql;

            Int32 i, iTXMode;

            //1.初始化通讯端口和通道资料
            iTXMode = 0;
            // Clears the lists from any earlier attempt, so calling Connect again after a failure
            // does not add duplicate ports or channels.
            ClearChl();
            sSql = "select * from MC8KIP";
            DataTable n61KIP = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sSql);
            // With iTXMode fixed at 0, every port loaded here takes the LanHost/LanPort branch of
            // _LoadTXCSPort. Rows with an empty LanHost are skipped; a null column also gives ""
            // through Convert.ToString.
            foreach (DataRow dr in n61KIP.Rows)
            {
                string sPName = Convert.ToString(dr["LanHost"]);
                //填写了Ip资料就当作是Lan方式
                if (sPName != "")
                {
                    _LoadTXCSPort(iTXMode, sPName, Convert.ToInt32(dr["LanPort"]));
                }
            }
            n61KIP.Dispose();

            // Returns before the try block, so no port has been opened and nothing needs closing.
            if (FPortList.Count == 0)
            {
                AHint = LangV2.CommonRs.C_ConnectNoneDev;
                return;
            }

            for (i = 0; i < FPortList.Count; i++)
            {
                // IndexOf drops duplicate names. For example, ports named "A", "B", "A" give the
                // name list "A", "B".
                if (FPortNameList.IndexOf(FPortList[i].PortName) < 0)
                {
                    FPortNameList.Add(FPortList[i].PortName);
                }
            }

            // Every early return and any exception inside this block reaches the finally. There
            // FConnected is still false, so all ports are closed again.
            try
            {
                //2.检查程序版本 
                if (!_CheckProgVer(out sHintAdd))
                {
                    AHint = sHintAdd;
                    return;
                }

                //3.开始读取通道信息后再启动线程
                for (i = 0; i < FPortList.Count; i++)
                {
                    THostPort oPort = FPortList[i];
                    for (Int32 j = 0; j < oPort.FTXCSList.Count; j++)
                    {
                        // Runs one MC8KChl query per card. Each returned row becomes a channel
                        // owned by this port.
                        string sCardID = oPort.FTXCSList[j].CardID;

                        sSql = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(sCardID);

                        foreach (DataRow dr in G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sSql).Rows)
                        {
                            THostChl oChl = new THostChl();
                            FChlList.Add(oChl);
                            // DevID has to be set before _LoadTXCSChl runs, because that method
                            // looks up MCConfigChl by DevID.NID.
                            oChl.FDevID = TDevID.MakeDevID(Convert.ToString(dr["NID"]), "");
                            oChl.FDevAddr = Convert.ToInt32(dr["Address"]);
                            // Enabled starts true. _LoadTXCSChl turns it off only when a matching
                            // MCConfigChl row has Enabled equal to 0.
                            oChl.FEnabled = true;
                            oChl.FOwnerPort = oPort;
                            _LoadTXCSChl(oChl, sCardID);
                            oPort.ChlList.Add(oChl);
                        }


                    }

                }

                for (i = 0; i < FPortList.Count; i++)
                {
                    THostPort oPort = FPortList[i];

                    // The first port that returns a negative result stops the loop. Any ports
                    // opened before it are closed by the finally block.
                    if (oPort.OpenPort() < 0)
                    {
                        AHint = string.Format("[Port:{0},{1}], connection fail", oPort.PortName, oPort.FLPOrBoudrate);
                        return;
                    }

                }

                // Device info is read only after every port has opened. An exception here still
                // leaves FConnected false, so the ports get closed.
                for (i = 0; i < FChlList.Count; i++)
                {
                    FChlList[i].ReadDevInfo();
                }

                FConnected = true;
            }
            finally
            {
                // FConnected is false on every exit except the one that sets it, so success is the
                // only case that keeps ports open.
                if (!FConnected)
                {
                    _CloseAllPort();
                }
            }

        }

        /// <summary>
        /// Fills in one channel from two lookups. The first MC8K row for the card gives the system
        /// id, the V, I, P and R ranges and the program version. The first MCConfigChl row for the
        /// channel gives the enabled flag and the caption. If a table has no row, those fields keep
        /// the values they already had.
        /// </summary>
        private void _LoadTXCSChl(THostChl aoTXCSChl, string aCardID)
        {
            string sSql = "select * from MC8K where NID=" + TDmDB.QuotedStr(aCardID);
            DataTable dt1 = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sSql);
            if (dt1.Rows.Count > 0)
            {
                DataRow dr1 = dt1.Rows[0];
                aoTXCSChl.FSysID = Convert.ToInt32(dr1["SystemID"]);

                //默认同步盒子的量程
                aoTXCSChl.FVRange.Max = PublicSys.ToFloatDef(dr1["M_V"], 0);
                // Each range bound comes from PublicSys.ToFloatDef with 0 passed as the default
                // value.
                aoTXCSChl.FVRange.Min = PublicSys.ToFloatDef(dr1["M_VMin"], 0);
                aoTXCSChl.FIRange.Max = PublicSys.ToFloatDef(dr1["M_I"], 0);
                aoTXCSChl.FIRange.Min = PublicSys.ToFloatDef(dr1["M_IMin"], 0);

                aoTXCSChl.FPRange.Max = PublicSys.ToFloatDef(dr1["M_P"], 0);
                aoTXCSChl.FPRange.Min = PublicSys.ToFloatDef(dr1["M_PMin"], 0);

                aoTXCSChl.FRRange.Max = PublicSys.ToFloatDef(dr1["M_R"], 0);
                aoTXCSChl.FRRange.Min = PublicSys.ToFloatDef(dr1["M_RMin"], 0);

                string sProgVer = Convert.ToString(dr1["M_version"]);
                //这里如果数据库中没有,就默认为1
                double sM_version = 1;
                if (!string.IsNullOrEmpty(sProgVer))
                {
                    sM_version = Convert.ToDouble(sProgVer);
                }


                aoTXCSChl.FProgVer = sM_version;
            }
            dt1.Dispose();

            sSql = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(aoTXCSChl.DevID.NID);
            dt1 = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sSql);
            if (dt1.Rows.Count > 0)
            {
                DataRow dr1 = dt1.Rows[0];
                // Any non-zero Enabled value counts as enabled. For example, 2 gives true and 0
                // gives false.
                aoTXCSChl.FEnabled = Convert.ToInt32(dr1["Enabled"]) != 0;
                aoTXCSChl.FDevID.PutCaption(Convert.ToString(dr1["Caption"]));
            }
            dt1.Dispose();
        }

        //占空比 MC_CardDuty 这个不加载
        private void _LoadTXCSPort(Int32 aTXMode, string aPortName, Int32 aLPOBoudrate)
        {
            // The port is added to FPortList before its cards are queried, so it stays in the list
            // even when no MC8K row matches and its FTXCSList is empty.
            THostPort oPort = new THostPort();
            FPortList.Add(oPort);
            oPort.FTXMode = aTXMode;
            oPort.PortName = aPortName;
            oPort.FLPOrBoudrate = aLPOBoudrate;

            string sSql = "select * from MC8K where";
            // A mode of 1 matches cards by ComName and ComBoudrate. Any other mode matches by
            // LanHost and LanPort. The same number is used for port or baud rate.
            if (aTXMode == 1)
            {
                sSql += " ComName=" + TDmDB.QuotedStr(aPortName) + " and ComBoudrate=" + aLPOBoudrate.ToString();
            }
            else
            {
                sSql += " LanHost=" + TDmDB.QuotedStr(aPortName) + " and LanPort=" + aLPOBoudrate.ToString();
            }


            Int32 iCount = 0;
            DataTable dtCard = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sSql);
            foreach (DataRow dr in dtCard.Rows)
            {
                THostPortTXCS oCardInfo = new THostPortTXCS();
                oCardInfo.CardID = Convert.ToString(dr["NID"]);
                // FDefSysID and FComCheck come only from the first matching card row; later rows
                // add only their card ids.
                if (iCount <= 0)
                {
                    oPort.FDefSysID = Convert.ToInt32(dr["SystemID"]);
                    oPort.FComCheck = Convert.ToInt32(dr["ComCheck"]);
                }
                oPort.FTXCSList.Add(oCardInfo);
                iCount++;
            }
            dtCard.Dispose();

        }

        /// <summary>
        /// Connect stops when this returns false. In the code shown it always returns true and
        /// leaves the hint empty.
        /// </summary>
        private bool _CheckProgVer(out string sHint)
        {
            sHint = "";
            return true;
        }

        /// <summary>
        /// The ports are closed only while connected, but the flag is cleared either way. Port and
        /// channel objects stay in place until the next Connect or Free.
        /// </summary>
        public void Disconnect()
        {
            if (FConnected)
            {
                _CloseAllPort();
            }
            FConnected = false;
        }

        /// <summary>
        /// Closes the ports but leaves the port and channel lists intact.
        /// </summary>
        private void _CloseAllPort()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].ClosePort();
            }
        }

        // 启动TX运行等待命令
        public bool StartProcess()
        {
            // Returns false without touching any port when not connected. Otherwise it enables
            // processing on each port and returns true.
            bool bResult = false;
            if (!Connected)
            {
                return bResult;
            }

            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(true);
            }

            return true;
        }

        /// <summary>
        /// Runs whether or not the object is connected, turning processing off on every port that
        /// is loaded.
        /// </summary>
        public void StopProcess()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(false);
            }
        }

        /// <summary>
        /// Runs one MCConfigChl query per channel. A channel with no row keeps its current caption,
        /// and only the caption is refreshed, not the enabled flag.
        /// </summary>
        public void UpdateChlName()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                THostChl oChl = FChlList[i];
                string sSql = "select Caption from MCConfigChl Where ChlNID=" + TDmDB.QuotedStr(oChl.DevID.NID);
                DataTable dt11 = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sSql);
                if (dt11.Rows.Count > 0)
                {
                    oChl.FDevID.PutCaption(Convert.ToString(dt11.Rows[0]["Caption"]));
                }
            }
        }

        /// <summary>
        /// Sets PauseReadData on each port. EndCmd clears it again, so the two calls bracket a
        /// command.
        /// </summary>
        public void BeginCmd()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].PauseReadData = true;
            }
        }

        public void EndCmd()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].PauseReadData = false;
            }
        }
    }

    /// <summary>
    /// Hands the base INI class the device id of the channel page that owns it.
    /// </summary>
    internal class TChlPageINI : CPub.Host.TPubChlPageINI_V2
    {
        /// <summary>
        /// Returns the owner's DevID only when the owner is a TChlPage. Any other owner throws the
        /// exception that thowExp builds.
        /// </summary>
        protected override TDevID GetDevID()
        {
            if (FOwnerChlPage is TChlPage)
            {
                return (FOwnerChlPage as TChlPage).DevID;
            }
            throw thowExp();
        }
    }

    /// <summary>
    /// Holds one channel's latest captured slice, its record file, TX error object, INI manager and
    /// a set of option flags. It also turns the captured data into display text.
    /// </summary>
    internal class TChlPage
    {
        /// <summary>
        /// Not assigned in the constructor. DevID, Enabled, ClearTXErr and the commands all
        /// dereference it, so it has to be set before they are used.
        /// </summary>
        public THostChl FHostChl;
        private DataFile.TRecordDAT_V2 FRecordDAT;
        private CPub.Host.TCustomPubChlPageTXErr FTXErrObj;
        private CPubN611.TRXTimeSlice FCapData;
        private TChlPageZTOptions FZTOption;
        private TChlPageINI FINIMgr;

        /// <summary>
        /// Creates the capture slice and the helper objects, and registers this page as the owner
        /// of each helper.
        /// </summary>
        public TChlPage()
        {
            FCapData = new CPubN611.TRXTimeSlice();
            FTXErrObj = new TChlPageTXErrV2();
            FTXErrObj.PutOwner(this);

            FRecordDAT = new DataFile.TRecordDAT_V2();
            FRecordDAT.PutChlPage(this);

            FINIMgr = new TChlPageINI();
            FINIMgr.PutChlPage(this);
        }

        public void Free()
        {
        }


        /// <summary>
        /// Comes straight from the host channel, so the page has no device id until FHostChl is
        /// set.
        /// </summary>
        public TDevID DevID { get { return FHostChl.DevID; } }
        public bool Enabled { get { return FHostChl.Enabled; } }
        public TChlPageINI INIMgr { get { return FINIMgr; } }

        public THostChl HostChl { get { return FHostChl; } }

        public CPubN611.TRXTimeSlice CapData { get { return FCapData; } }

        public DataFile.TRecordDAT_V2 RecordDAT { get { return FRecordDAT; } }
        public CPub.Host.TCustomPubChlPageTXErr TXErrObj { get { return FTXErrObj; } }

        /// <summary>
        /// True only when every bit in aFlag is set; a flag value of 0 therefore always returns
        /// true.
        /// </summary>
        public bool InZTOption(TChlPageZTOptions aFlag)
        {
            return (FZTOption & aFlag) == aFlag;
        }

        public void AddZTOption(TChlPageZTOptions aFlag)
        {
            FZTOption |= aFlag;
        }

        public void RemoveZTOption(TChlPageZTOptions aFlag)
        {
            FZTOption &= ~aFlag;
        }

        /// <summary>
        /// Stores the new slice into FCapData before the error bit is cleared, so IsWarning turns
        /// false as soon as good data arrives. The incoming object is then written to the record
        /// file.
        /// </summary>
        public void DoTestData(CPubN611.TRXTimeSlice aObj)
        {
            FCapData.Assigned(aObj);

            RemoveZTOption(TChlPageZTOptions.szoErrorMeasData);

            FRecordDAT.WriteData(aObj);
        }

        /// <summary>
        /// Only ftSelfError sets the error bit. Other error flags leave the option set unchanged.
        /// </summary>
        public void DoError(CPubN611.TWMErrorObj aObj)
        {
            if (aObj.ErrorFlag == CPubN611.THostErrorFlag.ftSelfError)
            {
                AddZTOption(TChlPageZTOptions.szoErrorMeasData);
            }
        }

        public void ClearTXErr()
        {
            HostChl.ClearTXError();
        }

        public void ClearDevErr()
        {
            // Clears device errors by writing 0 to register 304 through WriteIntLock.
            HostChl.WriteIntLock(304, 0);
        }

        public void StartTest()
        {
            FHostChl.PutInput(1, true);
        }

        /// <summary>
        /// Sends nothing while the error bit is set or when AbOFF is false. Otherwise it sends
        /// input 0 with true as the second argument, while PutDevOFF passes false.
        /// </summary>
        public void StopTest(bool AbOFF)
        {
            if (InZTOption(TChlPageZTOptions.szoErrorMeasData))
            {
                return;
            }
            if (AbOFF)
            {
                FHostChl.PutInput(0, true);
            }
        }

        //屏蔽拉载OFF, 直接发送off指令
        public void PutDevOFF()
        {
            // Like StopTest, this is skipped while the error bit is set, so the off command is
            // held back until DoTestData clears it.
            if (InZTOption(TChlPageZTOptions.szoErrorMeasData))
            {
                return;
            }
            FHostChl.PutInput(0, false);
        }

        /// <summary>
        /// Also skipped while the error bit is set.
        /// </summary>
        public void PutShort()
        {
            if (InZTOption(TChlPageZTOptions.szoErrorMeasData))
            {
                return;
            }
            FHostChl.PutShort();
        }


        public bool IsON { get { return FCapData.IsON; } }

        /// <summary>
        /// Mirrors the error option bit, so it stays true from the DoError call that set it until
        /// the next DoTestData clears it.
        /// </summary>
        public bool IsWarning//判断是否出现错误 ---- 正常界面,错误颜色
        {
            get { return InZTOption(TChlPageZTOptions.szoErrorMeasData); }
        }

        //读取界面显示
        public string DTVValue(bool AShowDW = false)
        {
            // Each DT value method passes the stored value and its matching Xsw field to
            // PubTypes.ShowNoneData. The AShowDW argument is not read.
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
            return PubTypes.ShowNoneData(CapData.RValue, CapData.Rxsw);
        }

        public string DTTemptValue(bool AShowDW = false)
        {

            // A temperature of zero or below shows "---" without calling ShowNoneData.
            if (CapData.TValue <= 0)
            {
                return "---";
            }

            return PubTypes.ShowNoneData(CapData.TValue, CapData.Txsw);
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
        /// Builds ",X" for each state found and then drops the first comma. For example, OC and OV
        /// set give "OC,OV", and no states give "". Short is read from CapData and is listed only
        /// while the channel is also ON.
        /// </summary>
        public string _GetStateStr(CPubN611.TRXTimeSlice AObj)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (CapData.IsShort && CapData.IsON)
            {
                sb.Append(",Short");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.UDC_ERR_OC))
            {
                sb.Append(",OC");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.UDC_ERR_OV))
            {
                sb.Append(",OV");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.UDC_ERR_OP))
            {
                sb.Append(",OP");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.UDC_ERR_OT))
            {
                sb.Append(",OT");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.UDC_ERR_RV))
            {
                sb.Append(",RV");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.UDC_ERR_RC))
            {
                sb.Append(",RC");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.UDC_ERR_OVP))
            {
                sb.Append(",OVP");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.UDC_ERR_OCP))
            {
                sb.Append(",OCP");
            }
            if (AObj.InChlStates(CPubN611.APIInstrument.TDevChlStates.UDC_ERR_OPP))
            {
                sb.Append(",OPP");
            }

            string sStr = sb.ToString();
            if (!string.IsNullOrEmpty(sStr))
            {
                // Remove(0, 1) drops the comma in front of the first token, so no separator leads
                // the string.
                sStr = sStr.Remove(0, 1);
            }
            return sStr;
        }

        //模式功能
        public string DTModeFunc()
        {
            return CPubN611.APIInstrument.NAPIConst.GetDevFuncStr(FCapData.ModeFunc);
        }

        /// <summary>
        /// Starts as OFF and switches to ON if the channel is on. The warning check comes last, so
        /// an error overrides ON.
        /// </summary>
        public void DTOnColor(out System.Drawing.Color AColor, out string AText)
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
        /// Fills a label in AS1 and a value in AS2 for result slot AIndex of the current mode. A
        /// mode not listed, or a slot a helper does not handle, leaves both strings empty.
        /// </summary>
        public void DTRet(Int32 AIndex, out string AS1, out string AS2)
        {
            AS1 = "";
            AS2 = "";
            switch (FCapData.ModeFunc)
            {
                case CPubN611.APIInstrument.TDevModeFunc.udmfSEQ:
                    {
                        _DTRetSEQ(AIndex, ref AS1, ref AS2);
                        break;
                    }
                case CPubN611.APIInstrument.TDevModeFunc.udmfOCP:
                    {
                        _DTRetOCP(AIndex, ref AS1, ref AS2);
                        break;
                    }
                case CPubN611.APIInstrument.TDevModeFunc.udmfOVP:
                    {
                        _DTRetOVP(AIndex, ref AS1, ref AS2);
                        break;
                    }
                // OPP shares the OCP helper, which branches on ModeFunc again to choose cut texts,
                // labels, decimals and units.
                case CPubN611.APIInstrument.TDevModeFunc.udmfOPP:
                    {
                        _DTRetOCP(AIndex, ref AS1, ref AS2);
                        break;
                    }
                case CPubN611.APIInstrument.TDevModeFunc.udmfLE:
                    {
                        _DTRetLE(AIndex, ref AS1, ref AS2);
                        break;
                    }
                case CPubN611.APIInstrument.TDevModeFunc.udmfDynScan:
                    {
                        _DTRetDynScan(AIndex, ref AS1, ref AS2);
                        break;
                    }
                case CPubN611.APIInstrument.TDevModeFunc.udmfTimeTest:
                    {
                        _DTRetTimeTest(AIndex, ref AS1, ref AS2);
                        break;
                    }
                case CPubN611.APIInstrument.TDevModeFunc.udmfDischarge:
                    {
                        _DTRetDischarge(AIndex, ref AS1, ref AS2);
                        break;
                    }
                case CPubN611.APIInstrument.TDevModeFunc.udmfListM:
                    {
                        _DTRetListM(AIndex, ref AS1, ref AS2);
                        break;
                    }
            }
        }

        /// <summary>
        /// Slot 1 gives the time and slot 2 gives the Ah value, each formatted with its own Xsw
        /// count. There is no state check here, unlike the LE, DynScan, TimeTest and OVP helpers.
        /// </summary>
        private void _DTRetDischarge(Int32 AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice oZHRet = FCapData.ZHRetOCP;
            if (oZHRet == null)
            {
                return;
            }

            if (AIndex == 1)
            {
                AS1 = LangMRs.DTRetDischarge_Time;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value1, oZHRet.Xsw1) + G_AppGlobal.GetDWTs();
            }
            else if (AIndex == 2)
            {
                AS1 = LangMRs.DTRetDischarge_Ah;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value2, oZHRet.Xsw2) + G_AppGlobal.GetDWAh();
            }
        }

        private void _DTRetSEQ(Int32 AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice oZHRet = FCapData.ZHRetOCP;

            // As in the other result helpers, nothing is shown while ZHRetOCP is null.
            if (oZHRet == null)
            {
                return;
            }
            // State packs three bytes. For example, 0x020301 gives file 2, step 3 and result 1,
            // which shows as Pass in slot 4.
            Int32 iState = oZHRet.State;
            int iResult = iState & 0xFF;
            int iStep = (iState >> 8) & 0xFF;
            int iFile = (iState >> 16) & 0xFF;

            if (AIndex == 1)
            {
                AS1 = LangMRs._DTRetSEQ_File;
                AS2 = iFile.ToString();
            }
            else if (AIndex == 2)
            {
                AS1 = LangMRs._DTRetSEQ_Step;
                AS2 = iStep.ToString();
            }
            else if (AIndex == 3)
            {
                AS1 = LangMRs._DTRetSEQ_Loop;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value1, 0);
            }
            else if (AIndex == 4)
            {
                // Slot 4 sets only AS2, so the label stays empty. A result of 0 or above 2 leaves
                // both strings empty.
                if (iResult != 0)
                {
                    if (iResult == 1)
                    {
                        AS2 = CPub.TAppPublic.C_Pass;
                    }
                    else if (iResult == 2)
                    {
                        AS2 = CPub.TAppPublic.C_Fail;
                    }
                }
            }
        }

        /// <summary>
        /// Same output as _DTRetSEQ; the only difference is that the slot 4 checks are joined into
        /// a single condition.
        /// </summary>
        private void _DTRetListM(Int32 AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice oZHRet = FCapData.ZHRetOCP;

            // Same byte layout as SEQ: for example 0x010502 gives file 1, step 5, result 2.
            if (oZHRet == null)
            {
                return;
            }
            int iState = oZHRet.State;
            int iResult = iState & 0xFF;
            int iStep = (iState >> 8) & 0xFF;
            int iFile = (iState >> 16) & 0xFF;

            if (AIndex == 1)
            {
                AS1 = LangMRs._DTRetSEQ_File;
                AS2 = iFile.ToString();
            }
            else if (AIndex == 2)
            {
                AS1 = LangMRs._DTRetSEQ_Step;
                AS2 = iStep.ToString();
            }
            else if (AIndex == 3)
            {
                AS1 = LangMRs._DTRetSEQ_Loop;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value1, 0);
            }
            else if (AIndex == 4 && iResult != 0)
            {
                if (iResult == 1)
                {
                    AS2 = CPub.TAppPublic.C_Pass;
                }
                else if (iResult == 2)
                {
                    AS2 = CPub.TAppPublic.C_Fail;
                }

            }
        }

        /// <summary>
        /// Slot 0 gives a cut reason with no label, and slot 1 gives the peak value: 5 decimals for
        /// OCP and 3 for OPP. Other slots stay empty.
        /// </summary>
        private void _DTRetOCP(Int32 AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice oZHRet = FCapData.ZHRetOCP;
            if (oZHRet == null)
            {
                return;
            }
            // State 0 means nothing is shown in any slot. A state above 2 still allows slot 1 but
            // gives nothing in slot 0.
            if (oZHRet.State == 0)
            {
                return;
            }

            // Because AS1 stays empty here, the parameterless DTRetToLine writes an OCP cut as
            // "=Cut-VOL;".
            if (AIndex == 0)
            {
                if (FCapData.ModeFunc == CPubN611.APIInstrument.TDevModeFunc.udmfOCP)
                {
                    if (oZHRet.State == 1)
                    {
                        AS2 = "Cut-VOL";
                        return;
                    }
                    else if (oZHRet.State == 2)
                    {
                        AS2 = "Cut-CUR";
                        return;
                    }
                }
                else if (FCapData.ModeFunc == CPubN611.APIInstrument.TDevModeFunc.udmfOPP)
                {
                    if (oZHRet.State == 1)
                    {
                        AS2 = "Cut-VOL";
                        return;
                    }
                    else if (oZHRet.State == 2)
                    {
                        AS2 = "Cut-POWER";
                        return;
                    }
                }
                return;
            }

            if (AIndex == 1)
            {
                if (FCapData.ModeFunc == CPubN611.APIInstrument.TDevModeFunc.udmfOCP)
                {
                    AS1 = LangMRs._DTRetOCP_Imp;
                    AS2 = PublicSys.MyFormatFloat(oZHRet.Value1, 5) + G_AppGlobal.GetDWA();
                }
                else if (FCapData.ModeFunc == CPubN611.APIInstrument.TDevModeFunc.udmfOPP)
                {
                    AS1 = LangMRs._DTRetOCP_Pmp;
                    AS2 = PublicSys.MyFormatFloat(oZHRet.Value1, 3) + G_AppGlobal.GetDWP();
                }
                return;
            }
        }

        /// <summary>
        /// Shows values only when State is exactly 1. Slots 1 to 3 give percentage, voltage and
        /// resistance, each with its own Xsw count.
        /// </summary>
        private void _DTRetLE(int AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice oZHRet = FCapData.ZHRetOCP;
            if (oZHRet == null)
            {
                return;
            }
            if (oZHRet.State != 1)
            {
                return;
            }

            if (AIndex == 1)
            {
                AS1 = LangMRs.DTRetLE_TZL;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value1, oZHRet.Xsw1) + G_AppGlobal.GetDWBFB();
            }
            else if (AIndex == 2)
            {
                AS1 = LangMRs.DTRetLE_DYC;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value2, oZHRet.Xsw2) + G_AppGlobal.GetDWV();
            }
            else if (AIndex == 3)
            {
                AS1 = LangMRs.DTRetLE_ESR;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value3, oZHRet.Xsw3) + G_AppGlobal.GetDWR();
            }
        }

        /// <summary>
        /// Like LE, this needs State equal to 1. Slots 1 to 3 give frequency, maximum voltage and
        /// minimum voltage.
        /// </summary>
        private void _DTRetDynScan(Int32 AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice oZHRet = FCapData.ZHRetOCP;
            if (oZHRet == null)
            {
                return;
            }
            if (oZHRet.State != 1)
            {
                return;
            }

            if (AIndex == 1)
            {
                AS1 = LangMRs.DTRetDynScan_PL;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value1, oZHRet.Xsw1) + G_AppGlobal.GetDWHz();
            }
            else if (AIndex == 2)
            {
                AS1 = LangMRs.DTRetDynScan_VMax;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value2, oZHRet.Xsw2) + G_AppGlobal.GetDWV();
            }
            else if (AIndex == 3)
            {
                AS1 = LangMRs.DTRetDynScan_VMin;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value3, oZHRet.Xsw3) + G_AppGlobal.GetDWV();
            }
        }

        /// <summary>
        /// Unlike LE and DynScan, this shows its single value only when State is 0.
        /// </summary>
        private void _DTRetTimeTest(Int32 AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice oZHRet = FCapData.ZHRetOCP;
            if (oZHRet == null)
            {
                return;
            }
            if (oZHRet.State != 0)
            {
                return;
            }

            if (AIndex == 1)
            {
                AS1 = LangMRs.DTRetTest;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value1, oZHRet.Xsw1) + G_AppGlobal.GetDWTms();
            }
        }

        /// <summary>
        /// Shows values only when State is 0. Slot 1 gives maximum voltage and slot 2 gives time.
        /// </summary>
        private void _DTRetOVP(Int32 AIndex, ref string AS1, ref string AS2)
        {
            CPub.Host.TPubZHRetSlice oZHRet = FCapData.ZHRetOCP;
            if (oZHRet == null)
            {
                return;
            }
            if (oZHRet.State != 0)
            {
                return;
            }

            if (AIndex == 1)
            {
                AS1 = LangMRs.DTRetOVP_VMax;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value1, oZHRet.Xsw1) + G_AppGlobal.GetDWV();
            }
            else if (AIndex == 2)
            {
                AS1 = LangMRs.DTRetOVP_Time;
                AS2 = PublicSys.MyFormatFloat(oZHRet.Value2, oZHRet.Xsw2) + G_AppGlobal.GetDWTms();
            }
        }

        /// <summary>
        /// Joins slots 0, 1 and 2 as "label=value;" and skips any slot whose value is empty. SEQ
        /// and ListM slots 3 and 4 never appear here.
        /// </summary>
        public string DTRetToLine()
        {
            string sAS1, sAS2;
            System.Text.StringBuilder oBuild = new System.Text.StringBuilder();

            DTRet(0, out sAS1, out sAS2);
            if (sAS2 != "")
            {
                oBuild.Append(sAS1 + "=" + sAS2 + ";");
            }

            DTRet(1, out sAS1, out sAS2);
            if (sAS2 != "")
            {
                oBuild.Append(sAS1 + "=" + sAS2 + ";");
            }

            DTRet(2, out sAS1, out sAS2);
            if (sAS2 != "")
            {

                oBuild.Append(sAS1 + "=" + sAS2 + ";");
            }
            return oBuild.ToString();
        }

        /// <summary>
        /// Returns only the value for one slot, or "label:value" when AVisibleS1 is set and the
        /// label is not empty. An empty value gives "".
        /// </summary>
        public string DTRetToLine(Int32 AIndex, bool AVisibleS1 = false)
        {
            string sAS1, sAS2;
            System.Text.StringBuilder oBuild = new System.Text.StringBuilder();

            DTRet(AIndex, out sAS1, out sAS2);
            if (sAS2 != "")
            {
                if (AVisibleS1 && !string.IsNullOrEmpty(sAS1))
                {
                    oBuild.Append(sAS1);
                    oBuild.Append(':');
                }

                oBuild.Append(sAS2);
            }
            return oBuild.ToString();
        }





    }


    /// <summary>
    /// Finds channel pages by device id with a linear scan.
    /// </summary>
    internal class TChlPageList : List<TChlPage>
    {
        /// <summary>
        /// Returns the first page whose DevID.Compare matches, or null when none does or the list
        /// is empty.
        /// </summary>
        public TChlPage FindItem(TDevID AdevID)
        {
            TChlPage oItem = null;

            for (int i = 0; i < Count; i++)
            {
                if (!this[i].DevID.Compare(AdevID))
                {
                    continue;
                }
                oItem = this[i];
                break;
            }
            return oItem;
        }
    }

    /// <summary>
    /// Sends the base class's warning check and TX error clear to the owning TChlPage.
    /// </summary>
    public class TChlPageTXErrV2 : CPub.Host.TCustomPubChlPageTXErr
    {
        /// <summary>
        /// Returns false when the owner is not a TChlPage; otherwise it returns that page's
        /// IsWarning.
        /// </summary>
        protected override bool ChlIsWarning()
        {
            bool bResult = false;
            if (FOwner is TChlPage)
            {
                bResult = (FOwner as TChlPage).IsWarning;
            }
            return bResult;
        }

        /// <summary>
        /// Does nothing when the owner is not a TChlPage.
        /// </summary>
        protected override void ClearTXErr()
        {
            if (FOwner is TChlPage)
            {
                (FOwner as TChlPage).ClearTXErr();
            }
        }
    }

    /// <summary>
    /// Holds a mode, on and short flags, and voltage and current values, with power derived from
    /// them.
    /// </summary>
    internal class THostChlMNData
    {
        public CPubN611.APIInstrument.TDevModeFunc ModeFunc { get; set; }
        public bool IsON { get; set; }
        public bool IsShort { get; set; }
        public double UValue { get; set; }

        public double IValue { get; set; }

        /// <summary>
        /// Always non-negative. For example, U = 12 and I = -2 give 24.
        /// </summary>
        public double PValue { get { return Math.Abs(UValue * IValue); } }

    }

    /// <summary>
    /// Holds a flag and an integer with no logic of its own.
    /// </summary>
    internal class THostChlFastOnOff
    {

        public bool IsPut { get; set; }

        public Int32 SetValue { get; set; }
    }
}
