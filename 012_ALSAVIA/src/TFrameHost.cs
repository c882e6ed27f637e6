/*
 * Hosts the channel pages of a connected instrument set inside a tab control and passes host-side
 * messages on to them. Construction loads the global objects and creates an empty channel list.
 * PutConnect connects the global host object, rebuilds the pages and channel list from its enabled
 * channels, then starts processing. Incoming data transfers go through DoWMObject, which routes
 * each message type to the channel page matching its device ID or to the main page. While
 * connected, a one-second timer drives per-channel recording and error listening and refreshes the
 * main page; Free releases pages, channels and then the global objects.
 */
using System;
using System.Windows.Forms;

namespace ALSAVIA
{
    public partial class TFrameHost : CPub.TCustomFrameHostV2
    {
        /// <summary>
        /// The "all devices" page; it is null until _CreateMainPage runs and again after ClearPage.
        /// </summary>
        private ALSAVIA.UIHost.FrameHostPageMain FFraMainPage = null;

        /// <summary> 
        /// 通道的分页
        /// </summary>
        private ALSAVIA.Host.TChlPageList FChlList = null;

        public TFrameHost()
        {
            InitializeComponent();

            // These base-class flags switch on the software, advanced, history, channel
            // configuration, error-clearing and view-menu commands for this frame.
            EnabledConfigSoftware = true;
            EnabledConfigAdv = true;
            EnabledHistory = true;
            EnabledConfigChl = true;
            EnabledClearError = true;
            EndabledViewMenus = true;

            //基础定义
            G_AppGlobal.LoadObj();
            
            // The list starts empty and is filled only by UpdateChannel, normally after a
            // successful connect.
            FChlList = new ALSAVIA.Host.TChlPageList();

            // Reads the language resources for this frame through the global language object.
            G_AppGlobal.Lang.ReadForm(this, "", false);
        }



        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        public override void Free()
        {
            // The main page is freed before the channel pages it was given through AddChl, and the
            // global objects are released last.
            ClearPage();
            ClearChannel();

            G_AppGlobal.FreeObj();
        }

        //联机
        public override bool IsConnected
        {
            get
            {
                // The connection state is read from the global host object; this frame keeps no
                // flag of its own.
                return (G_AppGlobal.AfxHostObj.Connected);
            }
        }

        public override void  ReceiveData(FenveDor.TMyWMDataTransfer value)
        {
	        // Only the Data payload is passed on, and DoWMObject dispatches on its runtime type.
	        DoWMObject(value.Data);
        }

        //配置软件
        public override void ShowdlgConfigSoftware()
        {
            ALSAVIA.Config.FormConfigSoftware frm = new ALSAVIA.Config.FormConfigSoftware();
            frm.ShowDialog();
        }

        //配置通道
        public override void ShowdlgConfigChl()
        {
            ALSAVIA.Config.FormConfigChl frm = new ALSAVIA.Config.FormConfigChl();
            frm.ShowDialog();
            // The channel names in the host object are refreshed only when the dialog reports a
            // change.
            if (frm.IsUpdate)
            {
                G_AppGlobal.AfxHostObj.UpdateChlName();
            }
        }

        //配置型号
        public override void ShowDlgConfigDevices()
        {
            ALSAVIA.Config.TDevicesConfig vFrm = new ALSAVIA.Config.TDevicesConfig();
            // The device dialog is shown and then released with Free once it returns.
            vFrm.ShowDlg(false);
            vFrm.Free();
        }
        //高级配置
        public override void ShowdlgConfigAdv()
        {
            ALSAVIA.Config.FormConfigAdv frm = new ALSAVIA.Config.FormConfigAdv();
            frm.ShowDialog();
            if (frm.IsUpdate)
            {
            }
        }

        //显示历史
        public override void ShowdlgHistory()
        {
            CPub.DataHistory.FormPubHistory frm = new CPub.DataHistory.FormPubHistory();
            // The history dialog takes its retention days from the application config.
            frm.DataSaveDay = ALSAVIA.Config.AfxAppConfig.DataSaveDay;
            frm.PutPRIRODOR("PRIRODOR.exe");
            frm.VisibleCH = true;
            frm.PutDateFS(1);

            frm.ShowDialog();
        }

        //清除故障
        public override void DoClearError()
        {
            // Clears device errors on every channel page currently in the list; an empty list does
            // nothing.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].ClearDevErr();
            }
        }

        //更新连接状态
        public override void UpdateConnectZT(bool AbConnected)
        {
            // The frame is visible only while connected, and the refresh timer runs only then, so
            // no tick work happens after a disconnect.
            this.Visible = AbConnected;
            if (this.Visible)
                this.BringToFront();
            tmrRefrash.Enabled = AbConnected;
        }

        //页面选项
        public override string GetVT1Text(int AOP)
        {
            return GetVT1TextFromLang(AOP);
        }
        public override bool GetVT1Enabled(int AOP)
        {
            return true;
        }
        public override void DoVT1(int OP)
        {
            // The view index is stored and written only if a main page exists and accepts the page
            // number; otherwise the previous index is kept.
            if ((FFraMainPage != null) && (FFraMainPage.PutViewPage(OP) == true))
            {
                FViewVT1Index = OP;
                WriteVT1Index(OP);
            }
        }

        //连接
        public override bool PutConnect(out string AHint)
        {
            // Returns true only when the connect succeeds and StartProcess succeeds. A failed
            // connect passes on the host's own hint, and a failed start gives a localized hint.
            // Channels are rebuilt before processing starts, because DoWMObject drops messages
            // whose device ID has no page.
            AHint = "";
            bool Result = false;
            string vHint = "";
            G_AppGlobal.AfxHostObj.Connect(out vHint);
            if (G_AppGlobal.AfxHostObj.Connected)
            {
                UpdateChannel();
                if (G_AppGlobal.AfxHostObj.StartProcess())
                {
                    Result = true;
                }
                else
                {
                    AHint = G_AppGlobal.Lang.ReadHint("PutConnect_Error", "联机失败,详情见日志");
                }
            }
            else
            {
                AHint = vHint;
            }
            return Result;
        }
        //断开
        public override void PutDisconnect()
        {
            // Channel tests and recording are stopped before the host process stops and the
            // connection closes.
            PutStopAll();
            //停止测试
            G_AppGlobal.AfxHostObj.StopProcess();
            G_AppGlobal.AfxHostObj.Disconnect();
        }
        //允许断开
        public override bool TryDisconnect(out string AErr)
        {
            // Disconnect is refused, with a localized message in AErr, while an autotest sequence
            // is running; otherwise it returns true with an empty AErr.
            bool Result = false;
            AErr = "";
            //检测正在运行的 序列
            if (G_AppGlobal.AfxAutotest.TestRunning)
            {
                AErr = G_AppGlobal.Lang.ReadHint("PutDisconnectB_Error", "序列正在运行");
                return Result;
            }
            return true;
        }	
        //停止
        public override void PutStopAll()
        {
            {
                // NoWai is true only when TXErrChlON equals 1, and the same value goes to every
                // channel's StopTest. Recording is stopped in a second pass, after all channels
                // have been told to stop.
                bool NoWai = (ALSAVIA.Config.AfxAppConfig.TXErrChlON == 1);
                for (int i = 0; i < FChlList.Count; i++)
                {
                    FChlList[i].StopTest(NoWai);
                }
            }
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    FChlList[i].RecordDAT.Stop();
                }
            }
        }
        //线程消息//数据写入
        private void DoWMObject(object AValue)
        {
            // Time-slice, error and autotest-slice messages go to the page found by DevID; a DevID
            // with no matching page is dropped silently.
            if (AValue is ALSAVIA.Host.TRXTimeSlice)
            {
                //时间片数据
                ALSAVIA.Host.TRXTimeSlice rt = AValue as ALSAVIA.Host.TRXTimeSlice;
                ALSAVIA.Host.TChlPage cj = FChlList.FindItem(rt.DevID);
                if (cj != null)
                {
                    cj.DoTestData(rt);
                }
            }
            else if (AValue is ALSAVIA.Host.TWMErrorObj)
            {
                ALSAVIA.Host.TWMErrorObj rt = AValue as ALSAVIA.Host.TWMErrorObj;
                ALSAVIA.Host.TChlPage cj = FChlList.FindItem(rt.DevID);
                if (cj != null)
                {
                    cj.DoError(rt);
                }
            }
            else if (AValue is ALSAVIA.HostAutotest.TAutotestChlSlice)
            {
                ALSAVIA.HostAutotest.TAutotestChlSlice rt = AValue as ALSAVIA.HostAutotest.TAutotestChlSlice;
                ALSAVIA.Host.TChlPage cj = FChlList.FindItem(rt.DevID);
                if (cj != null)
                {
                    cj.DoAutoTestSlice(rt);
                }
            }
            else if (AValue is FenveDor.TMyMessage)
            {
                FenveDor.TMyMessage vMsg = AValue as FenveDor.TMyMessage;
                // Commands 6 and 7 set the main page's ActiveBYDSEQ to true and false; other
                // commands are ignored.
                if (vMsg.Cmd == 6)//运行状态
                {
                    FFraMainPage.ActiveBYDSEQ(true);
                }
                else if (vMsg.Cmd == 7)
                {
                    FFraMainPage.ActiveBYDSEQ(false);
                }
            }
            else if (AValue is ALSAVIA.Host.TRXStopTest)
            {
                ALSAVIA.Host.TRXStopTest rt = AValue as ALSAVIA.Host.TRXStopTest;
                // A stop-test request is handled by the global autotest object by device ID, not
                // by a channel page.
                G_AppGlobal.AfxAutotest.StopChlTest(rt.DevID);
            }
        }

        //清除页面
        private void ClearPage()
        {
            // The main page is freed, all tabs are removed and the field is nulled, so later null
            // checks skip it.
            if (FFraMainPage != null) FFraMainPage.Free();
            this.pgcMain.TabPages.Clear();
            FFraMainPage = null;
        }
        //清除通道
        private void ClearChannel()
        {
            // Each page is freed before the list is emptied, so no freed page stays reachable
            // through FChlList.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].Free();
            }
            FChlList.Clear();
        }
        //更新通道
        public void UpdateChannel()
        {
            // Rebuilds everything from scratch. For example, a host with 4 channels of which 3 are
            // enabled yields 3 TChlPage objects, each linked through FHostChl, and all 3 are added
            // to the main page.
            ClearPage();
            ClearChannel();

            //----------------------------------------------------------------------
            _CreateMainPage();

            for (int i = 0; i < G_AppGlobal.AfxHostObj.ChlList.Count; i++)
            {
                ALSAVIA.Host.THostChl cj = G_AppGlobal.AfxHostObj.ChlList[i];
                if (cj.Enabled)
                {
                    ALSAVIA.Host.TChlPage drct = new ALSAVIA.Host.TChlPage();
                    drct.FHostChl = cj;
                    FChlList.Add(drct);
                }
            }

            _MainPageAddChl();

            // In the code here, only _CreateMainPage adds a tab after the clear, so the count is
            // 1: the header is hidden and index 0 is selected. Index 1 applies only if another tab
            // exists.
            if (this.pgcMain.TabPages.Count < 2)
            {
                this.pgcMain.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            }
            if (this.pgcMain.TabPages.Count > 0) pgcMain.SelectedTabPageIndex = 0;
            if (this.pgcMain.TabPages.Count > 1) pgcMain.SelectedTabPageIndex = 1;
        }
        //创建主页
        private void _CreateMainPage()
        {
            // Adds the tab with a localized caption and fills it with a new main page docked to
            // the whole tab.
            DevExpress.XtraTab.XtraTabPage sz = pgcMain.TabPages.Add();
            sz.Text = G_AppGlobal.Lang.ReadHint("_CreateMainPage", "全部设备");
            FFraMainPage = new ALSAVIA.UIHost.FrameHostPageMain();
            FFraMainPage.Parent = sz;
            FFraMainPage.Dock = DockStyle.Fill;
        }
        //主页需要显示的通道
        private void _MainPageAddChl()
        {
            // Returns with nothing done if no main page exists; otherwise the page's channels are
            // replaced with the current list.
            if (FFraMainPage == null) return;
            FFraMainPage.ClearChl();
            for (int i = 0; i < FChlList.Count; i++)
            {
                FFraMainPage.AddChl(FChlList[i]);
            }
            // The flag is true when the host has more than one port name; for example, 2 ports
            // give true and 1 port gives false.
            FFraMainPage.UpdateChannel(G_AppGlobal.AfxHostObj.PortNameList.Count>1);
        }
        //循环数据刷新
        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Timer).Enabled = false;
            // The timer is disabled before the work, which holds off the next tick until this one
            // finishes, and finally turns it back on even if a channel throws.
            try
            {
                //记录、故障
                for (int i = 0; i < FChlList.Count; i++)
                {
                    // For each channel, the recording timer step runs before the error listener.
                    FChlList[i].RecordDAT.DoTimer();
                    FChlList[i].TXErrObj.Listener();
                }
                if (FFraMainPage != null)
                {
                    // The main page refreshes only after every channel has been processed.
                    FFraMainPage.DoRefrash();
                }
            }
            finally
            {
                (sender as System.Windows.Forms.Timer).Enabled = true;
            }
        }
    }
}
