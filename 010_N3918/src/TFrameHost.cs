/*
 * Connects the host, turns its enabled channels into channel pages, and drives them while
 * connected. The constructor loads the global objects, and Free releases them after the pages and
 * channels. PutConnect connects, rebuilds the channel pages through UpdateChannel, then starts
 * host processing. ReceiveData sends each incoming time slice or error to the channel page whose
 * DevID matches. While connected, a timer set up in the designer at a 1000 ms interval drives
 * channel recording, error listening and main-page refresh.
 */
using System;
using N3918.Host;
using N3918.Config;
using N3918.UIHost;
using FenveDor;
using CPub.Config;
using DevExpress.XtraEditors;
using N3918.DataHistory;


namespace N3918
{
    public partial class TFrameHost : CPub.TCustomFrameHostV2
    {
        /// <summary>
        /// Switches on the software, advanced, history and channel configuration entries in the
        /// base frame. The global objects are loaded before the channel list is created.
        /// </summary>
        public TFrameHost()
        {
            InitializeComponent();

            this.EnabledConfigSoftware = true;
            this.EnabledConfigAdv = true;
            this.EnabledHistory = true;
            this.EnabledConfigChl = true;

            G_AppGlobal.LoadObj();
            FChlList = new Host.TChlPageList();
        }

        public override void Free()
        {
            ClearPage();
            ClearChannel();

            G_AppGlobal.FreeObj();
        }

        public override bool IsConnected { get { return G_AppGlobal.AfxHostObj.Connected; } }

        /// <summary>
        /// Dispatches on the runtime type of the payload, and any other payload type is ignored.
        /// </summary>
        public override void ReceiveData(TMyWMDataTransfer value)
        {
            if (value.Data is TRXTimeSlice)
            {
                var LObj = (TRXTimeSlice)value.Data;
                PutMeasureData(LObj);
                return;
            }
            if (value.Data is TWMErrorObj)
            {
                var LObj = (TWMErrorObj)value.Data;
                DoError(LObj);
                return;
            }
        }

        public override void ShowdlgConfigSoftware()
        {
            var LForm = new N3918.Config.FormConfigSoftware();
            LForm.ShowDialog();
        }

        public override void ShowdlgConfigChl()
        {
            var LForm = new FormPubConfigChl();
            // Channel editing is allowed only while the host is disconnected, and channel names
            // are pushed to the host only when the dialog reports a change.
            LForm.EnabledEdit = !(G_AppGlobal.AfxHostObj.Connected);
            LForm.ShowDialog();
            if (LForm.IsUpdate)
            {
                G_AppGlobal.AfxHostObj.UpdateChlName();
            }
        }

        public override void ShowDlgConfigDevices()
        {
            var LDlg = new TDevicesConfig();
            LDlg.ShowDlg(false);
            // The dialog object is freed explicitly once the modal call returns.
            LDlg.Free();
        }

        public override void ShowdlgConfigAdv()
        {
            var LForm = new FormConfigAdv();
            LForm.ShowDialog();
            var LUpdate = LForm.IsUpdate;
        }

        public override void ShowdlgHistory()
        {
            var LForm = new FormHistory();
            LForm.ShowDialog();
        }

        /// <summary>
        /// The frame's visibility and the refresh timer both follow the connection state, so ticks
        /// stop while disconnected.
        /// </summary>
        public override void UpdateConnectZT(bool AbConnected)
        {
            base.Visible = AbConnected;
            if (base.Visible)
            {
                BringToFront();
            }
            tmrRefrash.Enabled= AbConnected;
        }

        /// <summary>
        /// Option 0 and option 1 have labels, and any other value gives an empty string.
        /// </summary>
        public override string GetVT1Text(int AOP)
        {
            var LS = "";
            switch (AOP)
            {
                case 0: LS = "图标显示"; break;
                case 1: LS = "列表显示"; break;
                default: LS = ""; break;
            }
            return LS;
        }

        public override bool GetVT1Enabled(int AOP)
        {
            return false;
        }


        public override void DoVT1(int OP)
        {
           
        }

        /// <summary>
        /// Returns false with the host's own message when Connect leaves the host unconnected. It
        /// returns false with a fixed hint when StartProcess fails, and true only when both steps
        /// succeed. Channel pages are rebuilt after a successful connection and before processing
        /// starts.
        /// </summary>
        public override bool PutConnect(out string AHint)
        {
            AHint = "";
            var LResult = false;   
            var LS = "";

            G_AppGlobal.AfxHostObj.Connect( out LS);
            if (!G_AppGlobal.AfxHostObj.Connected)
            {
                AHint = LS;
                return LResult;
            }
            UpdateChannel();
            if (!G_AppGlobal.AfxHostObj.StartProcess())
            {                
                AHint = "联机失败,详情见日志";
                return LResult;
            }

            LResult = true;
            return LResult;
        }

        public override void PutDisconnect()
        {
            // Tests are stopped before host processing stops and before the host disconnects.
            PutStopAll();
            G_AppGlobal.AfxHostObj.StopProcess();
            G_AppGlobal.AfxHostObj.Disconnect();

        }
        //停止所有测试；
        public override void PutStopAll() 
        {
            // The TXErrChlON flag equal to 1 is passed to every StopTest. Every test is stopped in
            // a first pass before any recorder is stopped in a second.
            var LIsErr= AfxAppConfig.TXErrChlON == 1;
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StopTest(LIsErr);
            }
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].RecordDAT.Stop();
            }
        }

        void ClearPage()
        {
            // This removes every tab, including the two designer pages.
            pgcMain.TabPages.Clear();
            FFraMainPage = null;
        }

        void ClearChannel()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Each channel page is freed before the list is emptied.
                FChlList[i].Free();
            }
            FChlList.Clear();
        }

        public void UpdateChannel()
        {
            // Existing pages and channels are torn down first, so repeated calls do not duplicate
            // them.
            ClearPage();
            ClearChannel();

            _CreateMainPage();
            for (int i = 0; i < G_AppGlobal.AfxHostObj.HostChannels.Count; i++)
            {
                var LItem = G_AppGlobal.AfxHostObj.HostChannels[i];
                // Disabled host channels get no channel page.
                if (LItem.Enabled)
                {
                    var LChlPage = new TChlPage();
                    LChlPage.PutHost(LItem);
                    FChlList.Add(LChlPage);
                }
            }
            _MainPageAddChl();

            // Only the main page is added here, so the count is 1, the header is hidden and index
            // 0 is selected. The header is never switched back on in this method.
            if (pgcMain.TabPages.Count < 2)
            {
                pgcMain.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            }

            if (pgcMain.TabPages.Count > 0)
            {
                pgcMain.SelectedTabPageIndex = 0;
            }
            if (pgcMain.TabPages.Count > 1)
            {
                pgcMain.SelectedTabPageIndex = 1;
            }
            
        }

        void _CreateMainPage()
        {
            var LPage = pgcMain.TabPages.Add();
            LPage.Text = "全部设备";
            FFraMainPage = new UIHost.FrameHostPageMain();
            FFraMainPage.Parent = LPage;
            FFraMainPage.Dock = System.Windows.Forms.DockStyle.Fill;
            // After ClearPage the new page is the only tab, so this stores index 0.
            FFraMainPage.ParentTabIndex = pgcMain.TabPages.Count - 1;
        }

        void _MainPageAddChl()
        {
            // This guard guards calls made when no main page exists.
            if (FFraMainPage == null) { return; }  
            FFraMainPage.ClearChl();
            for (int i = 0; i < FChlList.Count; i++)
            {                
                FFraMainPage.AddChl(FChlList[i]);
            }
            FFraMainPage.UpdateChannel();
        }

        public void DoError(TWMErrorObj AObj)
        {
            // Errors for a DevID with no channel page are dropped.
            var LChlPage = FChlList.FindItem(AObj.DevID);
            if (LChlPage != null)
            {
                LChlPage.DoError(AObj);                 
            }
        }

        public void PutMeasureData(TRXTimeSlice AObj)
        {
            var LChlPage = FChlList.FindItem(AObj.DevID);
            if (LChlPage != null)
            {
                LChlPage.PutMeasureData(AObj);
            }
        }

        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Timer).Enabled = false;
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    // Each channel processes its recording and then polls its error listener, and
                    // the main page refreshes once after all channels.
                    FChlList[i].RecordDAT.DoProcess();
                    FChlList[i].TXErrObj.Listener();
                }
                if (FFraMainPage != null)
                {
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
