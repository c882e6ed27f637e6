namespace N6900.UIHost
{
    partial class FrameHostPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostPage));
            this.grpModeFunc = new System.Windows.Forms.GroupBox();
            this.pnlMF = new System.Windows.Forms.Panel();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.btnShort = new DevExpress.XtraEditors.SimpleButton();
            this.btnOFF = new DevExpress.XtraEditors.SimpleButton();
            this.btnON = new DevExpress.XtraEditors.SimpleButton();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.grpWorks = new System.Windows.Forms.GroupBox();
            this.pnlPlot = new System.Windows.Forms.Panel();
            this.grpDisplayText = new System.Windows.Forms.GroupBox();
            this.pnlBtn2 = new System.Windows.Forms.Panel();
            this.pnlRDTime = new System.Windows.Forms.Panel();
            this.lblRDTime = new DevExpress.XtraEditors.LabelControl();
            this.imgRDTB = new System.Windows.Forms.PictureBox();
            this.btnRDStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnRDStart = new DevExpress.XtraEditors.SimpleButton();
            this.btnProp1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnProp2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPropOnther = new DevExpress.XtraEditors.SimpleButton();
            this.btnRDFile = new DevExpress.XtraEditors.SimpleButton();
            this.ilTool16 = new DevExpress.Utils.ImageCollection(this.components);
            this.grpModeFunc.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            this.pnl1.SuspendLayout();
            this.grpWorks.SuspendLayout();
            this.pnlBtn2.SuspendLayout();
            this.pnlRDTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRDTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).BeginInit();
            this.SuspendLayout();
            // 
            // grpModeFunc
            // 
            this.grpModeFunc.Controls.Add(this.pnlMF);
            this.grpModeFunc.Controls.Add(this.pnlBtn);
            resources.ApplyResources(this.grpModeFunc, "grpModeFunc");
            this.grpModeFunc.Name = "grpModeFunc";
            this.grpModeFunc.TabStop = false;
            // 
            // pnlMF
            // 
            resources.ApplyResources(this.pnlMF, "pnlMF");
            this.pnlMF.Name = "pnlMF";
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.btnShort);
            this.pnlBtn.Controls.Add(this.btnOFF);
            this.pnlBtn.Controls.Add(this.btnON);
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.pnlBtn.Name = "pnlBtn";
            // 
            // btnShort
            // 
            resources.ApplyResources(this.btnShort, "btnShort");
            this.btnShort.Name = "btnShort";
            // 
            // btnOFF
            // 
            resources.ApplyResources(this.btnOFF, "btnOFF");
            this.btnOFF.Name = "btnOFF";
            // 
            // btnON
            // 
            resources.ApplyResources(this.btnON, "btnON");
            this.btnON.Name = "btnON";
            // 
            // pnl1
            // 
            this.pnl1.Controls.Add(this.grpWorks);
            this.pnl1.Controls.Add(this.grpDisplayText);
            this.pnl1.Controls.Add(this.pnlBtn2);
            resources.ApplyResources(this.pnl1, "pnl1");
            this.pnl1.Name = "pnl1";
            // 
            // grpWorks
            // 
            this.grpWorks.Controls.Add(this.pnlPlot);
            resources.ApplyResources(this.grpWorks, "grpWorks");
            this.grpWorks.Name = "grpWorks";
            this.grpWorks.TabStop = false;
            // 
            // pnlPlot
            // 
            resources.ApplyResources(this.pnlPlot, "pnlPlot");
            this.pnlPlot.Name = "pnlPlot";
            // 
            // grpDisplayText
            // 
            resources.ApplyResources(this.grpDisplayText, "grpDisplayText");
            this.grpDisplayText.Name = "grpDisplayText";
            this.grpDisplayText.TabStop = false;
            // 
            // pnlBtn2
            // 
            this.pnlBtn2.Controls.Add(this.pnlRDTime);
            this.pnlBtn2.Controls.Add(this.btnRDStop);
            this.pnlBtn2.Controls.Add(this.btnRDStart);
            this.pnlBtn2.Controls.Add(this.btnProp1);
            this.pnlBtn2.Controls.Add(this.btnProp2);
            this.pnlBtn2.Controls.Add(this.btnPropOnther);
            this.pnlBtn2.Controls.Add(this.btnRDFile);
            resources.ApplyResources(this.pnlBtn2, "pnlBtn2");
            this.pnlBtn2.Name = "pnlBtn2";
            // 
            // pnlRDTime
            // 
            resources.ApplyResources(this.pnlRDTime, "pnlRDTime");
            this.pnlRDTime.Controls.Add(this.lblRDTime);
            this.pnlRDTime.Controls.Add(this.imgRDTB);
            this.pnlRDTime.Name = "pnlRDTime";
            // 
            // lblRDTime
            // 
            resources.ApplyResources(this.lblRDTime, "lblRDTime");
            this.lblRDTime.Name = "lblRDTime";
            // 
            // imgRDTB
            // 
            resources.ApplyResources(this.imgRDTB, "imgRDTB");
            this.imgRDTB.Name = "imgRDTB";
            this.imgRDTB.TabStop = false;
            // 
            // btnRDStop
            // 
            resources.ApplyResources(this.btnRDStop, "btnRDStop");
            this.btnRDStop.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnRDStop.ImageOptions.ImageIndex")));
            this.btnRDStop.Name = "btnRDStop";
            this.btnRDStop.Click += new System.EventHandler(this.btnRDStop_Click);
            // 
            // btnRDStart
            // 
            resources.ApplyResources(this.btnRDStart, "btnRDStart");
            this.btnRDStart.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnRDStart.ImageOptions.ImageIndex")));
            this.btnRDStart.Name = "btnRDStart";
            this.btnRDStart.Click += new System.EventHandler(this.btnRDStart_Click);
            // 
            // btnProp1
            // 
            resources.ApplyResources(this.btnProp1, "btnProp1");
            this.btnProp1.Name = "btnProp1";
            // 
            // btnProp2
            // 
            resources.ApplyResources(this.btnProp2, "btnProp2");
            this.btnProp2.Name = "btnProp2";
            // 
            // btnPropOnther
            // 
            resources.ApplyResources(this.btnPropOnther, "btnPropOnther");
            this.btnPropOnther.Name = "btnPropOnther";
            // 
            // btnRDFile
            // 
            resources.ApplyResources(this.btnRDFile, "btnRDFile");
            this.btnRDFile.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnRDFile.ImageOptions.ImageIndex")));
            this.btnRDFile.ImageOptions.ImageList = this.ilTool16;
            this.btnRDFile.Name = "btnRDFile";
            this.btnRDFile.Click += new System.EventHandler(this.btnRDFile_Click);
            // 
            // ilTool16
            // 
            this.ilTool16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool16.ImageStream")));
            this.ilTool16.Images.SetKeyName(0, "22.png");
            this.ilTool16.Images.SetKeyName(1, "33.png");
            this.ilTool16.Images.SetKeyName(2, "111.png");
            this.ilTool16.Images.SetKeyName(3, "File.png");
            // 
            // FrameHostPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnl1);
            this.Controls.Add(this.grpModeFunc);
            this.Name = "FrameHostPage";
            this.grpModeFunc.ResumeLayout(false);
            this.pnlBtn.ResumeLayout(false);
            this.pnl1.ResumeLayout(false);
            this.grpWorks.ResumeLayout(false);
            this.pnlBtn2.ResumeLayout(false);
            this.pnlRDTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgRDTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpModeFunc;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.GroupBox grpWorks;
        private System.Windows.Forms.GroupBox grpDisplayText;
        private System.Windows.Forms.Panel pnlBtn2;
        private System.Windows.Forms.Panel pnlMF;
        private System.Windows.Forms.Panel pnlBtn;
        private DevExpress.XtraEditors.SimpleButton btnShort;
        private DevExpress.XtraEditors.SimpleButton btnOFF;
        private DevExpress.XtraEditors.SimpleButton btnON;
        private DevExpress.XtraEditors.SimpleButton btnRDFile;
        private System.Windows.Forms.Panel pnlRDTime;
        private DevExpress.XtraEditors.SimpleButton btnRDStop;
        private DevExpress.XtraEditors.SimpleButton btnRDStart;
        private DevExpress.XtraEditors.SimpleButton btnProp1;
        private DevExpress.XtraEditors.SimpleButton btnProp2;
        private DevExpress.XtraEditors.SimpleButton btnPropOnther;
        private DevExpress.Utils.ImageCollection ilTool16;
        private DevExpress.XtraEditors.LabelControl lblRDTime;
        private System.Windows.Forms.PictureBox imgRDTB;
        private System.Windows.Forms.Panel pnlPlot;
    }
}
