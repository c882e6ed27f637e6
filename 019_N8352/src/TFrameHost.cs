/*
 * Connects to the devices and runs the host window. PutConnect connects G_AppGlobal.AfxHostObj,
 * builds a TChlPage for each enabled THostChl and then starts processing. Device messages that
 * come in through ReceiveData go by DevID to those pages and then to every open FrameHostPage. A
 * one-second timer, running only while connected, drives recording, error listening and the screen
 * refresh. PutDisconnect calls PutStopAll before it stops processing and disconnects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPub;
using CPub.Config;
using CPub.DataHistory;
using CPub.Host;
using CPub.LangV2;
using CPubBattery.Host;
using DevExpress.XtraTab;
using FenveDor;
using N8352.Config;
using N8352.Host;
using N8352.UIHost;

namespace N8352
{
    /// <summary>
    /// Host frame of the module: the channel list on the first tab, and a channel page
    /// (FrameHostPage) on a tab of its own for each channel opened from the list. Device messages
    /// go to the channel pages (TChlPage); a timer refreshes the screens and the data files.
    /// </summary>
    public class TFrameHost : TCustomFrameHostV2
    {
        /// <summary>
        /// One TChlPage per enabled channel; rebuilt by UpdateChl and freed in ClearChl.
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// Open channel pages; each one's Parent is the XtraTabPage it sits on.
        /// </summary>
        private List<FrameHostPage> FFraPageList;
        /// <summary>
        /// Lives on tbsMain, the first tab, which ClearChl never removes.
        /// </summary>
        private FrameHostListView FFraListView;

        public TFrameHost()
        {
            InitializeComponent();
            // Global objects are loaded before anything here uses AfxHostObj; Free releases them
            // only after the channels are cleared.
            G_AppGlobal.LoadObj();
            base.EnabledConfigSoftware = true;
            base.EnabledConfigAdv = true;
            base.EnabledHistory = true;
            base.EnabledConfigChl = true;
            base.EnabledClearError = true;

            FChlList = new TChlPageList();
            FFraPageList = new List<FrameHostPage>();
            FFraListView = new FrameHostListView();
            FFraListView.Parent = tbsMain;
            FFraListView.Dock = DockStyle.Fill;
            // Opening a channel from the list goes to OpenChlPage.
            FFraListView.OnOpenChl += OpenChlPage;
        }

        public override void Free()
        {
            ClearChl();
            G_AppGlobal.FreeObj();
        }

        public override bool IsConnected
        {
            get { return G_AppGlobal.AfxHostObj.Connected; }
        }

        public override void ReceiveData(TMyWMDataTransfer value)
        {
            DoWMObject(value.Data);
        }

        public override void ShowdlgConfigSoftware()
        {
            var vFrm = new CPubBattery.Config.FormConfigSoftwareV2();
            vFrm.ShowDialog();
        }

        public override void ShowdlgConfigChl()
        {
            var vFrm = new FormPubConfigChl();
            // Channel settings can be edited only while disconnected, and names are refreshed only
            // when the dialog reports a change.
            vFrm.EnabledEdit = !G_AppGlobal.AfxHostObj.Connected;
            vFrm.ShowDialog();
            if (vFrm.IsUpdate)
            {
                G_AppGlobal.AfxHostObj.UpdateChlName();
            }
        }

        public override void ShowDlgConfigDevices()
        {
            var vFrm = new TDevicesConfig();
            vFrm.ShowDlg(false);
            // The dialog object is freed right after it closes.
            vFrm.Free();
        }

        public override void ShowdlgConfigAdv()
        {
            var vFrm = new FormPubConfigAdv();
            vFrm.ShowDialog();
        }

        public override void ShowdlgHistory()
        {
            var vFrm = new FormPubHistory();
            vFrm.DataSaveDay = CPubBattery.Config.AfxAppConfig.DataSaveDay;
            vFrm.PutPRIRODOR(G_AppGlobal.GetPRIRODOR());
            vFrm.VisibleCH = true;
            vFrm.PutDateFS(1);
            vFrm.ShowDialog();
        }

        public override void DoClearError()
        {
            // Device errors are cleared on every channel page, whether or not its tab is open.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].ClearDevErr();
            }
        }

        public override void UpdateConnectZT(bool AbConnected)
        {
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].UpdateConnectZT(AbConnected);
            }
            // The frame is shown and brought to the front only while connected, and the refresh
            // timer follows the same state.
            this.Visible = AbConnected;
            if (this.Visible) this.BringToFront();
            tmrRefrash.Enabled = AbConnected;
        }

        public override bool PutConnect(out string AHint)
        {
            AHint = "";
            string LHint;
            // LHint is passed back only when Connected is still false after the attempt.
            G_AppGlobal.AfxHostObj.Connect(out LHint);
            if (!G_AppGlobal.AfxHostObj.Connected)
            {
                AHint = LHint;
                return false;
            }
            // Pages are built before processing starts, so incoming messages find their page.
            UpdateChl();
            if (!G_AppGlobal.AfxHostObj.StartProcess())
            {
                // A failed StartProcess reports the localized connection-failed text, not a hint
                // from the connection.
                AHint = CommonRs.FrameHostConnFailed;
                return false;
            }
            return true;
        }

        public override void PutDisconnect()
        {
            // Outputs and recordings are stopped while processing is still running, and only then
            // is processing stopped and the connection closed.
            PutStopAll();
            G_AppGlobal.AfxHostObj.StopProcess();
            G_AppGlobal.AfxHostObj.Disconnect();
        }

        /// <summary>
        /// Outputs are switched off only when TXErrChlON is 1; recordings always stop.
        /// </summary>
        public override void PutStopAll()
        {
            if (CPubBattery.Config.AfxAppConfig.TXErrChlON == 1)
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    // Each channel's input is set off with value 0.
                    FChlList[i].HostChl.PutInput(0, false);
                }
            }
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Recording stops on every channel, whatever TXErrChlON is.
                FChlList[i].RecordDAT.Stop();
            }
        }

        private void DoWMObject(object AValue)
        {
            // Time slices and error objects go to the page with the same DevID; every open
            // FrameHostPage still gets each message, of any type.
            if (AValue is TRXTimeSlice)
            {
                TRXTimeSlice LObject = AValue as TRXTimeSlice;
                // FindItem gives null for a DevID with no page, and the slice is then skipped.
                TChlPage LChl = FChlList.FindItem(LObject.DevID);
                if (LChl != null) LChl.DoCapData(LObject);
            }
            else if (AValue is TPubWMErrorObj)
            {
                TPubWMErrorObj LObject = AValue as TPubWMErrorObj;
                TChlPage LChl = FChlList.FindItem(LObject.DevID);
                if (LChl != null) LChl.DoError(LObject);
            }
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].DoWMObject(AValue);
            }
        }

        /// <summary>
        /// Channel pages are detached from their tabs before being freed; tab 0 stays.
        /// </summary>
        private void ClearChl()
        {
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].Parent = null;
                FFraPageList[i].Free();
            }
            FFraPageList.Clear();
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].Free();
            }
            FChlList.Clear();
            // Tabs are removed from index 1 until one is left, which keeps tbsMain.
            while (1 < pgcMain.TabPages.Count)
            {
                pgcMain.TabPages.RemoveAt(1);
            }
        }

        /// <summary>
        /// Only enabled channels get a channel page.
        /// </summary>
        public void UpdateChl()
        {
            // Rebuilt from scratch: all pages and tabs are closed and the list is cleared, then
            // channels are added in AfxHostObj.ChlList order.
            ClearChl();
            FFraListView.ClearChl();
            for (int i = 0; i < G_AppGlobal.AfxHostObj.ChlList.Count; i++)
            {
                THostChl LHostChl = G_AppGlobal.AfxHostObj.ChlList[i];
                if (!LHostChl.Enabled) continue;
                TChlPage LChl = new TChlPage();
                LChl.FHostChl = LHostChl;
                FChlList.Add(LChl);
                FFraListView.AddChl(LChl);
            }
            // The list tab is selected because every channel tab was just closed.
            pgcMain.SelectedTabPage = tbsMain;
        }

        /// <summary>
        /// 打开通道页: a channel already open gets its tab selected.
        /// </summary>
        private void OpenChlPage(TChlPage AChl)
        {
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                // Pages are matched by reference, so each TChlPage has at most one tab.
                if (FFraPageList[i].Chl == AChl)
                {
                    pgcMain.SelectedTabPage = FFraPageList[i].Parent as XtraTabPage;
                    return;
                }
            }
            XtraTabPage LTabPage = pgcMain.TabPages.Add();
            // The tab caption is the channel's device ID caption.
            LTabPage.Text = AChl.DevID.GetCaption();
            FrameHostPage LPage = new FrameHostPage();
            LPage.Parent = LTabPage;
            LPage.Dock = DockStyle.Fill;
            LPage.InitShow();
            LPage.PutChl(AChl);
            LPage.UpdateChl();
            // The new page shows the current connection state at once instead of waiting for the
            // next UpdateConnectZT.
            LPage.UpdateConnectZT(IsConnected);
            FFraPageList.Add(LPage);
            pgcMain.SelectedTabPage = LTabPage;
        }

        /// <summary>
        /// The timer is disabled during the handler so a slow tick cannot overlap the next one.
        /// </summary>
        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            (sender as Timer).Enabled = false;
            // finally turns the timer back on even when a step throws, so refresh goes on; the
            // exception still leaves the handler.
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    // For each channel the data file timer runs first, then its error listener;
                    // the list view and open pages are redrawn after all channels.
                    FChlList[i].RecordDAT.DoTimer();
                    FChlList[i].TXErrObj.Listener();
                }
                FFraListView.DoRefrashData();
                for (int i = 0; i < FFraPageList.Count; i++)
                {
                    FFraPageList[i].DoRefrashData();
                }
            }
            finally
            {
                (sender as Timer).Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrRefrash = new System.Windows.Forms.Timer(this.components);
            this.pgcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tbsMain = new DevExpress.XtraTab.XtraTabPage();
            this.SuspendLayout();
            // 
            // tmrRefrash
            // 
            this.tmrRefrash.Interval = 1000;
            this.tmrRefrash.Tick += new System.EventHandler(this.tmrRefrash_Tick);
            // 
            // pgcMain
            // 
            this.pgcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgcMain.Name = "pgcMain";
            this.pgcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tbsMain });
            this.pgcMain.SelectedTabPage = this.tbsMain;
            // 
            // tbsMain
            // 
            this.tbsMain.Name = "tbsMain";
            this.tbsMain.Text = CommonRs.HostViewList;
            // 
            // TFrameHost
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pgcMain);
            this.Name = "TFrameHost";
            this.Size = new System.Drawing.Size(800, 480);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ticks every 1000 ms and is switched on and off by UpdateConnectZT.
        /// </summary>
        private System.Windows.Forms.Timer tmrRefrash;
        private DevExpress.XtraTab.XtraTabControl pgcMain;
        private DevExpress.XtraTab.XtraTabPage tbsMain;
    }
}
