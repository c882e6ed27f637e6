/*
 * Hosts the device test UI: the constructor loads the global objects and fills the frame with the
 * main page, and Free later releases both. Connecting opens the host link, rebuilds one channel
 * page for each enabled host channel, and then starts processing. Incoming window-message payloads
 * are routed by DevID to the matching channel page. While connected, a one-second timer drives
 * each channel's recorder and error listener and then refreshes the main page. FChlList is shared
 * state for all of these paths.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CPub;
using CPub.LangV2;
using N6140.Config;
using N6140.Host;
using N6140.UIHost;

namespace N6140
{
    public class TFrameHost : CPub.TCustomFrameHostV2
    {
        /// <summary>
        /// Set to null by Free, which is why DoVT1 and the timer check it before use.
        /// </summary>
        private FrameHostPageMain FFraMainPage;
        /// <summary>
        /// Holds one page per enabled host channel, in host order. UpdateChl rebuilds it, and the
        /// stop, clear-error, dispatch and timer loops all read it.
        /// </summary>
        private TChlPageList FChlList;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ticks every 1000 ms, and UpdateConnectZT switches it on and off with the connection
        /// state.
        /// </summary>
        private System.Windows.Forms.Timer tmrRefrash;

        public TFrameHost()
        {
            InitializeComponent();

            this.EnabledConfigSoftware = true;
            this.EnabledConfigAdv = true;
            this.EnabledHistory = true;
            this.EnabledConfigChl = true;
            this.EnabledClearError = true;
            this.EndabledViewMenus = true;

            // Must run before anything reads G_AppGlobal.AfxHostObj; Free undoes it with FreeObj
            // as its last step.
            G_AppGlobal.LoadObj();

            FChlList = new TChlPageList();

            FFraMainPage = new FrameHostPageMain();
            FFraMainPage.Parent = this;
            FFraMainPage.Dock = DockStyle.Fill;
        }

        //####################################################################
        // Override
        //####################################################################
        public override void Free()
        {
            // Channel pages and the main page are released before G_AppGlobal.FreeObj, the reverse
            // of the constructor's order.
            ClearChl();
            if (FFraMainPage != null) FFraMainPage.Free();
            FFraMainPage = null;

            G_AppGlobal.FreeObj();
        }
        //--------------------------------------------------------------------
        public override bool IsConnected { get { return G_AppGlobal.AfxHostObj.Connected; } }
        //--------------------------------------------------------------------
        public override void ReceiveData(FenveDor.TMyWMDataTransfer value)
        {
            // Only the payload is passed on; DoWMObject decides by its runtime type.
            DoWMObject(value.Data);
        }
        //--------------------------------------------------------------------
        public override void ShowdlgConfigSoftware()
        {
            FormConfigSoftware fSoft = new FormConfigSoftware();
            fSoft.ShowDialog();
        }
        //----------------------------------------------------------
        public override void ShowdlgConfigChl()
        {
            CPub.Config.FormPubConfigChl frm = new CPub.Config.FormPubConfigChl();
            // Channel settings can be edited only while the host is disconnected.
            frm.EnabledEdit = !G_AppGlobal.AfxHostObj.Connected;
            frm.ShowDialog();
            // The host refreshes its channel names only when the dialog reports a change.
            if (frm.IsUpdate) G_AppGlobal.AfxHostObj.UpdateChlName();
        }
        //----------------------------------------------------------
        public override void ShowDlgConfigDevices()
        {
            TDevicesConfig dlg = new TDevicesConfig();
            dlg.ShowDlg(false);
            // The dialog is released explicitly once the modal call returns.
            dlg.Free();
        }
        //--------------------------------------------------------------------
        public override void ShowdlgConfigAdv()
        {
            FormConfigAdv dlg = new FormConfigAdv();
            dlg.ShowDialog();
        }
        //----------------------------------------------------------
        public override void ShowdlgHistory()
        {
            CPub.DataHistory.FormPubHistory dlgHis = new CPub.DataHistory.FormPubHistory();
            dlgHis.DataSaveDay = AfxAppConfig.DataSaveDay;
            dlgHis.PutPRIRODOR("PRIRODOR.exe");
            dlgHis.VisibleCH = true;
            dlgHis.PutDateFS(1);
            dlgHis.ShowDialog();
        }
        //--------------------------------------------------------------------
        public override void DoClearError()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].ClearDevErr();
            }
        }
        //--------------------------------------------------------------------
        public override void UpdateConnectZT(bool AbConnected)
        {
            // The frame is visible only while connected, and the refresh timer follows the same
            // flag.
            this.Visible = AbConnected;
            if (this.Visible) this.BringToFront();
            FFraMainPage.PutVisibleDevMF();
            tmrRefrash.Enabled = AbConnected;
        }
        //--------------------------------------------------------------------
        public override string GetVT1Text(int AOP)
        {
            return this.GetVT1TextFromLang(AOP);
        }
        //--------------------------------------------------------------------
        public override bool GetVT1Enabled(int AOP)
        {
            // Every view index is reported as enabled.
            return true;
        }
        //--------------------------------------------------------------------
        public override void DoVT1(int OP)
        {
            // The stored and written view index changes only when the main page accepts OP; if
            // PutViewPage returns false, the previous index stays.
            if (FFraMainPage != null && FFraMainPage.PutViewPage(OP))
            {
                this.FViewVT1Index = OP;
                this.WriteVT1Index(OP);
            }
        }
        //--------------------------------------------------------------------
        // Public 
        //--------------------------------------------------------------------
        public override bool PutConnect(out string AHint)
        {
            AHint = "";
            bool ret = false;
            string sMsg;

            // Success is judged by the Connected property rather than a return value, and on
            // failure the host's message becomes the hint.
            G_AppGlobal.AfxHostObj.Connect(out sMsg);
            if (!G_AppGlobal.AfxHostObj.Connected)
            {
                AHint = sMsg;
                return ret;
            }

            // Channel pages are rebuilt from the now-connected host before processing starts.
            UpdateChl();

            if (!G_AppGlobal.AfxHostObj.StartProcess())
            {
                // A failed StartProcess returns false with the common connection-failed text
                // instead of a host message.
                AHint = CPub.LangV2.CommonRs.FrameHostConnFailed;
                return ret;
            }

            ret = true;
            return ret;
        }
        //--------------------------------------------------------------------
        public override void PutDisconnect()
        {
            // Tests are stopped before processing stops and the link closes.
            PutStopAll();
            G_AppGlobal.AfxHostObj.StopProcess();
            G_AppGlobal.AfxHostObj.Disconnect();
        }
        public override void PutStopAll()
        {
            // Only a TXErrChlON value of exactly 1 passes true to each StopTest; any other value
            // passes false.
            bool bChooseChlAllStop = AfxAppConfig.TXErrChlON == 1;
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StopTest(bChooseChlAllStop);
            }
            // Recorders are stopped in a second pass, after every channel's test has been stopped.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].RecordDAT.Stop();
            }
        }
        //--------------------------------------------------------------------
        private void DoWMObject(object AValue)
        {
            // Only time slices and error objects are handled. Other payloads are ignored, as are
            // those whose DevID matches no channel page.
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
        //--------------------------------------------------------------------
        private void ClearChl()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].Free();
            }
            // Each page is freed before the list is emptied.
            FChlList.Clear();
        }
        //--------------------------------------------------------------------
        public void UpdateChl()
        {
            // Disabled host channels get no page. For example, four host channels with the second
            // one disabled yield three pages, holding channels 1, 3 and 4 in that order.
            ClearChl();
            for (int i = 0; i < G_AppGlobal.AfxHostObj.ChlList.Count; i++)
            {
                THostChl chl = G_AppGlobal.AfxHostObj.ChlList[i];
                if (chl.Enabled)
                {
                    TChlPage item = new TChlPage();
                    item.FHostChl = chl;
                    FChlList.Add(item);
                }
            }
            // The main page is cleared and refilled from the new list so it never shows freed
            // pages.
            FFraMainPage.ClearChl();
            for (int i = 0; i < FChlList.Count; i++)
            {
                FFraMainPage.AddChl(FChlList[i]);
            }
            FFraMainPage.UpdateChl(false);
        }
        //--------------------------------------------------------------------
        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Timer).Enabled = false;
            // The timer stays off while the work runs, and finally turns it back on even if a call
            // throws.
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    // Each channel's recorder timer step and error listener run once per tick,
                    // before the main page refreshes.
                    FChlList[i].RecordDAT.DoTimer();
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
        //--------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes tmrRefrash, which was created inside that
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrRefrash = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrRefrash
            // 
            this.tmrRefrash.Interval = 1000;
            this.tmrRefrash.Tick += new System.EventHandler(this.tmrRefrash_Tick);
            // 
            // TFrameHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "TFrameHost";
            this.Size = new System.Drawing.Size(561, 445);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
