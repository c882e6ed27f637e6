/*
 * PutConnect connects the host object first and gives up with its message if that fails. It then
 * builds the pages and only afterwards starts the polling threads. PutDisconnect works in the
 * reverse order: it stops every channel, stops the threads, then disconnects. Incoming messages
 * are matched to pages by DevID, and a message whose DevID has no page is dropped. Free releases
 * the pages and the main page before the global objects.
 */
using System;
using System.Windows.Forms;
using N6148.Config;
using N6148.Host;
using N6148.UIHost;

namespace N6148
{
    /// <summary>
    /// The module's host frame, created by the main program for DevLX 6148: one FrameHostPageMain
    /// over a channel page per enabled channel of the host object; polled slices and errors from
    /// the port threads are routed to the pages, and a 1 s tick runs the error countdown and
    /// refreshes the list.
    /// </summary>
    public class TFrameHost : CPub.TCustomFrameHostV2
    {
        private FrameHostPageMain FFraMainPage;
        private TChlPageList FChlList;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This timer is enabled only while the module is connected (UpdateConnectZT), and each
        /// tick pauses it while it runs.
        /// </summary>
        private System.Windows.Forms.Timer tmrRefrash;

        public TFrameHost()
        {
            InitializeComponent();

            this.EnabledConfigChl = true;
            this.EnabledClearError = true;

            // Global objects are loaded before any page exists. Free releases them last with
            // FreeObj.
            G_AppGlobal.LoadObj();

            FChlList = new TChlPageList();

            FFraMainPage = new FrameHostPageMain();
            FFraMainPage.Parent = this;
            FFraMainPage.Dock = DockStyle.Fill;
        }

        public override void Free()
        {
            // Pages are freed before the main page that shows them.
            ClearChl();
            if (FFraMainPage != null) FFraMainPage.Free();
            FFraMainPage = null;

            G_AppGlobal.FreeObj();
        }

        public override bool IsConnected { get { return G_AppGlobal.AfxHostObj.Connected; } }

        public override void ReceiveData(FenveDor.TMyWMDataTransfer value)
        {
            DoWMObject(value.Data);
        }

        public override void ShowdlgConfigChl()
        {
            FormConfigChl frm = new FormConfigChl();
            frm.ShowDialog();
            // Channel names are refreshed in the host object only when the dialog reports a
            // change.
            if (frm.IsUpdate) G_AppGlobal.AfxHostObj.UpdateChlName();
            frm.Free();
        }

        public override void ShowDlgConfigDevices()
        {
            TDevicesConfig dlg = new TDevicesConfig();
            dlg.ShowDlg(false);
            dlg.Free();
        }

        public override void DoClearError()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].ClearDevErr();
            }
        }

        public override void UpdateConnectZT(bool AbConnected)
        {
            this.Visible = AbConnected;
            if (this.Visible) this.BringToFront();
            tmrRefrash.Enabled = AbConnected;
        }

        public override bool PutConnect(out string AHint)
        {
            AHint = "";
            string sMsg;

            G_AppGlobal.AfxHostObj.Connect(out sMsg);
            if (!G_AppGlobal.AfxHostObj.Connected)
            {
                AHint = sMsg;
                return false;
            }

            // Pages are built before the threads start, so every page exists before data arrives.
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
            PutStopAll();
            G_AppGlobal.AfxHostObj.StopProcess();
            G_AppGlobal.AfxHostObj.Disconnect();
        }

        public override void PutStopAll()
        {
            // StopTest gets true only when TXErrChlON is 1. Any other value, including the default
            // 0, passes false.
            bool bChooseChlAllStop = AfxAppConfig.TXErrChlON == 1;
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StopTest(bChooseChlAllStop);
            }
        }

        private void DoWMObject(object AValue)
        {
            // Any message that is neither a slice nor an error object is ignored.
            if (AValue is TRXTimeSlice)
            {
                TRXTimeSlice slice = AValue as TRXTimeSlice;
                TChlPage page = FChlList.FindItem(slice.DevID);
                if (page != null) page.DoTestData(slice);
            }
            else if (AValue is TWMErrorObj)
            {
                TWMErrorObj err = AValue as TWMErrorObj;
                TChlPage page = FChlList.FindItem(err.DevID);
                if (page != null) page.DoError(err);
            }
        }

        private void ClearChl()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].Free();
            }
            // Clearing after the frees leaves no freed page in the list for DoWMObject or the
            // timer to reach.
            FChlList.Clear();
        }

        /// <summary>
        /// One page per enabled channel of the host object, handed to the main page.
        /// </summary>
        public void UpdateChl()
        {
            // The old pages are freed first, so a second call rebuilds the list instead of adding
            // duplicates.
            ClearChl();
            for (int i = 0; i < G_AppGlobal.AfxHostObj.HostChannels.Count; i++)
            {
                THostChl chl = G_AppGlobal.AfxHostObj.HostChannels[i];
                // A disabled channel gets no page, so its slices and errors find no target and are
                // dropped.
                if (chl.Enabled)
                {
                    TChlPage item = new TChlPage();
                    item.PutHost(chl);
                    FChlList.Add(item);
                }
            }
            // The main page is emptied before the new pages are added, then refreshed once at the
            // end.
            FFraMainPage.ClearChl();
            for (int i = 0; i < FChlList.Count; i++)
            {
                FFraMainPage.AddChl(FChlList[i]);
            }
            FFraMainPage.UpdateChannel();
        }

        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            // Stopped during a tick so a slow refresh cannot overlap the next one.
            tmrRefrash.Enabled = false;
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    // The error listener of every page runs before the list is refreshed.
                    FChlList[i].TXErrObj.Listener();
                }

                if (FFraMainPage != null)
                {
                    FFraMainPage.DoRefrash();
                }
            }
            finally
            {
                // Because the timer is re-enabled in finally, an exception in a listener or in the
                // refresh does not stop later ticks.
                tmrRefrash.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the timer created in InitializeComponent, so disposing it also
            // disposes tmrRefrash.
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
            this.SuspendLayout();
            // 
            // tmrRefrash: 1 s, the tick the error countdown counts in
            // 
            this.tmrRefrash.Interval = 1000;
            this.tmrRefrash.Tick += new System.EventHandler(this.tmrRefrash_Tick);
            // 
            // TFrameHost
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "TFrameHost";
            this.Size = new System.Drawing.Size(1024, 600);
            this.ResumeLayout(false);
        }
    }
}
