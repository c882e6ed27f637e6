namespace N3410.UIHost
{
    partial class FrameHostPage
    {
        private System.ComponentModel.IContainer components = null;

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
            this.ilTool16 = new DevExpress.Utils.ImageCollection(this.components);
            this.pnlNavBar2 = new DevExpress.XtraEditors.PanelControl();
            this.pgcMF = new DevExpress.XtraTab.XtraTabControl();
            this.tbsSEQ = new DevExpress.XtraTab.XtraTabPage();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.pnlPlot = new DevExpress.XtraEditors.PanelControl();
            this.PnlOP = new DevExpress.XtraEditors.PanelControl();
            this.pnlOP2 = new DevExpress.XtraEditors.PanelControl();
            this.pnlPower = new DevExpress.XtraEditors.PanelControl();
            this.pnlNavBar1 = new DevExpress.XtraEditors.PanelControl();
            this.lblTXError = new System.Windows.Forms.Label();
            this.btnModeFunc = new DevExpress.XtraEditors.SimpleButton();
            this.btnProtect = new DevExpress.XtraEditors.SimpleButton();
            this.btnRDFile = new DevExpress.XtraEditors.SimpleButton();
            this.lblRDTime = new DevExpress.XtraEditors.LabelControl();
            this.pnlAllInput = new DevExpress.XtraEditors.PanelControl();
            this.lblAllInputTXT = new System.Windows.Forms.Label();
            this.lblAllInput = new DevExpress.XtraEditors.LabelControl();
            this.btnBatRDStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatRDStart = new DevExpress.XtraEditors.SimpleButton();
            this.splt1 = new DevExpress.XtraEditors.SplitterControl();
            this.pmModeFunc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mID_MF0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_MF1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_MF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_MF3 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNavBar2)).BeginInit();
            this.pnlNavBar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgcMF)).BeginInit();
            this.pgcMF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PnlOP)).BeginInit();
            this.PnlOP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOP2)).BeginInit();
            this.pnlOP2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNavBar1)).BeginInit();
            this.pnlNavBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAllInput)).BeginInit();
            this.pnlAllInput.SuspendLayout();
            this.pmModeFunc.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilTool16
            // 
            this.ilTool16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool16.ImageStream")));
            this.ilTool16.Images.SetKeyName(0, "04_01.png");
            this.ilTool16.Images.SetKeyName(1, "04_02.png");
            this.ilTool16.Images.SetKeyName(2, "04_03.png");
            this.ilTool16.Images.SetKeyName(3, "04_04.png");
            this.ilTool16.Images.SetKeyName(4, "04_05.png");
            this.ilTool16.Images.SetKeyName(5, "04_06.png");
            this.ilTool16.Images.SetKeyName(6, "04_07.png");
            this.ilTool16.Images.SetKeyName(7, "04_08.png");
            this.ilTool16.Images.SetKeyName(8, "04_09.png");
            this.ilTool16.Images.SetKeyName(9, "04_10.png");
            this.ilTool16.Images.SetKeyName(10, "play.png");
            this.ilTool16.Images.SetKeyName(11, "stop.png");
            this.ilTool16.Images.SetKeyName(12, "HistoryItem_16x16.png");
            this.ilTool16.Images.SetKeyName(13, "File.png");
            // 
            // pnlNavBar2
            // 
            this.pnlNavBar2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNavBar2.Controls.Add(this.pgcMF);
            resources.ApplyResources(this.pnlNavBar2, "pnlNavBar2");
            this.pnlNavBar2.Name = "pnlNavBar2";
            // 
            // pgcMF
            // 
            resources.ApplyResources(this.pgcMF, "pgcMF");
            this.pgcMF.Name = "pgcMF";
            this.pgcMF.SelectedTabPage = this.tbsSEQ;
            this.pgcMF.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbsSEQ});
            // 
            // tbsSEQ
            // 
            this.tbsSEQ.Name = "tbsSEQ";
            resources.ApplyResources(this.tbsSEQ, "tbsSEQ");
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.pnlPlot);
            this.pnlWork.Controls.Add(this.PnlOP);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // pnlPlot
            // 
            resources.ApplyResources(this.pnlPlot, "pnlPlot");
            this.pnlPlot.Name = "pnlPlot";
            // 
            // PnlOP
            // 
            this.PnlOP.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.PnlOP.Appearance.Options.UseBackColor = true;
            this.PnlOP.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PnlOP.Controls.Add(this.pnlOP2);
            resources.ApplyResources(this.PnlOP, "PnlOP");
            this.PnlOP.Name = "PnlOP";
            this.PnlOP.SizeChanged += new System.EventHandler(this.PnlOP_SizeChanged);
            // 
            // pnlOP2
            // 
            this.pnlOP2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlOP2.Controls.Add(this.pnlPower);
            this.pnlOP2.Controls.Add(this.pnlNavBar1);
            resources.ApplyResources(this.pnlOP2, "pnlOP2");
            this.pnlOP2.Name = "pnlOP2";
            // 
            // pnlPower
            // 
            this.pnlPower.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.pnlPower, "pnlPower");
            this.pnlPower.Name = "pnlPower";
            // 
            // pnlNavBar1
            // 
            this.pnlNavBar1.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.pnlNavBar1.Appearance.Options.UseBackColor = true;
            this.pnlNavBar1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNavBar1.Controls.Add(this.lblTXError);
            this.pnlNavBar1.Controls.Add(this.btnModeFunc);
            this.pnlNavBar1.Controls.Add(this.btnProtect);
            this.pnlNavBar1.Controls.Add(this.btnRDFile);
            this.pnlNavBar1.Controls.Add(this.lblRDTime);
            this.pnlNavBar1.Controls.Add(this.pnlAllInput);
            this.pnlNavBar1.Controls.Add(this.lblAllInput);
            this.pnlNavBar1.Controls.Add(this.btnBatRDStop);
            this.pnlNavBar1.Controls.Add(this.btnBatRDStart);
            resources.ApplyResources(this.pnlNavBar1, "pnlNavBar1");
            this.pnlNavBar1.Name = "pnlNavBar1";
            // 
            // lblTXError
            // 
            resources.ApplyResources(this.lblTXError, "lblTXError");
            this.lblTXError.BackColor = System.Drawing.Color.Red;
            this.lblTXError.ForeColor = System.Drawing.Color.White;
            this.lblTXError.Name = "lblTXError";
            // 
            // btnModeFunc
            // 
            this.btnModeFunc.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnModeFunc, "btnModeFunc");
            this.btnModeFunc.Name = "btnModeFunc";
            this.btnModeFunc.Click += new System.EventHandler(this.btnModeFunc_Click);
            // 
            // btnProtect
            // 
            resources.ApplyResources(this.btnProtect, "btnProtect");
            this.btnProtect.Name = "btnProtect";
            this.btnProtect.Click += new System.EventHandler(this.btnProtect_Click);
            // 
            // btnRDFile
            // 
            this.btnRDFile.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnRDFile.ImageOptions.ImageIndex")));
            this.btnRDFile.ImageOptions.ImageList = this.ilTool16;
            resources.ApplyResources(this.btnRDFile, "btnRDFile");
            this.btnRDFile.Name = "btnRDFile";
            // 
            // lblRDTime
            // 
            this.lblRDTime.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblRDTime.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblRDTime, "lblRDTime");
            this.lblRDTime.Name = "lblRDTime";
            // 
            // pnlAllInput
            // 
            resources.ApplyResources(this.pnlAllInput, "pnlAllInput");
            this.pnlAllInput.Controls.Add(this.lblAllInputTXT);
            this.pnlAllInput.Name = "pnlAllInput";
            // 
            // lblAllInputTXT
            // 
            this.lblAllInputTXT.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblAllInputTXT, "lblAllInputTXT");
            this.lblAllInputTXT.ForeColor = System.Drawing.Color.Black;
            this.lblAllInputTXT.Name = "lblAllInputTXT";
            // 
            // lblAllInput
            // 
            resources.ApplyResources(this.lblAllInput, "lblAllInput");
            this.lblAllInput.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblAllInput.Appearance.Options.UseForeColor = true;
            this.lblAllInput.Appearance.Options.UseTextOptions = true;
            this.lblAllInput.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAllInput.Name = "lblAllInput";
            // 
            // btnBatRDStop
            // 
            this.btnBatRDStop.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnBatRDStop.ImageOptions.ImageIndex")));
            this.btnBatRDStop.ImageOptions.ImageList = this.ilTool16;
            resources.ApplyResources(this.btnBatRDStop, "btnBatRDStop");
            this.btnBatRDStop.Name = "btnBatRDStop";
            // 
            // btnBatRDStart
            // 
            this.btnBatRDStart.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnBatRDStart.ImageOptions.ImageIndex")));
            this.btnBatRDStart.ImageOptions.ImageList = this.ilTool16;
            resources.ApplyResources(this.btnBatRDStart, "btnBatRDStart");
            this.btnBatRDStart.Name = "btnBatRDStart";
            // 
            // splt1
            // 
            resources.ApplyResources(this.splt1, "splt1");
            this.splt1.Name = "splt1";
            this.splt1.TabStop = false;
            // 
            // pmModeFunc
            // 
            this.pmModeFunc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mID_MF0,
            this.mID_MF1,
            this.mID_MF2,
            this.mID_MF3});
            this.pmModeFunc.Name = "pmList";
            resources.ApplyResources(this.pmModeFunc, "pmModeFunc");
            // 
            // mID_MF0
            // 
            this.mID_MF0.Name = "mID_MF0";
            resources.ApplyResources(this.mID_MF0, "mID_MF0");
            this.mID_MF0.Tag = "0";
            // 
            // mID_MF1
            // 
            this.mID_MF1.Name = "mID_MF1";
            resources.ApplyResources(this.mID_MF1, "mID_MF1");
            this.mID_MF1.Tag = "1";
            // 
            // mID_MF2
            // 
            this.mID_MF2.Name = "mID_MF2";
            resources.ApplyResources(this.mID_MF2, "mID_MF2");
            this.mID_MF2.Tag = "2";
            // 
            // mID_MF3
            // 
            this.mID_MF3.Name = "mID_MF3";
            resources.ApplyResources(this.mID_MF3, "mID_MF3");
            this.mID_MF3.Tag = "3";
            // 
            // FrameHostPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splt1);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlNavBar2);
            this.Name = "FrameHostPage";
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNavBar2)).EndInit();
            this.pnlNavBar2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pgcMF)).EndInit();
            this.pgcMF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PnlOP)).EndInit();
            this.PnlOP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlOP2)).EndInit();
            this.pnlOP2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNavBar1)).EndInit();
            this.pnlNavBar1.ResumeLayout(false);
            this.pnlNavBar1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAllInput)).EndInit();
            this.pnlAllInput.ResumeLayout(false);
            this.pmModeFunc.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.Utils.ImageCollection ilTool16;
        private DevExpress.XtraEditors.PanelControl pnlNavBar2;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraTab.XtraTabControl pgcMF;
        private DevExpress.XtraTab.XtraTabPage tbsSEQ;
        private DevExpress.XtraEditors.PanelControl pnlPlot;
        private DevExpress.XtraEditors.PanelControl pnlNavBar1;
        private DevExpress.XtraEditors.SimpleButton btnRDFile;
        private DevExpress.XtraEditors.LabelControl lblRDTime;
        private DevExpress.XtraEditors.PanelControl pnlAllInput;
        private System.Windows.Forms.Label lblAllInputTXT;
        private DevExpress.XtraEditors.LabelControl lblAllInput;
        private DevExpress.XtraEditors.SimpleButton btnBatRDStop;
        private DevExpress.XtraEditors.SimpleButton btnBatRDStart;
        private DevExpress.XtraEditors.PanelControl pnlPower;
        private DevExpress.XtraEditors.SplitterControl splt1;
        private DevExpress.XtraEditors.SimpleButton btnProtect;
        private DevExpress.XtraEditors.SimpleButton btnModeFunc;
        private System.Windows.Forms.ContextMenuStrip pmModeFunc;
        private System.Windows.Forms.ToolStripMenuItem mID_MF0;
        private System.Windows.Forms.ToolStripMenuItem mID_MF1;
        private System.Windows.Forms.ToolStripMenuItem mID_MF2;
        private System.Windows.Forms.ToolStripMenuItem mID_MF3;
        private DevExpress.XtraEditors.PanelControl PnlOP;
        private DevExpress.XtraEditors.PanelControl pnlOP2;
        private System.Windows.Forms.Label lblTXError;
    }
}
