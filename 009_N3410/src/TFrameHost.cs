/*
 * Drives a live device session by connecting the global host object, building one FrameHostPage
 * per host port and feeding those pages. Incoming data goes to every page through DoXMObject, and
 * while connected a timer asks each page to listen, refresh its data and redraw its plot.
 * PutConnect opens the ports and builds the pages before starting the worker, and PutDisconnect
 * stops the pages, then the worker, then the ports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;
using FenveDor;
using N3410.Config;
using N3410.UIHost;

namespace N3410
{
    /// <summary>
    /// Live-device frame with one tab and one FrameHostPage per host port; FFraPageList and the tab
    /// pages share one index.
    /// </summary>
    public class TFrameHost : CPub.TCustomFrameHostV2
    {
        /// <summary>
        /// Filled only by UpdateChl and emptied only by ClearPage, so its order matches the host
        /// port order it was built from.
        /// </summary>
        List<FrameHostPage> FFraPageList;

        IContainer components;
        private Timer tmrRefrash;
        private XtraTabControl pgcMain;

        public TFrameHost()
        {
            InitializeComponent();

            // Paired with FreeObj in Free.
            G_AppGlobal.LoadObj();
            base.Visible = false;
            base.EnabledConfigAdv = true;

            FFraPageList = new List<FrameHostPage>();
        }

        public override void Free()
        {
            // Pages are freed first, while the global objects loaded in the constructor still
            // exist.
            ClearPage();
            G_AppGlobal.FreeObj();
        }

        public override bool IsConnected
        {
            get { return G_AppGlobal.AfxHostObj.Connected; }
        }

        public override void ReceiveData(TMyWMDataTransfer value)
        {
            // The same data object goes to every page in turn, and no page is skipped here.
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].DoXMObject(value.Data);
            }
        }

        public override void ShowDlgConfigDevices()
        {
            TDevicesConfig dlg = new TDevicesConfig();
            dlg.ShowDlg(false);
            dlg.Free();
        }

        public override void ShowdlgConfigAdv()
        {
            FormConfigAdv frm = new FormConfigAdv();
            frm.ShowDialog();
        }

        public override void UpdateConnectZT(bool AbConnected)
        {
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].PutConnect(AbConnected);
            }
            // Visibility and the refresh timer both follow the connection state, so pages are
            // polled only while connected.
            base.Visible = AbConnected;
            if (base.Visible) this.BringToFront();
            this.tmrRefrash.Enabled = AbConnected;
        }

        public override bool PutConnect(out string AHint)
        {
            AHint = "";
            string s1;
            // Success is judged by Connected afterwards, not by anything Connect returns; on
            // failure its message s1 becomes the hint.
            G_AppGlobal.AfxHostObj.Connect(out s1);
            if (!G_AppGlobal.AfxHostObj.Connected)
            {
                AHint = s1;
                return false;
            }
            // Pages are built before the worker starts, so every page exists before data arrives.
            UpdateChl();
            if (!G_AppGlobal.AfxHostObj.StartProcess())
            {
                AHint = CPub.LangV2.CommonRs.FrameHostConnFailed;
                return false;
            }
            return true;
        }

        public override void PutDisconnect()
        {
            // Channels and recording stop before the worker stops and the ports close.
            PutStopAll();
            G_AppGlobal.AfxHostObj.StopProcess();
            G_AppGlobal.AfxHostObj.Disconnect();
        }

        public override void PutStopAll()
        {
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].PutStopAll();
            }
        }

        void ClearPage()
        {
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                // Each page is detached from its tab before Free, and the tab pages are cleared
                // after the loop, so the list and the tabs reach zero together.
                FFraPageList[i].Parent = null;
                FFraPageList[i].Free();
            }
            FFraPageList.Clear();
            pgcMain.TabPages.Clear();
        }

        //--更新设备通道........
        void UpdateChl()
        {
            // Starting from empty means a reconnect rebuilds the pages instead of adding a second
            // set.
            ClearPage();
            for (int i = 0; i < G_AppGlobal.AfxHostObj.HostPorts.Count; i++)
            {
                var xPort = G_AppGlobal.AfxHostObj.HostPorts[i];
                XtraTabPage xTabPage = pgcMain.TabPages.Add();

                FrameHostPage xFrame = new FrameHostPage();
                // The tab page and the frame are added in the same pass, which keeps the shared
                // index; two ports give FrameHostPage_0 and FrameHostPage_1 and a visible tab
                // header.
                xFrame.Name = string.Format("FrameHostPage_{0}", i);
                FFraPageList.Add(xFrame);
                xFrame.Parent = xTabPage;
                xFrame.Dock = DockStyle.Fill;
                xFrame.BindHostPort(xPort);
                xFrame.Title = xPort.DevID.GetCaption();
                xTabPage.Text = xFrame.Title;
                xFrame.UpdateChl();
            }
            // The tab header appears only with two or more ports.
            pgcMain.ShowTabHeader = FFraPageList.Count > 1 ? DefaultBoolean.True : DefaultBoolean.False;
            // With no ports there is no tab to select, so the index is left alone.
            if (FFraPageList.Count > 0)
            {
                pgcMain.SelectedTabPageIndex = 0;
            }
        }

        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            // Stopped during a tick so a slow refresh cannot overlap the next one.
            tmrRefrash.Enabled = false;
            try
            {
                // For each page the order is Listener, then data refresh, then plot refresh; the
                // finally restarts the timer even if a page throws.
                for (int i = 0; i < FFraPageList.Count; i++)
                {
                    FFraPageList[i].Listener();
                    FFraPageList[i].DoRefrashData();
                    FFraPageList[i].DoRefrashPlot();
                }
            }
            finally
            {
                tmrRefrash.Enabled = true;
            }
        }

        #region ......Designer代码......
        protected override void Dispose(bool disposing)
        {
            // The timer was created in components, so disposing components also stops the timer.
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
            this.SuspendLayout();
            // 
            // tmrRefrash: 0.5 s, the tick the recorder and the error countdown count in
            // 
            this.tmrRefrash.Interval = 500;
            this.tmrRefrash.Tick += new System.EventHandler(this.tmrRefrash_Tick);
            // 
            // pgcMain
            // 
            this.pgcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgcMain.Name = "pgcMain";
            // 
            // TFrameHost
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pgcMain);
            this.Name = "TFrameHost";
            this.Size = new System.Drawing.Size(1024, 600);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
