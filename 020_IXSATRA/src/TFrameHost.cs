/*
 * Connecting opens the host object, then builds one TChlPage per enabled channel and hands the
 * pages to the main page, and only then starts polling. ReceiveData sends each incoming object
 * through DoWMObject, which matches it by type and DevID to a page. Two timers run only while
 * connected. The refresh timer runs each page's TXErrObj listener and then repaints the main page.
 * The data-file timer calls each page's RecordDAT.DoTimer on every 11th tick. Disconnecting stops
 * recording first, then stops the process, then drops the connection.
 */
using System;
using System.Windows.Forms;
using CPub;
using CPub.Config;
using CPub.DataHistory;
using CPub.Host;
using CPub.LangV2;
using CPubBattery.Host;
using FenveDor;
using IXSATRA.Config;
using IXSATRA.Host;
using IXSATRA.UIHost;

namespace IXSATRA
{
    /// <summary>
    /// Main host frame: builds one page per enabled channel, routes the poll threads' messages to
    /// them (FrameHostPageMain.DoWMObject does nothing), refreshes the page and drives the data
    /// files on timers.
    /// </summary>
    public class TFrameHost : TCustomFrameHostV2
    {
        private FrameHostPageMain FFraMainPage;
        /// <summary>
        /// Owns the pages: ClearChl frees each one before emptying the list, and UpdateChl refills
        /// it.
        /// </summary>
        private TChlPageList FChlList;

        /// <summary>
        /// tmrDataFile keeps the default interval of 100 ms, so a save runs on the 11th tick.
        /// </summary>
        private int FDataFileTickCount = 0;

        private System.ComponentModel.IContainer components;
        private Timer tmrRefrash;
        private Timer tmrDataFile;

        public TFrameHost()
        {
            InitializeComponent();
            // Global objects are loaded before anything here touches AfxHostObj; Free releases
            // them last.
            G_AppGlobal.LoadObj();
            this.EnabledConfigSoftware = true;
            this.EnabledConfigAdv = true;
            this.EnabledHistory = true;
            this.EnabledConfigChl = true;
            this.EnabledClearError = true;
            this.EndabledViewMenus = true;

            FChlList = new TChlPageList();
            FFraMainPage = new FrameHostPageMain();
            FFraMainPage.Parent = this;
            FFraMainPage.Dock = DockStyle.Fill;
        }

        public override void Free()
        {
            // Pages are freed first, while the global host objects they refer to still exist.
            ClearChl();
            if (FFraMainPage != null)
            {
                FFraMainPage.Free();
            }
            FFraMainPage = null;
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
            if (G_AppGlobal.IsBRIVALIOCode)
            {
                var vFrm = new CPubBattery.Config.FormConfigSoftwareV2();
                vFrm.ShowDialog();
                if (vFrm.IsUpdate)
                {
                    // Every channel of the host gets the new settings, including disabled ones
                    // that have no page.
                    foreach (var vChl in G_AppGlobal.AfxHostObj.ChlList)
                    {
                        vChl.PutCheckPDConfig();
                    }
                }
            }
            else
            {
                var vFrm = new FormConfigSoftware();
                vFrm.ShowDialog();
            }
        }

        public override void ShowdlgConfigChl()
        {
            var vFrm = new FormPubConfigChl();
            // Channel settings can be edited only while disconnected. Names are refreshed only if
            // the dialog reports a change.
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
            vFrm.Free();
        }

        public override void ShowdlgConfigAdv()
        {
            var vFrm = new FormConfigAdv();
            // The device reset (register 191) is offered only while connected, to the pages.
            vFrm.HostConnected = IsConnected;
            vFrm.PutChl(FChlList);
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

        /// <summary>
        /// 清除错误: a channel stops polling after a failed capture until this clears it.
        /// </summary>
        public override void DoClearError()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].ClearTXErr();
            }
        }

        public override void UpdateConnectZT(bool AbConnected)
        {
            if (FFraMainPage != null)
            {
                FFraMainPage.UpdateConnectZT(AbConnected);
            }
            // The frame is hidden while disconnected and brought to the front on connect.
            this.Visible = AbConnected;
            if (this.Visible)
            {
                this.BringToFront();
            }
            if (AbConnected)
            {
                // Restarting the count on connect makes the first save come a full 11 ticks after
                // connecting.
                FDataFileTickCount = 0;
            }
            tmrRefrash.Enabled = AbConnected;
            tmrDataFile.Enabled = AbConnected;
        }

        public override string GetVT1Text(int AOP)
        {
            return base.GetVT1TextFromLang(AOP);
        }

        public override bool GetVT1Enabled(int AOP)
        {
            // Only views 0 and 1 are offered.
            return AOP == 0 || AOP == 1;
        }

        public override void DoVT1(int OP)
        {
            // The index is remembered and written only when the main page accepts the view.
            if (FFraMainPage != null && FFraMainPage.PutViewPage(OP))
            {
                this.FViewVT1Index = OP;
                WriteVT1Index(OP);
            }
        }

        /// <summary>
        /// The card view's third value: 0 power, 1 capacity.
        /// </summary>
        public override string GetVT2Text(int AOP)
        {
            switch (AOP)
            {
                case 0:
                    return LangMRs.FraHost_actDT_W;
                case 1:
                    return LangMRs.FraHost_actDT_Ah;
                default:
                    return "";
            }
        }

        public override bool GetVT2Enabled(int AOP)
        {
            return AOP == 0 || AOP == 1;
        }

        public override void DoVT2(int OP)
        {
            if (FFraMainPage != null && FFraMainPage.PutViewVT2(OP))
            {
                WriteVT2Index(OP);
            }
        }

        public override bool PutConnect(out string AHint)
        {
            AHint = "";
            string vErrMsg;
            // Success is judged by Connected rather than by the call itself, and the host's
            // message becomes the hint.
            G_AppGlobal.AfxHostObj.Connect(out vErrMsg);
            if (!G_AppGlobal.AfxHostObj.Connected)
            {
                AHint = vErrMsg;
                return false;
            }
            // Pages are built before polling starts, so every message finds its page.
            UpdateChl();
            // A failed start reports the generic connect-failed text, not a message from the host.
            if (!G_AppGlobal.AfxHostObj.StartProcess())
            {
                AHint = CommonRs.FrameHostConnFailed;
                return false;
            }
            return true;
        }

        public override void PutDisconnect()
        {
            PutStopAll();
            G_AppGlobal.AfxHostObj.StopProcess();
            G_AppGlobal.AfxHostObj.Disconnect();
        }

        public override void PutStopAll()
        {
            // Running tests are stopped only when TXErrChlON is 1. Recording, below, is stopped
            // for every page regardless.
            if (CPubBattery.Config.AfxAppConfig.TXErrChlON == 1)
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    FChlList[i].StopTest(false);
                }
            }
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].RecordDAT.Stop();
            }
        }

        private void DoWMObject(object AValue)
        {
            // Objects of any other type are ignored. A DevID with no page, for example a disabled
            // channel, is dropped by the ?. call.
            if (AValue is TRXTimeSlice)
            {
                TRXTimeSlice vObj = (TRXTimeSlice)AValue;
                FChlList.FindItem(vObj.DevID)?.DoCapData(vObj);
            }
            else if (AValue is TPubWMErrorObj)
            {
                TPubWMErrorObj vObj = (TPubWMErrorObj)AValue;
                FChlList.FindItem(vObj.DevID)?.DoError(vObj);
            }
            else if (AValue is TSliceZHRet)
            {
                TSliceZHRet vObj = (TSliceZHRet)AValue;
                FChlList.FindItem(vObj.DevID)?.DoZHRet(vObj);
            }
        }

        private void ClearChl()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].Free();
            }
            // Clear comes after Free, so no page is left unreleased.
            FChlList.Clear();
        }

        /// <summary>
        /// One page per enabled channel, in the host's order.
        /// </summary>
        public void UpdateChl()
        {
            // Old pages are freed first, so calling this again never leaves duplicates.
            ClearChl();
            foreach (THostChl vChl in G_AppGlobal.AfxHostObj.ChlList)
            {
                if (vChl.Enabled)
                {
                    // Disabled channels get no page, so their messages find no match in
                    // DoWMObject.
                    FChlList.Add(new TChlPage() { FHostChl = vChl });
                }
            }
            // The main page is emptied, refilled in list order, and then told to lay out once
            // every page has been added.
            FFraMainPage.ClearChl();
            for (int i = 0; i < FChlList.Count; i++)
            {
                FFraMainPage.AddChl(FChlList[i]);
            }
            FFraMainPage.UpdateChl();
        }

        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            // Disabling during the pass keeps a slow pass from overlapping the next tick. The
            // finally re-enables the timer even if a listener throws, and the next interval counts
            // from that point.
            tmrRefrash.Enabled = false;
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    FChlList[i].TXErrObj.Listener();
                }
                FFraMainPage?.DoRefrashData();
            }
            finally
            {
                tmrRefrash.Enabled = true;
            }
        }

        private void tmrDataFile_Tick(object sender, EventArgs e)
        {
            tmrDataFile.Enabled = false;
            try
            {
                // Ticks 1 to 10 do nothing. On tick 11 the count exceeds 10, every page saves, and
                // the count returns to 0.
                FDataFileTickCount++;
                if (FDataFileTickCount > 10)
                {
                    for (int i = 0; i < FChlList.Count; i++)
                    {
                        // Each page's recorder decides for itself what a save involves.
                        FChlList[i].RecordDAT.DoTimer();
                    }
                    FDataFileTickCount = 0;
                }
            }
            finally
            {
                tmrDataFile.Enabled = true;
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
            this.tmrRefrash = new Timer(this.components);
            this.tmrDataFile = new Timer(this.components);
            this.SuspendLayout();
            this.tmrRefrash.Interval = 1000;
            this.tmrRefrash.Tick += new EventHandler(this.tmrRefrash_Tick);
            this.tmrDataFile.Tick += new EventHandler(this.tmrDataFile_Tick);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "TFrameHost";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
