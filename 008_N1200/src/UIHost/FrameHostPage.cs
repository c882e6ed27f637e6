/*
 * Shows the live channel readings of a connected host device as either a card view or a bar view,
 * with a bottom strip for the lowest, average and highest values and a toolbar for data recording.
 * UpdateChl builds one channel page per host channel and gives the same page objects to both views
 * and to the module page. DoWMObject routes incoming time slices and errors to the matching page
 * by device ID, while DoListener and DoRefrash poll errors, drive recording and redraw labels.
 * PutMod must be called before UpdateChl, UpdateConnectZT, DoListener or the dialogs, because they
 * dereference the module page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// Refs
using CPub;
using FenveDor;
using CSTX;

namespace N1200.UIHost
{
    class FrameHostPage : UserControl
    {// 采集器主页面，包含卡片组、柱状图等
        /// <summary>
        /// Default captions for the bottom strip; LoadLangStr overwrites all five from the language
        /// resources during construction.
        /// </summary>
        private string C_ChlMin = "最低位置";
        private string C_ChlMinValue = "最低电压";
        private string C_AvgValue = "平均电压";
        private string C_ChlMax = "最高位置";
        private string C_ChlMaxValue = "最高电压";

        public FrameHostPage()
        {
            // Must run first, since every following line touches controls that it creates.
            InitializeComponent();

            // Created before the labels below, because their colours are read from this list.
            FChlList = new N1200.Host.TChlPageList();
            FRecordDAT = new N1200.DataFile.TN1200RecordDAT();

            // 底版右下角
            btnRDStart.Text = "";
            // The recording buttons get their Click handlers here rather than in
            // InitializeComponent, and their texts are cleared so only their images show.
            btnRDStart.Click += btnRDStart_Click;
            btnRDStop.Text = "";
            btnRDStop.Click += btnRDStop_Click;
            btnRDFile.Text = "";
            btnRDFile.Click += btnRDFile_Click;

            // 初始化底版的数据
            lblChlMin.Text = "";
            lblChlMinValue.Text = "";
            lblChlMin.ForeColor = FChlList.ColorBarMin;
            lblChlMinValue.ForeColor = FChlList.ColorBarMin;

            lblChlAvgValue.Text = "";

            lblChlMax.Text = "";
            lblChlMaxValue.Text = "";
            lblChlMax.ForeColor = FChlList.ColorBarMax;
            lblChlMaxValue.ForeColor = FChlList.ColorBarMax;

            // 建立显示视图
            FFraViewCard = new FrameHostCardView();
            // Each view fills its own panel, so PutViewPage switches views by showing or hiding
            // the panels.
            FFraViewCard.Parent = pnlViewCard;
            FFraViewCard.Dock = DockStyle.Fill;

            FFraViewBar = new FrameHostBarView();
            FFraViewBar.Parent = pnlViewBar;
            FFraViewBar.Dock = DockStyle.Fill;

            TAppDevExpress.PutDefaultFontStdCtontrol(this, false);

            LoadLangStr();

            // The bar view (index 1) is the one shown first.
            PutViewPage(1);
        }

        /// <summary>
        /// Raised by both view buttons through btnView1_Click. The sender's Tag is "0" for btnView1
        /// and "1" for btnView2, the same values as the PutViewPage indices; this control does not
        /// switch views on its own.
        /// </summary>
        public EventHandler OnChangedView { get; set; }

        /// <summary>
        /// Releases the channel pages; Dispose does not do this.
        /// </summary>
        public void Free()
        {
            ClearChl();
        }

        private void LoadLangStr()
        {
            this.lblTitle.Text = LangMRs.FrameHostPage_lblTitle + G_AppGlobal.GetDW(true, 0);

            C_ChlMin = LangMRs.FrameHostPage_C_ChlMin;
            C_ChlMinValue = LangMRs.FrameHostPage_C_ChlMinValue;
            C_AvgValue = LangMRs.FrameHostPage_C_AvgValue;
            C_ChlMax = LangMRs.FrameHostPage_C_ChlMax;
            C_ChlMaxValue = LangMRs.FrameHostPage_C_ChlMaxValue;
        }

        public void PutMod(N1200.Host.TModPage AMod)
        {// 配置网络模式、控制模式所用指针
            FModPage = AMod;
        }

        private N1200.Host.TChlPageList FChlList;
        private N1200.Host.TModPage FModPage;

        private FrameHostCardView FFraViewCard;
        private FrameHostBarView FFraViewBar;

        /// <summary>
        /// Index 0 shows the card panel and index 1 the bar panel; for example, 0 gives {true,
        /// false}. Any other index throws IndexOutOfRangeException on the array write.
        /// </summary>
        public void PutViewPage(int APageIndex)
        {
            bool[] AryPageVisible = new bool[2];
            AryPageVisible[APageIndex] = true;
            pnlViewCard.Visible = AryPageVisible[0];
            pnlViewBar.Visible = AryPageVisible[1];
            pnlViewBar.Dock = DockStyle.Fill;
            pnlViewCard.Dock = DockStyle.Fill;
        }

        private void ClearChl()
        {
            // Each page is freed before the list is emptied; FModPage.ChlList is not touched here.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].Free();
            }
            FChlList.Clear();
        }

        public void UpdateChl()
        {
            // Old pages are freed first. The new pages are shared: for a host with 3 channels,
            // both FChlList and FModPage.ChlList get the same 3 TChlPage objects in host order.
            ClearChl();
            FModPage.ChlList.Clear();
            for (int i = 0; i < FModPage.Host.ChlList.Count; i++)
            {
                N1200.Host.THostChl tH = FModPage.Host.ChlList[i];
                N1200.Host.TChlPage tR = new N1200.Host.TChlPage();
                tR.HostChl = tH;
                FChlList.Add(tR);
                FModPage.ChlList.Add(tR);
            }

            if (FFraViewCard != null)
            {
                FFraViewCard.InitList(FChlList);
            }
            if (FFraViewBar != null)
            {
                FFraViewBar.InitList(FChlList);
            }
        }

        public void UpdateConnectZT(bool AbConnected)
        {
            this.Visible = AbConnected;
            
            // btnLimitA is updated only while connected, so after a disconnect it keeps its last
            // visibility and FModPage is not read.
            if (AbConnected)
            {
                this.btnLimitA.Visible =
                    FModPage.Host.EnabledLimitV();
            }

            if (this.Visible)
            {
                this.BringToFront();
            }
        }

        public void DoWMObject(object AValue)
        {// 处置线程消息
            // Messages whose device ID matches no page are dropped, and other message types are
            // ignored.
            if (AValue is N1200.Host.TRXTimeSlice)
            {
                N1200.Host.TRXTimeSlice tTS = AValue as N1200.Host.TRXTimeSlice;
                N1200.Host.TChlPage tRet = FChlList.FindItem(tTS.DevID);
                if (tRet == null)
                {
                    return;
                }

                tRet.DoCapData(tTS);
            }
            else if (AValue is N1200.Host.TWMErrorObj)
            {
                N1200.Host.TWMErrorObj tOptErr = AValue as N1200.Host.TWMErrorObj;
                N1200.Host.TChlPage tRet = FChlList.FindItem(tOptErr.DevID);
                if (tRet == null)
                {
                    return;
                }

                tRet.DoError(tOptErr);
            }
        }

        public void DoListener()
        {
            // The error listener and recording step run before the scan, so the warning label
            // reflects the latest state.
            FModPage.TXErrObj.Listener();
            FRecordDAT.DoProcess();

            bool bHasErr = false;
            // The scan stops at the first page in warning, because one is enough to show lblTXErr.
            for (int i = 0; i < FChlList.Count; i++)
            {
                if(FChlList[i].IsWarning())
                {
                    bHasErr = true;
                    break;
                }
            }
            this.lblTXErr.Visible = bHasErr;
        }

        public void DoRefrash()
        {
            // 底部工具栏控件刷新
            RefrashRDZT();

            // 底版数据刷新
            FChlList.DoMinMax();
            // Refreshed after DoMinMax, so views and labels use the same pass.
            FFraViewCard.RefrashList();
            FFraViewBar.RefrashList();
            // MinChl and MaxChl come from the DoMinMax call above; when either is null, its two
            // labels are blanked. Labels read "caption:value".
            if (FChlList.MinChl == null)
            {
                lblChlMin.Text = "";
                lblChlMinValue.Text = "";
            }
            else
            {
                N1200.Host.TChlPage tR = FChlList.MinChl;
                lblChlMin.Text = string.Format("{0}:{1}", C_ChlMin, tR.DevID.GetCaption());
                lblChlMinValue.Text = string.Format("{0}:{1}", C_ChlMinValue, tR.CapData.DTVValue(true));
            }
            // The average is written on every refresh, even when there is no min or max channel.
            lblChlAvgValue.Text = string.Format("{0}:{1}", C_AvgValue, FChlList.DTAvgV(true));
            if (FChlList.MaxChl == null)
            {
                lblChlMax.Text = "";
                lblChlMaxValue.Text = "";
            }
            else
            {
                N1200.Host.TChlPage tR = FChlList.MaxChl;
                lblChlMax.Text = string.Format("{0}:{1}", C_ChlMax, tR.DevID.GetCaption());
                lblChlMaxValue.Text = string.Format("{0}:{1}", C_ChlMaxValue, tR.CapData.DTVValue(true));
            }
        }

        public void PutDevConfig()
        {
            N1200.Config.FormDevOption form = new N1200.Config.FormDevOption();
            // The dialog gets the module page and works on it directly.
            form.LoadData(FModPage);
            form.ShowDialog();
        }

        private void btnDevConfig_Click(object sender, EventArgs e)
        {
            this.PutDevConfig();
        }

        private void btnLimitA_Click(object sender, EventArgs e)
        {// 通用时为 Limit 第一步
            N1200.Config.FormDevLimit form = new N1200.Config.FormDevLimit();
            form.LoadData(FModPage);
            form.ShowDialog();
        }

        /// <summary>
        /// Both view buttons share this handler, so OnChangedView sees either button as sender.
        /// </summary>
        private void btnView1_Click(object sender, EventArgs e)
        {
            if (OnChangedView != null)
            {
                OnChangedView(sender, e);
            }
        }

        public N1200.DataFile.TN1200RecordDAT RecordDAT
        {
            get { return FRecordDAT; }
        }

        /// <summary>
        /// Only the designer's components container is disposed here; channel pages are released
        /// through Free.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostPage));
            this.pnlBarB = new DevExpress.XtraEditors.PanelControl();
            this.lblTXErr = new System.Windows.Forms.Label();
            this.lblChlMax = new System.Windows.Forms.Label();
            this.lblChlMin = new System.Windows.Forms.Label();
            this.lblChlMaxValue = new System.Windows.Forms.Label();
            this.lblChlAvgValue = new System.Windows.Forms.Label();
            this.lblChlMinValue = new System.Windows.Forms.Label();
            this.pnlBarT = new DevExpress.XtraEditors.PanelControl();
            this.btnLimitA = new DevExpress.XtraEditors.SimpleButton();
            this.ilTool16 = new DevExpress.Utils.ImageCollection(this.components);
            this.lblRDOnTime = new DevExpress.XtraEditors.LabelControl();
            this.btnView2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnView1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevConfig = new DevExpress.XtraEditors.SimpleButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlNavBar1 = new System.Windows.Forms.Panel();
            this.btnRDFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnRDStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnRDStart = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.pnlViewBar = new System.Windows.Forms.Panel();
            this.pnlViewCard = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBarB)).BeginInit();
            this.pnlBarB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBarT)).BeginInit();
            this.pnlBarT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).BeginInit();
            this.pnlNavBar1.SuspendLayout();
            this.pnlWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBarB
            // 
            this.pnlBarB.Controls.Add(this.lblTXErr);
            this.pnlBarB.Controls.Add(this.lblChlMax);
            this.pnlBarB.Controls.Add(this.lblChlMin);
            this.pnlBarB.Controls.Add(this.lblChlMaxValue);
            this.pnlBarB.Controls.Add(this.lblChlAvgValue);
            this.pnlBarB.Controls.Add(this.lblChlMinValue);
            resources.ApplyResources(this.pnlBarB, "pnlBarB");
            this.pnlBarB.Name = "pnlBarB";
            // 
            // lblTXErr
            // 
            resources.ApplyResources(this.lblTXErr, "lblTXErr");
            this.lblTXErr.BackColor = System.Drawing.Color.Red;
            this.lblTXErr.ForeColor = System.Drawing.Color.White;
            this.lblTXErr.Name = "lblTXErr";
            // 
            // lblChlMax
            // 
            resources.ApplyResources(this.lblChlMax, "lblChlMax");
            this.lblChlMax.Name = "lblChlMax";
            // 
            // lblChlMin
            // 
            resources.ApplyResources(this.lblChlMin, "lblChlMin");
            this.lblChlMin.Name = "lblChlMin";
            // 
            // lblChlMaxValue
            // 
            resources.ApplyResources(this.lblChlMaxValue, "lblChlMaxValue");
            this.lblChlMaxValue.Name = "lblChlMaxValue";
            // 
            // lblChlAvgValue
            // 
            resources.ApplyResources(this.lblChlAvgValue, "lblChlAvgValue");
            this.lblChlAvgValue.Name = "lblChlAvgValue";
            // 
            // lblChlMinValue
            // 
            resources.ApplyResources(this.lblChlMinValue, "lblChlMinValue");
            this.lblChlMinValue.Name = "lblChlMinValue";
            // 
            // pnlBarT
            // 
            this.pnlBarT.Controls.Add(this.btnLimitA);
            this.pnlBarT.Controls.Add(this.lblRDOnTime);
            this.pnlBarT.Controls.Add(this.btnView2);
            this.pnlBarT.Controls.Add(this.btnView1);
            this.pnlBarT.Controls.Add(this.btnDevConfig);
            this.pnlBarT.Controls.Add(this.lblTitle);
            resources.ApplyResources(this.pnlBarT, "pnlBarT");
            this.pnlBarT.Name = "pnlBarT";
            // 
            // btnLimitA
            // 
            resources.ApplyResources(this.btnLimitA, "btnLimitA");
            this.btnLimitA.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnLimitA.ImageOptions.ImageIndex")));
            this.btnLimitA.ImageOptions.ImageList = this.ilTool16;
            this.btnLimitA.Name = "btnLimitA";
            this.btnLimitA.Click += new System.EventHandler(this.btnLimitA_Click);
            // 
            // ilTool16
            // 
            this.ilTool16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool16.ImageStream")));
            this.ilTool16.Images.SetKeyName(0, "系统配置.png");
            this.ilTool16.Images.SetKeyName(1, "Grid.png");
            this.ilTool16.Images.SetKeyName(2, "柱状图.png");
            // 
            // lblRDOnTime
            // 
            resources.ApplyResources(this.lblRDOnTime, "lblRDOnTime");
            this.lblRDOnTime.Name = "lblRDOnTime";
            // 
            // btnView2
            // 
            resources.ApplyResources(this.btnView2, "btnView2");
            this.btnView2.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnView2.ImageOptions.ImageIndex")));
            this.btnView2.ImageOptions.ImageList = this.ilTool16;
            this.btnView2.Name = "btnView2";
            this.btnView2.Tag = "1";
            this.btnView2.Click += new System.EventHandler(this.btnView1_Click);
            // 
            // btnView1
            // 
            resources.ApplyResources(this.btnView1, "btnView1");
            this.btnView1.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnView1.ImageOptions.ImageIndex")));
            this.btnView1.ImageOptions.ImageList = this.ilTool16;
            this.btnView1.Name = "btnView1";
            this.btnView1.Tag = "0";
            this.btnView1.Click += new System.EventHandler(this.btnView1_Click);
            // 
            // btnDevConfig
            // 
            resources.ApplyResources(this.btnDevConfig, "btnDevConfig");
            this.btnDevConfig.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnDevConfig.ImageOptions.ImageIndex")));
            this.btnDevConfig.ImageOptions.ImageList = this.ilTool16;
            this.btnDevConfig.Name = "btnDevConfig";
            this.btnDevConfig.Click += new System.EventHandler(this.btnDevConfig_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlNavBar1
            // 
            this.pnlNavBar1.Controls.Add(this.btnRDFile);
            this.pnlNavBar1.Controls.Add(this.btnRDStop);
            this.pnlNavBar1.Controls.Add(this.btnRDStart);
            resources.ApplyResources(this.pnlNavBar1, "pnlNavBar1");
            this.pnlNavBar1.Name = "pnlNavBar1";
            // 
            // btnRDFile
            // 
            this.btnRDFile.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRDFile.ImageOptions.Image")));
            this.btnRDFile.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(this.btnRDFile, "btnRDFile");
            this.btnRDFile.Name = "btnRDFile";
            // 
            // btnRDStop
            // 
            this.btnRDStop.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRDStop.ImageOptions.Image")));
            this.btnRDStop.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(this.btnRDStop, "btnRDStop");
            this.btnRDStop.Name = "btnRDStop";
            // 
            // btnRDStart
            // 
            this.btnRDStart.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRDStart.ImageOptions.Image")));
            this.btnRDStart.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(this.btnRDStart, "btnRDStart");
            this.btnRDStart.Name = "btnRDStart";
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.pnlViewBar);
            this.pnlWork.Controls.Add(this.pnlViewCard);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // pnlViewBar
            // 
            resources.ApplyResources(this.pnlViewBar, "pnlViewBar");
            this.pnlViewBar.Name = "pnlViewBar";
            // 
            // pnlViewCard
            // 
            resources.ApplyResources(this.pnlViewCard, "pnlViewCard");
            this.pnlViewCard.Name = "pnlViewCard";
            // 
            // FrameHostPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlNavBar1);
            this.Controls.Add(this.pnlBarT);
            this.Controls.Add(this.pnlBarB);
            this.Name = "FrameHostPage";
            ((System.ComponentModel.ISupportInitialize)(this.pnlBarB)).EndInit();
            this.pnlBarB.ResumeLayout(false);
            this.pnlBarB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBarT)).EndInit();
            this.pnlBarT.ResumeLayout(false);
            this.pnlBarT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).EndInit();
            this.pnlNavBar1.ResumeLayout(false);
            this.pnlWork.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl pnlBarB;
        private System.Windows.Forms.Label lblChlMax;
        private System.Windows.Forms.Label lblChlMin;
        private System.Windows.Forms.Label lblChlMaxValue;
        private System.Windows.Forms.Label lblChlAvgValue;
        private System.Windows.Forms.Label lblChlMinValue;
        private DevExpress.XtraEditors.PanelControl pnlBarT;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTXErr;
        private DevExpress.Utils.ImageCollection ilTool16;
        private DevExpress.XtraEditors.SimpleButton btnView2;
        private DevExpress.XtraEditors.SimpleButton btnView1;
        private System.Windows.Forms.Panel pnlNavBar1;
        private DevExpress.XtraEditors.SimpleButton btnRDStop;
        private DevExpress.XtraEditors.SimpleButton btnRDStart;
        private N1200.DataFile.TN1200RecordDAT FRecordDAT;
        private System.Windows.Forms.Panel pnlWork;
        private System.Windows.Forms.Panel pnlViewBar;
        private System.Windows.Forms.Panel pnlViewCard;
        private DevExpress.XtraEditors.SimpleButton btnRDFile;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblRDOnTime;
        private DevExpress.XtraEditors.SimpleButton btnLimitA;
        private DevExpress.XtraEditors.SimpleButton btnDevConfig;

        private void btnRDStart_Click(object sender, EventArgs e)
        {
            // With no channels there is nothing to record, so the click does nothing.
            if (FChlList.Count == 0)
            {
                return;
            }
            // The channel list and the file length from the app config are handed over before
            // Start, so recording uses the current pages.
            FRecordDAT.AddChl(FChlList);

            FRecordDAT.PutDatFileLen(N1200.Config.AfxAppConfig.DataFileLen);
            FRecordDAT.Start();

            // Cleared here; RefrashRDZT fills in the elapsed time while recording runs.
            this.lblRDOnTime.Text = "";
        }

        private void btnRDStop_Click(object sender, EventArgs e)
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            FRecordDAT.Stop();
        }

        private void RefrashRDZT()
        {// 显示数据记录状态
            // Called from every DoRefrash. The elapsed-time label is shown only while recording,
            // formatted as "caption:time" from GetOnTime.
            bool bRunning = FRecordDAT.IsRun;
            this.lblRDOnTime.Visible = bRunning;
            if (this.lblRDOnTime.Visible)
            {
                string S = LangMRs.FrameHostPage_RefrashRDZT;

                this.lblRDOnTime.Text = string.Format("{0}:{1}"
                        , S
                        , TjcFuncDateTime.MyIntToStrTime_Sec(FRecordDAT.GetOnTime()));
            }
            // Start is disabled while running, so a second Start cannot be issued; Stop stays
            // enabled.
            this.btnRDStart.Enabled = !bRunning;
        }

        private void btnRDFile_Click(object sender, EventArgs e)
        {
            // The export dialog opens only when the detail data file exists; otherwise an
            // information message is shown instead.
            if (!System.IO.File.Exists(FRecordDAT.DBDetail.GetFile()))
            {
                PublicSys.InfMsg(LangMRs.FrameHostPageMain_DataFile_Click2);
                return;
            }

            FormExportNDAT fFrm = new FormExportNDAT();
            fFrm.PutRunPara(
                FRecordDAT.DBDetail);
            fFrm.ShowDialog(); // MODAL
        }
    }
}
