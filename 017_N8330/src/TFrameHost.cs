/*
 * A host frame that connects to G_AppGlobal.AfxHostObj, keeps one TChlPage per enabled channel and
 * routes incoming messages to those pages. PutConnect connects, rebuilds the pages through
 * UpdateChl and then starts processing. UpdateConnectZT shows or hides the frame and switches the
 * timers. ReceiveData hands each message to DoWMObject, which sends it to the page whose DevID
 * matches. In BRIVALIO mode, judgement results are also turned into SQL insert statements. A 5 s
 * timer passes those statements to a background task, and the two SQL lists and FTaskIsBusy are
 * shared between the UI thread and that task.
 */
using CPub;
using CPub.Config;
using CPub.DataHistory;
using CPub.Host;
using CPub.LangV2;
using CPubBattery.Host;
using SymeRel;
using N8330.Config;
using N8330.Host;
using N8330.UIHost;
using FenveDor;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace N8330
{
    public class TFrameHost : TCustomFrameHostV2
    {
        private FrameHostPageMain FFraMainPage;
        private TChlPageList FChlList;

        /// <summary>
        /// Incremented by tmrDataFile_Tick, and reset to 0 both on connect and after each flush.
        /// </summary>
        private int FDataFileTickCount = 0; // 数据文件计数，超过10 保存

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer tmrRefrash;
        private System.Windows.Forms.Timer tmrDataFile;
        private System.Windows.Forms.Timer tmrSaveZHRet;

        public TFrameHost()
        {
            InitializeComponent();
            // G_AppGlobal is loaded before any of its members are read below; Free releases it
            // again with FreeObj.
            G_AppGlobal.LoadObj();
            this.EnabledConfigSoftware = true;

            this.EnabledConfigAdv = true;
            this.EnabledHistory = true;
            this.EnabledConfigChl = true;
            // View menus are hidden for the DZ_ZENVINIX build.
            this.EndabledViewMenus = !G_AppGlobal.DZ_ZENVINIX;

            FChlList = new TChlPageList();
            // The main page fills the whole frame; UpdateChl later adds the channel pages to it.
            FFraMainPage = new FrameHostPageMain();
            FFraMainPage.Parent = this;
            FFraMainPage.Dock = DockStyle.Fill;
        }

        public override void Free()
        {
            // Channel pages are freed before the main page that shows them, and G_AppGlobal is
            // released last.
            ClearChl();

            if (FFraMainPage != null)
            {
                FFraMainPage.Free();
            }
            FFraMainPage = null;
            G_AppGlobal.FreeObj();
        }

        //是否连上
        public override bool IsConnected
        {
            get { return G_AppGlobal.AfxHostObj.Connected; }
        }

        //处理消息
        public override void ReceiveData(TMyWMDataTransfer value)
        {
            DoWMObject(value.Data);
        }

        public override void ShowdlgConfigSoftware() //点击了 软件配置菜单
        {
            if (G_AppGlobal.IsBRIVALIOCode)
            {
                var vFrm = new CPubBattery.Config.FormConfigSoftwareV2();
                vFrm.ShowDialog();
                if (vFrm.IsUpdate)
                {
                    // Only runs when the dialog reports a change, and pushes the new settings to
                    // every host channel.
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

        public override void ShowdlgConfigChl() //通道配置
        {
            var vFrm = new FormPubConfigChl();
            // Channel settings can only be edited while disconnected; after a change only the
            // names are refreshed and the pages are not rebuilt.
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

        public override void ShowdlgConfigAdv() //高级配置
        {
            var vFrm = new FormConfigAdv();
            vFrm.ShowDialog();
        }

        public override void ShowdlgHistory()  //历史数据评估
        {
            var vFrm = new FormPubHistory();
            vFrm.DataSaveDay = CPubBattery.Config.AfxAppConfig.DataSaveDay;

            vFrm.PutPRIRODOR(G_AppGlobal.GetPRIRODOR());
            vFrm.VisibleCH = true;

            vFrm.PutDateFS(1);
            vFrm.ShowDialog();
        }

        public override void DoClearError() //清除错误
        {
        }

        //更新连接状态
        public override void UpdateConnectZT(bool AbConnected)
        {
            if (FFraMainPage != null)
            {
                FFraMainPage.UpdateConnectZT(AbConnected);
            }

            // The frame is hidden while disconnected and brought to the front when a connection
            // comes up.
            this.Visible = AbConnected;
            if (this.Visible)
            {
                this.BringToFront();
            }

            if (AbConnected)
            {
                // Restarting the count means the first data-file flush after connecting waits a
                // full 11 ticks.
                FDataFileTickCount = 0;
            }
            tmrRefrash.Enabled = AbConnected;
            tmrDataFile.Enabled = AbConnected;

            if (G_AppGlobal.IsBRIVALIOCode)
            {
                // Judgement saving runs only in BRIVALIO mode; DoSaveZHRet also queues nothing
                // otherwise.
                tmrSaveZHRet.Enabled = AbConnected;
            }
        }

        public override string GetVT1Text(int AOP) //VT1的文字
        {
            return base.GetVT1TextFromLang(AOP);
        }

        public override bool GetVT1Enabled(int AOP) //VT1控件的可用状态
        {
            return true;
        }

        //点击VT1时
        public override void DoVT1(int OP)
        {
            if (FFraMainPage != null)
            {
                bool vb;
                if (G_AppGlobal.DZ_ZENVINIX)
                {
                    // DZ_ZENVINIX always shows page 1, but the requested OP is still the index
                    // that gets stored.
                    vb = FFraMainPage.PutViewPage(1);
                }
                else
                {
                    vb = FFraMainPage.PutViewPage(OP);
                }
                // The index is only remembered and written when PutViewPage reports success.
                if (vb)
                {
                    this.FViewVT1Index = OP;
                    WriteVT1Index(OP);
                }
            }
        }

        //连接
        public override bool PutConnect(out String AHint)
        {
            AHint = "";

            bool vbRet = false;
            string vErrMsg;
            G_AppGlobal.AfxHostObj.Connect(out vErrMsg);
            if (!G_AppGlobal.AfxHostObj.Connected)
            {
                AHint = vErrMsg;
                return vbRet;
            }

            // Pages are rebuilt after Connect succeeds and before StartProcess, so DoWMObject can
            // find a page by DevID once processing starts.
            UpdateChl();

            if ((!G_AppGlobal.AfxHostObj.StartProcess()))
            {
                AHint = CommonRs.FrameHostConnFailed;
                return vbRet;
            }
            vbRet = true;
            return vbRet;
        }

        //断开
        public override void PutDisconnect() //断开
        {
            PutStopAll();
            G_AppGlobal.AfxHostObj.StopProcess();
            G_AppGlobal.AfxHostObj.Disconnect();
        }

        public override void PutStopAll() //所有通道都停止
        {
            // StopTest runs on the channels only when TXErrChlON is 1, but recording is stopped on
            // every channel in all cases.
            if (CPubBattery.Config.AfxAppConfig.TXErrChlON == 1)
            {
                for (int vI = 0; vI < FChlList.Count; vI++)
                {
                    FChlList[vI].StopTest(false);
                }
            }
            for (int vI = 0; vI < FChlList.Count; vI++)
            {
                FChlList[vI].RecordDAT.Stop();
            }
        }

        private void DoWMObject(Object AValue)
        {
            // Dispatch goes by runtime type, and unrecognised objects are ignored. A time slice
            // whose DevID matches no page is dropped.
            if (AValue is TRXTimeSlice)
            {
                TRXTimeSlice vObj = (TRXTimeSlice)AValue;
                TChlPage vPage = FChlList.FindItem(vObj.DevID);
                if (vPage != null)
                {
                    vPage.DoCapData(vObj);
                }
            }
            else if (AValue is TPubWMErrorObj)
            {
                TPubWMErrorObj vObj = AValue as TPubWMErrorObj;
                TChlPage vPage = FChlList.FindItem(vObj.DevID);
                vPage?.DoError(vObj);
            }
            else if (AValue is TSliceZHRet)
            {
                var vObj = AValue as TSliceZHRet;
                TChlPage vPage = FChlList.FindItem(vObj.DevID);
                vPage?.DoZHRet(vObj);
                // The result is queued for saving even when no page matches its DevID.
                DoSaveZHRet(vObj);
            }
        }

        private void ClearChl()
        {
            for (int vI = 0; vI < FChlList.Count; vI++)
            {
                FChlList[vI].Free();
            }
            FChlList.Clear();
        }

        public void UpdateChl()
        {
            // Old pages are freed first, so each call rebuilds the list from scratch. Disabled
            // channels get no page, so FChlList indices need not match AfxHostObj.ChlList indices.
            this.ClearChl();
            for (int vI = 0; vI < G_AppGlobal.AfxHostObj.ChlList.Count; vI++)
            {
                var vObj = G_AppGlobal.AfxHostObj.ChlList[vI];
                if (vObj.Enabled)
                {
                    var vPage = new TChlPage();
                    vPage.FHostChl = vObj;
                    this.FChlList.Add(vPage);
                }
            }
            // The main page is emptied and refilled in FChlList order before it is told to update.
            FFraMainPage.ClearChl();
            for (int vI = 0; vI < FChlList.Count; vI++)
            {
                FFraMainPage.AddChl(FChlList[vI]);
            }
            FFraMainPage.UpdateChl();
        }

        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            // The timer is off while the work runs, and the finally turns it back on even if a
            // listener or the refresh throws.
            var vTimer = sender as System.Windows.Forms.Timer;
            vTimer.Enabled = false;
            try
            {
                for (int vI = 0; vI < FChlList.Count; vI++)
                {
                    FChlList[vI].TXErrObj.Listener();
                }
                if (FFraMainPage != null)
                {
                    FFraMainPage.DoRefrash();
                }
            }
            finally
            {
                vTimer.Enabled = true;
            }
        }

        /// <summary>
        /// tmrDataFile has no Interval set, so it uses the WinForms default of 100 ms.
        /// </summary>
        private void tmrDataFile_Tick(object sender, EventArgs e)
        {
            var vTimer = sender as System.Windows.Forms.Timer;
            vTimer.Enabled = false;
            try
            {
                FDataFileTickCount++;
                // The count goes 1..11 and DoTimer runs when it reaches 11, so at the 100 ms
                // default recording data is handled about every 1.1 s.
                if (FDataFileTickCount > 10)
                {
                    for (int vI = 0; vI < FChlList.Count; vI++)
                    {
                        FChlList[vI].RecordDAT.DoTimer();
                    }
                    FDataFileTickCount = 0;
                }
                if (G_AppGlobal.IsBRIVALIOCode)
                {
                    for (int vI = 0; vI < FChlList.Count; vI++)
                    {
                        // In BRIVALIO mode this runs on every tick, not only every 11th.
                        FChlList[vI].RecordDAT.WriteData2(null);
                    }
                }
            }
            finally
            {
                vTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Statements queued by DoSaveZHRet on the UI thread, created on first use and drained by
        /// tmrSaveZHRet_Tick.
        /// </summary>
        private TStringList FZHRetSQLList = null;
        /// <summary>
        /// The batch the background task is executing, or one that failed and waits to be sent
        /// again.
        /// </summary>
        private TStringList FBakZHRetSQLList = null;
        private void DoSaveZHRet(TSliceZHRet AObj)
        {
            if (!G_AppGlobal.IsBRIVALIOCode)
            {
                return;
            }
            string vChlID;
            string vCaption;
            // A result that is not tied to a channel gets a timestamp down to milliseconds as its
            // ChlNID, plus a fixed caption.
            if (AObj.IsChl())
            {
                vChlID = AObj.DevID.NID;
                vCaption = AObj.DevID.GetCaption();
            }
            else
            {
                vChlID = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");
                vCaption = "其它";
            }
            var vStr = new System.Text.StringBuilder();
            vStr.Append("Insert into WorkChlZHRet(");
            vStr.Append("ChlNID,iDate,Caption");
            vStr.Append(",ValueLB,Detect,SetValue,RealValue,dMinValue,dMaxValue,FailCount");
            vStr.Append(")Values(");
            // Text values are quoted through TDmDB.QuotedStr. Numbers use InvariantCulture, so the
            // decimal separator is always '.', whatever the locale.
            vStr.Append(TDmDB.QuotedStr(vChlID));
            vStr.Append(",");
            vStr.Append(TDmDB.QuotedStr(AObj.DTSysTime()));
            vStr.Append(",");
            vStr.Append(TDmDB.QuotedStr(vCaption));
            // ValueLB is cast to int and stored as a number.
            int vIValue = (int)AObj.ValueLB;
            vStr.Append(",");
            vStr.Append(vIValue.ToString());

            vStr.Append(",");
            vStr.Append(PublicSys.MyBoolToInt(AObj.Detect).ToString());

            vStr.Append(",");
            // ValueSet keeps its default formatting, while the three values after it are fixed to
            // three decimals: 3.14159 becomes "3.142".
            vStr.Append(AObj.ValueSet.ToString(CultureInfo.InvariantCulture));
            vStr.Append(",");
            vStr.Append(AObj.ValueReal.ToString("0.000", CultureInfo.InvariantCulture));
            vStr.Append(",");
            vStr.Append(AObj.ValueMin.ToString("0.000", CultureInfo.InvariantCulture));
            vStr.Append(",");
            vStr.Append(AObj.ValueMax.ToString("0.000", CultureInfo.InvariantCulture));
            vStr.Append(",");
            vStr.Append(AObj.FailCount.ToString());
            vStr.Append(")");
            if (FZHRetSQLList == null)
            {
                FZHRetSQLList = new TStringList();
            }
            FZHRetSQLList.Add(vStr.ToString());
        }

        /// <summary>
        /// Set and cleared inside the background task and read by the timer tick to skip a tick
        /// while a batch is still running.
        /// </summary>
        private bool FTaskIsBusy = false;
        //保存异常记录
        private void tmrSaveZHRet_Tick(object sender, EventArgs e)
        {
            // Interval is 5000 ms. Ticks with nothing queued and no failed batch, or while a batch
            // is still running, do nothing.
            if ((FZHRetSQLList == null || FZHRetSQLList.Count == 0) && (FBakZHRetSQLList == null || FBakZHRetSQLList.Count == 0))
            {
                return;
            }
            if (FTaskIsBusy)
            {
                return;
            }
            var vTimer = sender as System.Windows.Forms.Timer;
            vTimer.Enabled = false;
            try
            {
                if (FBakZHRetSQLList == null)
                {
                    FBakZHRetSQLList = new TStringList();
                }
                // Pending statements move to the backup list and the live list is emptied, so new
                // judgements can queue while this batch executes. A batch that failed is still in
                // the backup list (a success clears it) and goes again with them.
                FBakZHRetSQLList.AddRange(FZHRetSQLList);
                FZHRetSQLList.Clear();
                // The timer comes back on as soon as the task is started, not when it finishes. On
                // success the task empties the backup list; if DoExecSQL throws, the statements
                // stay there for the next tick.
                Task.Run(() =>
                {
                    FTaskIsBusy = true;
                    try
                    {
                        TDmDBWork.DoExecSQL(FBakZHRetSQLList);
                        FBakZHRetSQLList.Clear();
                    }
                    finally
                    {
                        FTaskIsBusy = false;
                    }
                });
            }
            finally
            {
                vTimer.Enabled = true;
            }
        }

        /// <summary>
        /// components owns the three timers, so disposing it stops and releases them.
        /// </summary>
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
            this.tmrDataFile = new System.Windows.Forms.Timer(this.components);
            this.tmrSaveZHRet = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrRefrash
            // 
            this.tmrRefrash.Interval = 1000;
            this.tmrRefrash.Tick += new System.EventHandler(this.tmrRefrash_Tick);
            // 
            // tmrDataFile
            // 
            this.tmrDataFile.Tick += new System.EventHandler(this.tmrDataFile_Tick);
            // 
            // tmrSaveZHRet
            // 
            this.tmrSaveZHRet.Interval = 5000;
            this.tmrSaveZHRet.Tick += new System.EventHandler(this.tmrSaveZHRet_Tick);
            // 
            // TFrameHost
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "TFrameHost";
            this.ResumeLayout(false);
        }
    }
}
