/*
 * Hosts the connected device channels as a tabbed frame over the shared G_AppGlobal host object.
 * PutConnect connects, rebuilds the channel list through UpdateChl and starts processing. Incoming
 * window-message objects are routed to the matching channel by device ID and broadcast to every
 * page. A one-second timer drives recording, error listening and page refresh. FChlList,
 * FFraPageList and FFraMainPage are shared state that ClearChl empties and UpdateChl fills again,
 * and Free tears them down before the global objects are released.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views.Grid;

using N61100.Config;
using N61100.Host;
using N61100.UIHost;
using CPubN611;
using CPub.LangV2;
using CPub.DataHistory;
using CSTX;
using FenveDor;
using CPub;

namespace N61100
{
    public class TFrameHost : TCustomFrameHostV2
    {
        public TFrameHost()
        {
            InitializeComponent();

            // Global objects are loaded before any page is built, because the pages and the
            // connection members read G_AppGlobal; Free releases them last, in the reverse order.
            G_AppGlobal.LoadObj();

            base.EnabledConfigSoftware = true;
            base.EnabledConfigAdv = true;
            base.EnabledHistory = true;
            base.EnabledConfigChl = true;
            base.EnabledClearError = true;
            base.EndabledViewMenus = true;

            FChlList = new TChlPageList();
            FFraPageList = new List<FrameHostPage>();

            // The main page always lives on the first tab (tbsMain), so ClearChl can remove every
            // tab after index 0 without touching it.
            FFraMainPage = new FrameHostPageMain();
            FFraMainPage.Parent = tbsMain;
            FFraMainPage.Dock = DockStyle.Fill;
            FFraMainPage.InitShow();
        }
        public override void Free()
        {
            ClearChl();
            if (FFraMainPage != null) FFraMainPage.Free();
            FFraMainPage = null;
            G_AppGlobal.FreeObj();
        }
        //IsConnected
        public override bool IsConnected
        {
            get
            {
                return G_AppGlobal.AfxHostObj.Connected;
            }
        }
        public override void ReceiveData(TMyWMDataTransfer value)
        {
            DoWMObject(value.Data);
        }
        //ShowdlgConfigSoftware
        public override void ShowdlgConfigSoftware()
        {
            FormConfigSoftware LDlg = new FormConfigSoftware();
            LDlg.ShowDialog();
        }
        //ShowdlgConfigChl
        public override void ShowdlgConfigChl()
        {
            FormConfigChl LDlg = new FormConfigChl();
            // The extra default-name option is shown only for the N61100 model; channel names on
            // the host are refreshed only when the dialog reports a change.
            LDlg.VisibleDefaultName1212 = G_AppGlobal.IsN61100;
            LDlg.ShowDialog();
            if (LDlg.IsUpdate) G_AppGlobal.AfxHostObj.UpdateChlName();
        }
        //ShowDlgConfigDevices
        public override void ShowDlgConfigDevices()
        {
            TDevicesConfig dlg = new TDevicesConfig();
            dlg.ShowDlg(false);
            dlg.Free();
        }
        public override void ShowdlgConfigAdv()
        {
            FormConfigAdv LDlg = new FormConfigAdv();
            LDlg.ShowDialog();
        }
        //ShowdlgHistory
        public override void ShowdlgHistory()
        {
            FormPubHistory LDlg = new FormPubHistory();
            LDlg.DataSaveDay = N61100.Config.AfxAppConfig.DataSaveDay;
            LDlg.PutPRIRODOR(G_AppGlobal.GetPRIRODOR());
            LDlg.VisibleCH = true;
            LDlg.PutDateFS(1);
            LDlg.ShowDialog();
        }
        //DoClearError
        public override void DoClearError()
        {
            // Channels not enabled on the host are never added to FChlList, so their errors are
            // not cleared here.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].ClearDevErr();
            }
        }
        //UpdateConnectZT
        public override void UpdateConnectZT(bool AbConnected)
        {
            if (FFraMainPage != null)
                FFraMainPage.UpdateConnectZT(AbConnected);
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].UpdateConnectZT(AbConnected);
            }
            if (AbConnected)
            {
                // Menus are re-evaluated only on connect; in single-device mode they are disabled
                // because that channel already has its own tab.
                base.EndabledViewMenus = !IsOneDev();
            }
            // The frame is hidden while disconnected, and the refresh timer runs only while
            // connected.
            this.Visible = AbConnected;
            if (this.Visible) this.BringToFront();
            tmrRefrash.Enabled = AbConnected;
        }
        //GetVT1Text
        public override string GetVT1Text(int AOP)
        {
            return base.GetVT1TextFromLang(AOP);
        }
        //GetVT1Enabled
        public override bool GetVT1Enabled(int AOP)
        {
            return true;
        }
        //DoVT1
        public override void DoVT1(int OP)
        {
            // The view index is stored and written only when the main page accepts it, so an
            // unsupported OP leaves the saved index unchanged.
            if (FFraMainPage != null && FFraMainPage.PutViewPage(OP))
            {
                FViewVT1Index = OP;
                WriteVT1Index(OP);
            }
        }
        public override bool PutConnect(out string AHint)
        {
            AHint = "";
            bool lResult = false;
            String LHint;
            G_AppGlobal.AfxHostObj.Connect(out LHint);
            // The connection result is read from Connected rather than from Connect, and the
            // driver's hint is passed out as the failure text.
            if (!G_AppGlobal.AfxHostObj.Connected)
            {
                AHint = LHint;
                return lResult;
            }
            // Channels must be rebuilt before StartProcess so that incoming data finds pages by
            // device ID; if StartProcess fails, the generic failure text replaces the hint.
            UpdateChl();
            if (!G_AppGlobal.AfxHostObj.StartProcess())
            {
                AHint = CommonRs.FrameHostConnFailed;
                return lResult;
            }
            return true;
        }
        public override void PutDisconnect()
        {
            // Devices and recording are stopped before processing ends and the link closes.
            PutStopAll();
            G_AppGlobal.AfxHostObj.StopProcess();
            G_AppGlobal.AfxHostObj.Disconnect();
        }
        public override void PutStopAll()
        {
            // Devices are switched off only when the TXErrChlON setting is 1; recording stops on
            // every channel either way.
            if (AfxAppConfig.TXErrChlON == 1)
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    FChlList[i].PutDevOFF();
                }
            }
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].RecordDAT.Stop();
            }
        }
        //DoWMObject
        void DoWMObject(object AValue)
        {
            // Time slices and errors go to the channel whose DevID matches; an unknown ID drops
            // the object for channels, but every object, of any type, still reaches the main page
            // and each per-channel page.
            if (AValue is TRXTimeSlice)
            {
                TRXTimeSlice LObject = AValue as TRXTimeSlice;
                TChlPage xLChl = FChlList.FindItem(LObject.DevID);
                if (xLChl != null) xLChl.DoTestData(LObject);
            }
            else if (AValue is TWMErrorObj)
            {
                TWMErrorObj LObject = AValue as TWMErrorObj;
                TChlPage xLChl = FChlList.FindItem(LObject.DevID);
                if (xLChl != null) xLChl.DoError(LObject);
            }
            if (FFraMainPage != null)
                FFraMainPage.DoWMObject(AValue);
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].DoWMObject(AValue);
            }
        }

        void ClearChl()
        {
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                // Per-channel pages are detached and freed before the channels they display are
                // freed.
                FFraPageList[i].Parent = null;
                FFraPageList[i].Free();
                FFraPageList[i] = null;
            }
            FFraPageList.Clear();
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].Free();
            }
            FChlList.Clear();
            // Deletes from index 1 until only tbsMain remains, e.g. with four tabs it removes
            // three.
            while (1 < pgcMain.TabPages.Count)
            {
                pgcMain.TabPages.RemoveAt(1);
            }
        }
        public void UpdateChl()
        {
            ClearChl();
            for (int i = 0; i < G_AppGlobal.AfxHostObj.ChlList.Count; i++)
            {
                THostChl xChl = G_AppGlobal.AfxHostObj.ChlList[i];
                // Example: a host list of three channels with one disabled yields two TChlPage
                // entries.
                if (!xChl.Enabled) continue;
                TChlPage LSrcChl = new TChlPage();
                LSrcChl.FHostChl = xChl;
                FChlList.Add(LSrcChl);
            }
            FFraMainPage.ClearChl();
            for (int i = 0; i < FChlList.Count; i++)
            {
                FFraMainPage.AddChl(FChlList[i]);
            }
            // Single-device mode, which needs an N62100 and exactly one enabled channel, adds one
            // dedicated tab at index 1; with two or more channels only the main page shows them.
            if (IsOneDev())
            {
                foreach (TChlPage xChl in FChlList)
                {
                    XtraTabPage xTabPage = pgcMain.TabPages.Add();
                    xTabPage.Text = xChl.HostChl.PortName;
                    FrameHostPage xFView = new FrameHostPage();
                    xFView.Parent = xTabPage;
                    xFView.Dock = DockStyle.Fill;
                    xFView.InitShow();
                    FFraPageList.Add(xFView);
                    xFView.PutChl(xChl);
                    // Buffer saving is turned on only for channels that have a dedicated page.
                    xChl.EnabledSaveBuffer = true;
                }
            }
            // The main page is updated after all per-channel pages exist, then each dedicated page
            // updates itself.
            FFraMainPage.UpdateChl(false);
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].UpdateChl();
            }
            pgcMain.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            if (IsOneDev())
            {
                // Index 1 exists here because single-device mode has just added exactly one tab
                // after tbsMain.
                pgcMain.SelectedTabPageIndex = 1;
            }
            else
            {
                pgcMain.SelectedTabPage = tbsMain;
            }
        }
        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            (sender as Timer).Enabled = false;
            // Disabling the timer for the pass and re-enabling it in finally restarts the 1000 ms
            // interval after the work, and the timer keeps running even if a step throws.
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    FChlList[i].RecordDAT.DoTimer();
                    FChlList[i].TXErrObj.Listener();
                }
                for (int i = 0; i < FFraPageList.Count; i++)
                {
                    FFraPageList[i].DoRefrashData();
                }
                // The main page refreshes only while its tab is selected; dedicated pages refresh
                // on every tick.
                if (pgcMain.SelectedTabPage == tbsMain)
                {
                    if (FFraMainPage != null) FFraMainPage.DoRefrashData();
                }
            }
            finally
            {
                (sender as Timer).Enabled = true;
            }
        }

        bool IsOneDev()
        {
            // Depends on FChlList, so it is meaningful only after UpdateChl; with an empty list it
            // returns false.
            return G_AppGlobal.IsN62100 && FChlList.Count == 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 定义变量

        /// <summary>
        /// Holds one TChlPage for each enabled host channel, rebuilt on every UpdateChl.
        /// </summary>
        TChlPageList FChlList;
        /// <summary>
        /// Holds the dedicated pages, filled only in single-device mode.
        /// </summary>
        List<FrameHostPage> FFraPageList;
        FrameHostPageMain FFraMainPage = null;

        #endregion


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TFrameHost));
            tmrRefrash = new System.Windows.Forms.Timer(this.components);
            pgcMain = new DevExpress.XtraTab.XtraTabControl();
            tbsMain = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(pgcMain)).BeginInit();
            pgcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrRefrash
            // 
            tmrRefrash.Interval = 1000;
            tmrRefrash.Tick += new System.EventHandler(this.tmrRefrash_Tick);
            // 
            // pgcMain
            // 
            resources.ApplyResources(pgcMain, "pgcMain");
            pgcMain.Name = "pgcMain";
            pgcMain.SelectedTabPage = tbsMain;
            pgcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            tbsMain});
            // 
            // tbsMain
            // 
            resources.ApplyResources(tbsMain, "tbsMain");
            tbsMain.Name = "tbsMain";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(pgcMain);
            this.Name = "TFrameHost";
            ((System.ComponentModel.ISupportInitialize)(pgcMain)).EndInit();
            pgcMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer tmrRefrash;
        private DevExpress.XtraTab.XtraTabControl pgcMain;
        private DevExpress.XtraTab.XtraTabPage tbsMain;
    }

}
