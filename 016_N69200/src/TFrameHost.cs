/*
 * Hosts the test window for the device channels. It connects through G_AppGlobal.AfxHostObj,
 * builds one TChlPage per enabled host channel, and shows those pages on an overview frame and on
 * per-channel detail frames. Objects arriving through ReceiveData are routed to the matching
 * channel by DevID and then handed to every frame. A one-second timer drives recording, error
 * listening and display refresh while connected. Channel pages are rebuilt by UpdateChl, which
 * PutConnect calls after a successful connect. PutDisconnect stops tests and recording before
 * closing the process and the connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using N69200.UIHost;
using N69200.Host;
using N69200.Config;
using CPub;
using CPub.LangV2;
using CPub.DataHistory;

namespace N69200
{
    /// <summary>
    /// Host window of DevLX 69200 and 69100. tbsMain holds the overview page for all enabled
    /// channels, and a detail tab is added only when exactly one channel is enabled.
    /// </summary>
    public class TFrameHost : TCustomFrameHostV2
    {
        /// <summary>
        /// Overview frame placed on tbsMain. It is created by the first UpdateChl, reused on later
        /// rebuilds, and freed only in Free.
        /// </summary>
        private FrameHostPageMain FFraMainPage;

        /// <summary>
        /// One TChlPage per enabled host channel, in host order. UpdateChl clears and refills it,
        /// and DoWMObject uses it to route objects by DevID.
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// Detail frames, one for each extra tab page. They are built only when a single channel is
        /// enabled, so this list holds zero or one entry.
        /// </summary>
        private List<FrameHostPage> FFraPageList;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl pgcMain;
        private DevExpress.XtraTab.XtraTabPage tbsMain;
        /// <summary>
        /// Refresh timer, switched on and off with the connection state in UpdateConnectZT.
        /// </summary>
        private System.Windows.Forms.Timer tmrRefrash;

        public TFrameHost() : base()
        {
            InitializeComponent();

            //产品信息
            G_AppGlobal.LoadObj();

            // LoadObj above is paired with FreeObj in Free. These five flags switch on the
            // base-class features for software, advanced and channel settings, history, and error
            // clearing.
            EnabledConfigSoftware = true;
            EnabledConfigAdv = true;
            EnabledHistory = true;
            EnabledConfigChl = true;
            EnabledClearError = true;

            FChlList = new TChlPageList();
            FFraPageList = new List<FrameHostPage>();
        }

        public override void Free()
        {
            // Detail frames and channel pages are freed first, then the overview frame, and the
            // global objects last.
            ClearChl();

            if (FFraMainPage != null)
                FFraMainPage.Free();

            G_AppGlobal.FreeObj();
        }

        public override bool IsConnected
        {
            get
            {
                return G_AppGlobal.AfxHostObj.Connected;
            }
        }

        public override void ReceiveData(FenveDor.TMyWMDataTransfer value)
        {
            DoWMObject(value.Data);
        }

        public override void ShowdlgConfigSoftware()
        {
            FormConfigSoftware frm = new FormConfigSoftware();
            frm.ShowDialog();
        }

        public override void ShowdlgConfigChl()
        {
            CPub.Config.FormPubConfigChl frm = new CPub.Config.FormPubConfigChl();
            // Channel settings can be edited only while disconnected. When the dialog reports a
            // change, the host refreshes its channel names.
            frm.EnabledEdit = !G_AppGlobal.AfxHostObj.Connected;
            frm.VisibleProgVer = true;
            frm.ShowDialog();
            if (frm.IsUpdate)
            {
                G_AppGlobal.AfxHostObj.UpdateChlName();
            }
        }

        public override void ShowDlgConfigDevices()
        {
            TDevicesConfig dlg = new TDevicesConfig();
            // The dialog object is freed right after the modal call returns.
            dlg.ShowDlg(false);
            dlg.Free();
        }

        public override void ShowdlgConfigAdv()
        {
            CPub.Config.FormPubConfigAdv frm = new CPub.Config.FormPubConfigAdv();
            frm.ShowDialog();
        }

        public override void ShowdlgHistory()
        {
            FormPubHistory frm = new FormPubHistory();
            frm.DataSaveDay = AfxAppConfig.DataSaveDay;
            frm.PutPRIRODOR(G_AppGlobal.GetPRIRODOR());
            frm.VisibleCH = true;
            frm.PutDateFS(1);
            frm.ShowDialog();
        }

        public override void DoClearError()
        {
            // Clears device errors on every channel page. The frames are not touched here.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].ClearDevErr();
            }
        }

        public override void UpdateConnectZT(bool AbConnected)
        {
            if (FFraMainPage != null)
                FFraMainPage.UpdateConnectZT(AbConnected);

            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].UpdateConnectZT(AbConnected);
            }

            // Window visibility and the refresh timer both follow the connection state. On
            // disconnect the window is hidden and the timer stopped; on connect it is shown,
            // raised and ticking.
            this.Visible = AbConnected;

            if (this.Visible)
            {
                this.BringToFront();
            }

            tmrRefrash.Enabled = AbConnected;
        }

        public override bool PutConnect(out string AHint)
        {
            // Returns false with AHint set in two cases. If the connect call leaves Connected
            // false, its own message is passed on; if StartProcess fails, the shared CommonRs text
            // is used.
            AHint = "";
            bool ret = false;

            string aaa;
            G_AppGlobal.AfxHostObj.Connect(out aaa);
            if (!G_AppGlobal.AfxHostObj.Connected)
            {
                AHint = aaa;
                return ret;
            }

            // Pages are rebuilt from the host's channel list after connecting, so channel pages
            // exist before the process is started.
            UpdateChl();

            if (!G_AppGlobal.AfxHostObj.StartProcess())
            {
                AHint = CommonRs.FrameHostConnFailed;
                return ret;
            }

            return true;
        }

        public override void PutDisconnect()
        {
            // Tests and recording are stopped before the process is stopped and the connection
            // closed.
            PutStopAll();

            G_AppGlobal.AfxHostObj.StopProcess();
            G_AppGlobal.AfxHostObj.Disconnect();
        }

        public override void PutStopAll()
        {
            // Reports are saved on stop only when TXErrChlON is 1. Every channel's test is stopped
            // before any recorder is stopped.
            bool aBlSaveReport = (AfxAppConfig.TXErrChlON == 1);

            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StopTest(aBlSaveReport);
            }

            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].RecordDAT.Stop();
            }
        }

        private void DoWMObject(object AValue)
        {
            // TRXTimeSlice and TWMErrorObj objects go to the channel page whose DevID matches; an
            // unknown DevID skips that step. Every object, of any type, is then passed to the
            // overview frame and to each detail frame.
            if (AValue is TRXTimeSlice)
            {
                TRXTimeSlice xTimeSlice = AValue as TRXTimeSlice;

                TChlPage xChlPage = FChlList.FindItem(xTimeSlice.DevID);
                if (xChlPage != null)
                {
                    xChlPage.DoTestCapData(xTimeSlice);
                }
            }
            else if (AValue is TWMErrorObj)
            {
                TWMErrorObj xErr = AValue as TWMErrorObj;

                TChlPage xChlPage = FChlList.FindItem(xErr.DevID);
                if (xChlPage != null)
                {
                    xChlPage.DoError(xErr);
                }
            }

            if (FFraMainPage != null)
                FFraMainPage.DoWMObject(AValue);

            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].DoWMObject(AValue);
            }
        }

        private void ClearChl()
        {
            for (int i = 0; i < FFraPageList.Count; i++ )
            {
                // Each frame is detached from its tab page before it is freed.
                FFraPageList[i].Parent = null;
                FFraPageList[i].Free();
                FFraPageList[i] = null;
            }
            FFraPageList.Clear();

            for (int i = 0; i < pgcMain.TabPages.Count; i++)
            {
                if (pgcMain.TabPages[i] != tbsMain)
                {
                    pgcMain.TabPages.Remove(pgcMain.TabPages[i]);
                }
            }

            for(int i=0;i<FChlList.Count;i++)
            {
                FChlList[i].Free();
            }
            FChlList.Clear();

            // Removes every page after index 0 until one remains. This relies on tbsMain being the
            // first page, as InitializeComponent adds it.
            int idx = 1;
            while (idx < pgcMain.TabPages.Count)
            {
                pgcMain.TabPages.RemoveAt(idx);
            }
        }

        public void UpdateChl()
        {
            this.ClearChl();

            // Example: with four host channels of which only the third is enabled, FChlList holds
            // one page and a detail tab is built below.
            for(int i=0;i<G_AppGlobal.AfxHostObj.ChlList.Count;i++)
            {
                THostChl xChl = G_AppGlobal.AfxHostObj.ChlList[i];

                if (xChl.Enabled)
                {
                    TChlPage xChlPage = new TChlPage();
                    xChlPage.FHostChl = xChl;
                    FChlList.Add(xChlPage);
                }
            }

            // The overview frame survives rebuilds; only its channel list is cleared and refilled.
            if (FFraMainPage == null)
            {
                FFraMainPage = new FrameHostPageMain();
                FFraMainPage.Parent = tbsMain;
                FFraMainPage.Dock = DockStyle.Fill;
                FFraMainPage.InitShow();
            }
            FFraMainPage.ClearChl();
            for (int i = 0; i < FChlList.Count; i++)
            {
                FFraMainPage.AddChl(FChlList[i]);
            }

            //单通道，详情页
            if (IsOneDev())
            {
                foreach (TChlPage item in FChlList)
                {
                    DevExpress.XtraTab.XtraTabPage xTabPage = pgcMain.TabPages.Add();
                    xTabPage.Text = item.HostChl.PortName;

                    FrameHostPage xFra = new FrameHostPage();
                    xFra.Parent = xTabPage;
                    xFra.Dock = DockStyle.Fill;
                    xFra.InitShow();
                    FFraPageList.Add(xFra);

                    xFra.PutChl(item);
                }
            }

            FFraMainPage.UpdateChl();
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].UpdateChl();
            }

            // Tab headers are hidden, so the page shown is chosen only by the selection below.
            // More than one channel selects the overview; otherwise index 1, the single channel's
            // detail tab, is selected.
            pgcMain.ShowTabHeader = DefaultBoolean.False;

            if (FChlList.Count > 1)
            {
                pgcMain.SelectedTabPage = tbsMain;
            }
            else
            {
                pgcMain.SelectedTabPageIndex = 1;
            }
        }

        private bool IsOneDev()
        {
            return (FChlList.Count == 1);
        }

        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Timer).Enabled = false;

            // The timer is stopped for the pass and restarted in finally, so an exception in any
            // refresh still leaves it running. The next tick counts a full interval from the end
            // of the pass.
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    // Recording and error listening run for every channel on each tick, whatever
                    // page is shown.
                    FChlList[i].RecordDAT.DoTimer();
                    FChlList[i].TXErrObj.Listener();
                }

                // The overview is refreshed only while its page is selected, but detail frames are
                // refreshed on every tick.
                if (pgcMain.SelectedTabPage == tbsMain && FFraMainPage != null)
                    FFraMainPage.DoRefrashData();

                for (int i = 0; i < FFraPageList.Count; i++)
                {
                    FFraPageList[i].DoRefrashData();
                }
            }
            finally
            {
                (sender as System.Windows.Forms.Timer).Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here. Frames, channel pages and global objects
            // are released by Free.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pgcMain = new DevExpress.XtraTab.XtraTabControl();
            tbsMain = new DevExpress.XtraTab.XtraTabPage();
            tmrRefrash = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)pgcMain).BeginInit();
            pgcMain.SuspendLayout();
            SuspendLayout();
            // 
            // pgcMain
            // 
            pgcMain.Dock = DockStyle.Fill;
            pgcMain.Name = "pgcMain";
            pgcMain.SelectedTabPage = tbsMain;
            pgcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tbsMain });
            // 
            // tbsMain
            // 
            tbsMain.Name = "tbsMain";
            tbsMain.Text = "Main";
            // 
            // tmrRefrash
            // 
            tmrRefrash.Interval = 1000;
            tmrRefrash.Tick += new System.EventHandler(tmrRefrash_Tick);
            // 
            // $this
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(pgcMain);
            Name = "TFrameHost";
            Size = new System.Drawing.Size(1024, 700);
            ((System.ComponentModel.ISupportInitialize)pgcMain).EndInit();
            pgcMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
