/*
 * Drives the device connection through the shared G_AppGlobal.AfxHostObj and shows one
 * FrameHostPage per host port, each on its own tab. PutConnect connects, rebuilds the pages
 * through UpdateChl, then starts the worker process. UpdateConnectZT shows or hides the frame and
 * starts or stops the one-second refresh timer. FDevList, FFraPageList and the tab pages stay
 * aligned by index, which SelectedPage depends on. Incoming window-message data and the stop,
 * clear-error and view-change commands are passed to every page or device in turn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FenveDor;
using N1200.Host;
using DevExpress.XtraTab;
using DevExpress.Utils;
using N1200.UIHost;
using N1200.Config;
using N1200.DataHistory;

namespace N1200
{
    public class TFrameHost : CPub.TCustomFrameHostV2
    {
        /// <summary>
        /// Holds one TModPage per host port, in port order, at the same index as its page in
        /// FFraPageList.
        /// </summary>
        List<TModPage> FDevList;
        /// <summary>
        /// The page at index i sits on tab i, and SelectedPage indexes this list with the selected
        /// tab index.
        /// </summary>
        List<FrameHostPage> FFraPageList;

        IContainer components;
        private System.Windows.Forms.Timer tmrRefrash;
        private DevExpress.XtraTab.XtraTabControl pgcMain;
        private XtraTabPage tbsMain;

        public TFrameHost()
        {
            InitializeComponent();

            // The global objects are loaded here and released in Free, so these two calls must
            // stay paired.
            G_AppGlobal.LoadObj();
            base.Visible = false;
            base.EnabledConfigSoftware = true;
            base.EnabledHistory = true;
            base.EnabledConfigChl = true;
            base.EnabledClearError = true;
            base.EnabledConfigAdv = true;

            FDevList = new List<TModPage>();
            FFraPageList = new List<FrameHostPage>();
        }

        public override void Free()
        {
            ClearChl();

            G_AppGlobal.FreeObj();
        }

        public override bool IsConnected
        {
            // Reads the connection state live from the shared host object rather than caching it.
            get { return G_AppGlobal.AfxHostObj.Connected; }
        }

        public override void ReceiveData(TMyWMDataTransfer value)
        {
            DoWMObject(value.Data);
        }

        public override void ShowdlgConfigChl()
        {
            FormConfigChl dlg = new FormConfigChl();
            dlg.ShowDialog();
            // The channel names are refreshed only when the dialog reports a change.
            if(dlg.IsUpdate)
            {
                G_AppGlobal.AfxHostObj.UpdateChlName();
            }
        }

        public override void ShowDlgConfigDevices()
        {
            TDevicesConfig dlg = new TDevicesConfig();
            // The dialog is shown with false and then freed explicitly once it returns.
            dlg.ShowDlg(false);
            dlg.Free();
        }

        public override void ShowdlgConfigAdv()
        {
            FormConfigAdv frm = new FormConfigAdv();
            frm.ShowDialog();
            bool bRefrshView = frm.IsUpdate;
        }

        public override void ShowdlgHistory()
        {
            FormHistory dlg = new FormHistory();
            dlg.ShowDialog();
        }

        public override void ShowdlgConfigSoftware()
        {
            FormConfigSoftware dlg = new FormConfigSoftware();
            dlg.ShowDialog();
        }

        public override void UpdateConnectZT(bool AbConnected)
        {
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].UpdateConnectZT(AbConnected);
            }
            // The frame is visible and the refresh timer runs only while the host is connected.
            base.Visible = AbConnected;
            if (base.Visible) this.BringToFront();

            this.tmrRefrash.Enabled = AbConnected;
        }
        public override bool PutConnect(out string AHint)
        {
            AHint = "";
            bool Result = false;

            string FErrorMess;
            G_AppGlobal.AfxHostObj.Connect(out FErrorMess);
            // If the connection fails, the hint carries the error text from Connect and the pages
            // are not rebuilt.
            if (!G_AppGlobal.AfxHostObj.Connected){ AHint = FErrorMess; return Result;}

            // Pages are rebuilt on every connect. If StartProcess then fails, the new pages stay
            // in place and false is returned with a common failure hint.
            UpdateChl();

            //启动工作线程
            if (!G_AppGlobal.AfxHostObj.StartProcess())
            {
                AHint = CPub.LangV2.CommonRs.FrameHostConnFailed; return Result;
            }

            return true;
        }

        public override void PutDisconnect()
        {
            // The worker process is stopped before the connection closes, the reverse of the order
            // used in PutConnect.
            G_AppGlobal.AfxHostObj.StopProcess();
            G_AppGlobal.AfxHostObj.Disconnect();
        }

        public override void PutStopAll()
        {
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].RecordDAT.Stop();
            }
        }

        public override void DoClearError()
        {
            for (int i = 0; i < FDevList.Count; i++)
            {
                FDevList[i].Host.ClearDevError();
            }
        }

        void DoWMObject(object AValue)
        {
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].DoWMObject(AValue);
            }
        }
        
        void ClearChl()
        {
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                // Each page is detached from its tab before Free, and then the tabs themselves are
                // cleared.
                FFraPageList[i].Parent = null;
                FFraPageList[i].Free();
            }
            FFraPageList.Clear();

            FDevList.Clear();

            // This also removes the designer's tbsMain page on the first rebuild, so only the
            // generated tabs remain.
            pgcMain.TabPages.Clear();
        }

        //--更新设备通道........
        void UpdateChl()
        {
            // For example, three host ports give three TModPages and three tabs holding
            // FrameHostPage_0 to FrameHostPage_2, with headers shown. A single port gives one tab
            // with its header hidden.
            ClearChl();

            //建立设备列表
            for (int i = 0; i < G_AppGlobal.AfxHostObj.HostPorts.Count; i++)
            {
                TModPage xTheDev;
                xTheDev = new TModPage();
                FDevList.Add(xTheDev);
                xTheDev.PutHost(G_AppGlobal.AfxHostObj.HostPorts[i]);
            }

            //创建PageControl
            for (int i = 0; i < FDevList.Count; i++)
            {
                TModPage xDev = FDevList[i];

                XtraTabPage xTabPage = pgcMain.TabPages.Add();
                xTabPage.Text = xDev.DevID.GetCaption();

                FrameHostPage xFrame = new FrameHostPage();
                xFrame.Name = string.Format("FrameHostPage_{0}", i);
                FFraPageList.Add(xFrame);

                xFrame.Parent = xTabPage;
                xFrame.Dock = System.Windows.Forms.DockStyle.Fill;
                // Every page shares one handler, so a view change on any page is applied to all of
                // them.
                xFrame.OnChangedView = new System.EventHandler(EvtOnView_Click); 
                xFrame.PutMod(xDev);
            }

            if (FFraPageList.Count > 1)
            {
                pgcMain.ShowTabHeader = DefaultBoolean.True;
            }
            else
            {
                pgcMain.ShowTabHeader = DefaultBoolean.False;
            }

            //更新通道信息
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                // Channel info is updated in a second pass, after every page has been built,
                // parented and given its device.
                FFraPageList[i].UpdateChl();          
            }

            if (FFraPageList.Count > 0)
            {
                // The first tab is selected so that SelectedPage has a page to return right after
                // a connect.
                pgcMain.SelectedTabPageIndex = 0;
            }
        }

        FrameHostPage SelectedPage
        {
            get
            {
                // Returns null when no tab is selected. Otherwise the tab index is used directly
                // as the list index.
                if (pgcMain.SelectedTabPageIndex < 0) return null;
                return FFraPageList[pgcMain.SelectedTabPageIndex];
            }
        }

        //Mod通讯监视
        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            (sender as Timer).Enabled = false;
            // The timer is paused while pages work and restarted in finally, so an exception from
            // a page does not stop the refresh cycle.
            try
            {
                //使用当前显示页面数据刷新
                for (int i = 0; i < FFraPageList.Count; i++)
                {
                    // Every page listens on each tick, but only the selected page redraws below.
                    FFraPageList[i].DoListener();
                }

                FrameHostPage xPage = SelectedPage;

                if (xPage != null) xPage.DoRefrash();
            }
            finally
            {
                (sender as Timer).Enabled = true;
            }
        }

        #region ......事件处理......
        void EvtOnView_Click(object sender, EventArgs e)
        {
            // The sender's Tag is read as the target view index, and a null Tag converts to 0.
            // Every page then switches to that same view, so all tabs stay in step.
            int aPageIndex = Convert.ToInt32((sender as Control).Tag);
            for (int i = 0; i < FFraPageList.Count; i++)
            {
                FFraPageList[i].PutViewPage(aPageIndex);
            }
        }
        #endregion

        #region ......Designer代码......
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TFrameHost));
            this.tmrRefrash = new System.Windows.Forms.Timer(this.components);
            this.pgcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tbsMain = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.pgcMain)).BeginInit();
            this.pgcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrRefrash
            // 
            this.tmrRefrash.Interval = 1000;
            this.tmrRefrash.Tick += new System.EventHandler(this.tmrRefrash_Tick);
            // 
            // pgcMain
            // 
            resources.ApplyResources(this.pgcMain, "pgcMain");
            this.pgcMain.Name = "pgcMain";
            this.pgcMain.SelectedTabPage = this.tbsMain;
            this.pgcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbsMain});
            // 
            // tbsMain
            // 
            this.tbsMain.Name = "tbsMain";
            resources.ApplyResources(this.tbsMain, "tbsMain");
            // 
            // TFrameHost
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pgcMain);
            this.Name = "TFrameHost";
            ((System.ComponentModel.ISupportInitialize)(this.pgcMain)).EndInit();
            this.pgcMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }


}
