namespace N8352.UIHost
{
    partial class FrameHostPage
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostPage));
            this.ilTool16 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnRDStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnRDStart = new DevExpress.XtraEditors.SimpleButton();
            this.lblRDTime = new DevExpress.XtraEditors.LabelControl();
            this.imgRDTB = new System.Windows.Forms.PictureBox();
            this.pnlRDTime = new System.Windows.Forms.Panel();
            this.btnRDFile = new DevExpress.XtraEditors.SimpleButton();
            this.grpWorks = new System.Windows.Forms.GroupBox();
            this.pnlPlot = new System.Windows.Forms.Panel();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.grpDisplayText = new System.Windows.Forms.GroupBox();
            this.pnlBtn2 = new System.Windows.Forms.Panel();
            this.pnlMF = new System.Windows.Forms.Panel();
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.lblZHRet6S2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet6S1 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet5S2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet5S1 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet4S2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet4S1 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet3S2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet3S1 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet2S2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet2S1 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet1S2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet1S1 = new DevExpress.XtraEditors.LabelControl();
            this.btnMFTestDelay = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFBattery = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFSEQ = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFSOC = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCharge = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFPower = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatON = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevProtect = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatOFF = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevOnther = new DevExpress.XtraEditors.SimpleButton();
            this.grpModeFunc = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRDTB)).BeginInit();
            this.pnlRDTime.SuspendLayout();
            this.grpWorks.SuspendLayout();
            this.pnl1.SuspendLayout();
            this.pnlBtn2.SuspendLayout();
            this.pnlMF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.grpModeFunc.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilTool16
            // 
            this.ilTool16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool16.ImageStream")));
            this.ilTool16.Images.SetKeyName(0, "22.png");
            this.ilTool16.Images.SetKeyName(1, "33.png");
            this.ilTool16.Images.SetKeyName(2, "111.png");
            this.ilTool16.Images.SetKeyName(3, "File.png");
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
            // pnlRDTime
            // 
            resources.ApplyResources(this.pnlRDTime, "pnlRDTime");
            this.pnlRDTime.Controls.Add(this.lblRDTime);
            this.pnlRDTime.Controls.Add(this.imgRDTB);
            this.pnlRDTime.Name = "pnlRDTime";
            // 
            // btnRDFile
            // 
            resources.ApplyResources(this.btnRDFile, "btnRDFile");
            this.btnRDFile.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnRDFile.ImageOptions.ImageIndex")));
            this.btnRDFile.ImageOptions.ImageList = this.ilTool16;
            this.btnRDFile.Name = "btnRDFile";
            this.btnRDFile.Click += new System.EventHandler(this.btnRDFile_Click);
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
            // pnl1
            // 
            this.pnl1.Controls.Add(this.grpWorks);
            this.pnl1.Controls.Add(this.grpDisplayText);
            this.pnl1.Controls.Add(this.pnlBtn2);
            resources.ApplyResources(this.pnl1, "pnl1");
            this.pnl1.Name = "pnl1";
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
            this.pnlBtn2.Controls.Add(this.btnRDFile);
            resources.ApplyResources(this.pnlBtn2, "pnlBtn2");
            this.pnlBtn2.Name = "pnlBtn2";
            // 
            // pnlMF
            // 
            this.pnlMF.Controls.Add(this.grpZHRet);
            this.pnlMF.Controls.Add(this.btnMFTestDelay);
            this.pnlMF.Controls.Add(this.btnMFBattery);
            this.pnlMF.Controls.Add(this.btnMFSEQ);
            this.pnlMF.Controls.Add(this.btnMFSOC);
            this.pnlMF.Controls.Add(this.btnMFCharge);
            this.pnlMF.Controls.Add(this.btnMFPower);
            this.pnlMF.Controls.Add(this.btnBatON);
            this.pnlMF.Controls.Add(this.btnDevProtect);
            this.pnlMF.Controls.Add(this.btnBatOFF);
            this.pnlMF.Controls.Add(this.btnDevOnther);
            resources.ApplyResources(this.pnlMF, "pnlMF");
            this.pnlMF.Name = "pnlMF";
            // 
            // grpZHRet
            // 
            this.grpZHRet.Controls.Add(this.lblZHRet6S2);
            this.grpZHRet.Controls.Add(this.lblZHRet6S1);
            this.grpZHRet.Controls.Add(this.lblZHRet5S2);
            this.grpZHRet.Controls.Add(this.lblZHRet5S1);
            this.grpZHRet.Controls.Add(this.lblZHRet4S2);
            this.grpZHRet.Controls.Add(this.lblZHRet4S1);
            this.grpZHRet.Controls.Add(this.lblZHRet3S2);
            this.grpZHRet.Controls.Add(this.lblZHRet3S1);
            this.grpZHRet.Controls.Add(this.lblZHRet2S2);
            this.grpZHRet.Controls.Add(this.lblZHRet2S1);
            this.grpZHRet.Controls.Add(this.lblZHRet1S2);
            this.grpZHRet.Controls.Add(this.lblZHRet1S1);
            resources.ApplyResources(this.grpZHRet, "grpZHRet");
            this.grpZHRet.Name = "grpZHRet";
            // 
            // lblZHRet6S2
            // 
            resources.ApplyResources(this.lblZHRet6S2, "lblZHRet6S2");
            this.lblZHRet6S2.Name = "lblZHRet6S2";
            // 
            // lblZHRet6S1
            // 
            resources.ApplyResources(this.lblZHRet6S1, "lblZHRet6S1");
            this.lblZHRet6S1.AutoEllipsis = true;
            this.lblZHRet6S1.Name = "lblZHRet6S1";
            // 
            // lblZHRet5S2
            // 
            resources.ApplyResources(this.lblZHRet5S2, "lblZHRet5S2");
            this.lblZHRet5S2.Name = "lblZHRet5S2";
            // 
            // lblZHRet5S1
            // 
            resources.ApplyResources(this.lblZHRet5S1, "lblZHRet5S1");
            this.lblZHRet5S1.AutoEllipsis = true;
            this.lblZHRet5S1.Name = "lblZHRet5S1";
            // 
            // lblZHRet4S2
            // 
            resources.ApplyResources(this.lblZHRet4S2, "lblZHRet4S2");
            this.lblZHRet4S2.Name = "lblZHRet4S2";
            // 
            // lblZHRet4S1
            // 
            resources.ApplyResources(this.lblZHRet4S1, "lblZHRet4S1");
            this.lblZHRet4S1.AutoEllipsis = true;
            this.lblZHRet4S1.Name = "lblZHRet4S1";
            // 
            // lblZHRet3S2
            // 
            resources.ApplyResources(this.lblZHRet3S2, "lblZHRet3S2");
            this.lblZHRet3S2.Name = "lblZHRet3S2";
            // 
            // lblZHRet3S1
            // 
            resources.ApplyResources(this.lblZHRet3S1, "lblZHRet3S1");
            this.lblZHRet3S1.AutoEllipsis = true;
            this.lblZHRet3S1.Name = "lblZHRet3S1";
            // 
            // lblZHRet2S2
            // 
            resources.ApplyResources(this.lblZHRet2S2, "lblZHRet2S2");
            this.lblZHRet2S2.Name = "lblZHRet2S2";
            // 
            // lblZHRet2S1
            // 
            resources.ApplyResources(this.lblZHRet2S1, "lblZHRet2S1");
            this.lblZHRet2S1.AutoEllipsis = true;
            this.lblZHRet2S1.Name = "lblZHRet2S1";
            // 
            // lblZHRet1S2
            // 
            resources.ApplyResources(this.lblZHRet1S2, "lblZHRet1S2");
            this.lblZHRet1S2.Name = "lblZHRet1S2";
            // 
            // lblZHRet1S1
            // 
            resources.ApplyResources(this.lblZHRet1S1, "lblZHRet1S1");
            this.lblZHRet1S1.AutoEllipsis = true;
            this.lblZHRet1S1.Name = "lblZHRet1S1";
            // 
            // btnMFTestDelay
            // 
            resources.ApplyResources(this.btnMFTestDelay, "btnMFTestDelay");
            this.btnMFTestDelay.Name = "btnMFTestDelay";
            // 
            // btnMFBattery
            // 
            resources.ApplyResources(this.btnMFBattery, "btnMFBattery");
            this.btnMFBattery.Name = "btnMFBattery";
            // 
            // btnMFSEQ
            // 
            resources.ApplyResources(this.btnMFSEQ, "btnMFSEQ");
            this.btnMFSEQ.Name = "btnMFSEQ";
            // 
            // btnMFSOC
            // 
            resources.ApplyResources(this.btnMFSOC, "btnMFSOC");
            this.btnMFSOC.Name = "btnMFSOC";
            // 
            // btnMFCharge
            // 
            resources.ApplyResources(this.btnMFCharge, "btnMFCharge");
            this.btnMFCharge.Name = "btnMFCharge";
            // 
            // btnMFPower
            // 
            resources.ApplyResources(this.btnMFPower, "btnMFPower");
            this.btnMFPower.Name = "btnMFPower";
            // 
            // btnBatON
            // 
            resources.ApplyResources(this.btnBatON, "btnBatON");
            this.btnBatON.Name = "btnBatON";
            // 
            // btnDevProtect
            // 
            resources.ApplyResources(this.btnDevProtect, "btnDevProtect");
            this.btnDevProtect.Name = "btnDevProtect";
            // 
            // btnBatOFF
            // 
            resources.ApplyResources(this.btnBatOFF, "btnBatOFF");
            this.btnBatOFF.Name = "btnBatOFF";
            // 
            // btnDevOnther
            // 
            resources.ApplyResources(this.btnDevOnther, "btnDevOnther");
            this.btnDevOnther.Name = "btnDevOnther";
            // 
            // grpModeFunc
            // 
            this.grpModeFunc.Controls.Add(this.pnlMF);
            resources.ApplyResources(this.grpModeFunc, "grpModeFunc");
            this.grpModeFunc.Name = "grpModeFunc";
            this.grpModeFunc.TabStop = false;
            // 
            // FrameHostPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnl1);
            this.Controls.Add(this.grpModeFunc);
            this.Name = "FrameHostPage";
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRDTB)).EndInit();
            this.pnlRDTime.ResumeLayout(false);
            this.grpWorks.ResumeLayout(false);
            this.pnl1.ResumeLayout(false);
            this.pnlBtn2.ResumeLayout(false);
            this.pnlMF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.grpModeFunc.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.Utils.ImageCollection ilTool16;
        private DevExpress.XtraEditors.SimpleButton btnRDStop;
        private DevExpress.XtraEditors.SimpleButton btnRDStart;
        private DevExpress.XtraEditors.LabelControl lblRDTime;
        private System.Windows.Forms.PictureBox imgRDTB;
        private System.Windows.Forms.Panel pnlRDTime;
        private DevExpress.XtraEditors.SimpleButton btnRDFile;
        private System.Windows.Forms.GroupBox grpWorks;
        private System.Windows.Forms.Panel pnlPlot;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.GroupBox grpDisplayText;
        private System.Windows.Forms.Panel pnlBtn2;
        private System.Windows.Forms.Panel pnlMF;
        private System.Windows.Forms.GroupBox grpModeFunc;
        private DevExpress.XtraEditors.SimpleButton btnMFTestDelay;
        private DevExpress.XtraEditors.SimpleButton btnMFBattery;
        private DevExpress.XtraEditors.SimpleButton btnMFSEQ;
        private DevExpress.XtraEditors.SimpleButton btnMFSOC;
        private DevExpress.XtraEditors.SimpleButton btnMFCharge;
        private DevExpress.XtraEditors.SimpleButton btnMFPower;
        private DevExpress.XtraEditors.SimpleButton btnBatON;
        private DevExpress.XtraEditors.SimpleButton btnDevProtect;
        private DevExpress.XtraEditors.SimpleButton btnBatOFF;
        private DevExpress.XtraEditors.SimpleButton btnDevOnther;
        private DevExpress.XtraEditors.GroupControl grpZHRet;
        private DevExpress.XtraEditors.LabelControl lblZHRet6S2;
        private DevExpress.XtraEditors.LabelControl lblZHRet6S1;
        private DevExpress.XtraEditors.LabelControl lblZHRet5S2;
        private DevExpress.XtraEditors.LabelControl lblZHRet5S1;
        private DevExpress.XtraEditors.LabelControl lblZHRet4S2;
        private DevExpress.XtraEditors.LabelControl lblZHRet4S1;
        private DevExpress.XtraEditors.LabelControl lblZHRet3S2;
        private DevExpress.XtraEditors.LabelControl lblZHRet3S1;
        private DevExpress.XtraEditors.LabelControl lblZHRet2S2;
        private DevExpress.XtraEditors.LabelControl lblZHRet2S1;
        private DevExpress.XtraEditors.LabelControl lblZHRet1S2;
        private DevExpress.XtraEditors.LabelControl lblZHRet1S1;
    }
}
