namespace N3918.UIHost
{
    partial class FrameHostPageMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostPageMain));
            this.btnOP0 = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMF = new DevExpress.XtraEditors.PanelControl();
            this.btnBatStop = new DevExpress.XtraEditors.SimpleButton();
            this.pnlNavBar2 = new System.Windows.Forms.Panel();
            this.btnBatRDStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatRDStart = new DevExpress.XtraEditors.SimpleButton();
            this.pnlNavBar1 = new System.Windows.Forms.Panel();
            this.lblZTHint = new System.Windows.Forms.Label();
            this.lblZT2 = new System.Windows.Forms.Label();
            this.lblZT3 = new System.Windows.Forms.Label();
            this.lblZT1 = new System.Windows.Forms.Label();
            this.pnlHint = new System.Windows.Forms.Panel();
            this.pnlViewList = new System.Windows.Forms.Panel();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.pmChl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mIDOP0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDRDStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDRDStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDataFile = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMF)).BeginInit();
            this.pnlMF.SuspendLayout();
            this.pnlNavBar2.SuspendLayout();
            this.pnlNavBar1.SuspendLayout();
            this.pnlHint.SuspendLayout();
            this.pnlWork.SuspendLayout();
            this.pmChl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOP0
            // 
            this.btnOP0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOP0.ImageOptions.ImageIndex = 9;
            this.btnOP0.Location = new System.Drawing.Point(5, 16);
            this.btnOP0.Name = "btnOP0";
            this.btnOP0.Size = new System.Drawing.Size(187, 30);
            this.btnOP0.TabIndex = 0;
            this.btnOP0.Text = "电源模式1";
            // 
            // pnlMF
            // 
            this.pnlMF.Controls.Add(this.btnBatStop);
            this.pnlMF.Controls.Add(this.btnOP0);
            this.pnlMF.Location = new System.Drawing.Point(6, 6);
            this.pnlMF.Name = "pnlMF";
            this.pnlMF.Size = new System.Drawing.Size(197, 226);
            this.pnlMF.TabIndex = 6;
            // 
            // btnBatStop
            // 
            this.btnBatStop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatStop.ImageOptions.ImageIndex = 9;
            this.btnBatStop.Location = new System.Drawing.Point(5, 59);
            this.btnBatStop.Name = "btnBatStop";
            this.btnBatStop.Size = new System.Drawing.Size(187, 30);
            this.btnBatStop.TabIndex = 1;
            this.btnBatStop.Text = "批量OFF";
            this.btnBatStop.Click += new System.EventHandler(this.btnBatStop_Click);
            // 
            // pnlNavBar2
            // 
            this.pnlNavBar2.Controls.Add(this.pnlMF);
            this.pnlNavBar2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNavBar2.Location = new System.Drawing.Point(818, 0);
            this.pnlNavBar2.Name = "pnlNavBar2";
            this.pnlNavBar2.Size = new System.Drawing.Size(206, 706);
            this.pnlNavBar2.TabIndex = 8;
            // 
            // btnBatRDStop
            // 
            this.btnBatRDStop.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBatRDStop.ImageOptions.Image")));
            this.btnBatRDStop.Location = new System.Drawing.Point(10, 55);
            this.btnBatRDStop.Name = "btnBatRDStop";
            this.btnBatRDStop.Size = new System.Drawing.Size(40, 40);
            this.btnBatRDStop.TabIndex = 7;
            this.btnBatRDStop.Click += new System.EventHandler(this.btnBatRDStop_Click);
            // 
            // btnBatRDStart
            // 
            this.btnBatRDStart.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBatRDStart.ImageOptions.Image")));
            this.btnBatRDStart.Location = new System.Drawing.Point(10, 6);
            this.btnBatRDStart.Name = "btnBatRDStart";
            this.btnBatRDStart.Size = new System.Drawing.Size(40, 40);
            this.btnBatRDStart.TabIndex = 6;
            this.btnBatRDStart.Click += new System.EventHandler(this.btnBatRDStart_Click);
            // 
            // pnlNavBar1
            // 
            this.pnlNavBar1.Controls.Add(this.btnBatRDStop);
            this.pnlNavBar1.Controls.Add(this.btnBatRDStart);
            this.pnlNavBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavBar1.Location = new System.Drawing.Point(0, 0);
            this.pnlNavBar1.Name = "pnlNavBar1";
            this.pnlNavBar1.Size = new System.Drawing.Size(62, 706);
            this.pnlNavBar1.TabIndex = 7;
            // 
            // lblZTHint
            // 
            this.lblZTHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZTHint.BackColor = System.Drawing.Color.Transparent;
            this.lblZTHint.Location = new System.Drawing.Point(293, 3);
            this.lblZTHint.Name = "lblZTHint";
            this.lblZTHint.Size = new System.Drawing.Size(251, 20);
            this.lblZTHint.TabIndex = 3;
            this.lblZTHint.Text = "运行状态提示";
            this.lblZTHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZT2
            // 
            this.lblZT2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT2.BackColor = System.Drawing.Color.Lime;
            this.lblZT2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZT2.Location = new System.Drawing.Point(617, 3);
            this.lblZT2.Name = "lblZT2";
            this.lblZT2.Size = new System.Drawing.Size(61, 20);
            this.lblZT2.TabIndex = 2;
            this.lblZT2.Text = "运行";
            this.lblZT2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZT3
            // 
            this.lblZT3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT3.BackColor = System.Drawing.Color.Red;
            this.lblZT3.ForeColor = System.Drawing.Color.White;
            this.lblZT3.Location = new System.Drawing.Point(684, 3);
            this.lblZT3.Name = "lblZT3";
            this.lblZT3.Size = new System.Drawing.Size(61, 20);
            this.lblZT3.TabIndex = 1;
            this.lblZT3.Text = "错误";
            this.lblZT3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZT1
            // 
            this.lblZT1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT1.BackColor = System.Drawing.Color.Gray;
            this.lblZT1.Location = new System.Drawing.Point(550, 3);
            this.lblZT1.Name = "lblZT1";
            this.lblZT1.Size = new System.Drawing.Size(61, 20);
            this.lblZT1.TabIndex = 0;
            this.lblZT1.Text = "停止";
            this.lblZT1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlHint
            // 
            this.pnlHint.Controls.Add(this.lblZTHint);
            this.pnlHint.Controls.Add(this.lblZT2);
            this.pnlHint.Controls.Add(this.lblZT3);
            this.pnlHint.Controls.Add(this.lblZT1);
            this.pnlHint.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHint.Location = new System.Drawing.Point(0, 680);
            this.pnlHint.Name = "pnlHint";
            this.pnlHint.Size = new System.Drawing.Size(756, 26);
            this.pnlHint.TabIndex = 2;
            // 
            // pnlViewList
            // 
            this.pnlViewList.Location = new System.Drawing.Point(83, 75);
            this.pnlViewList.Margin = new System.Windows.Forms.Padding(2);
            this.pnlViewList.Name = "pnlViewList";
            this.pnlViewList.Size = new System.Drawing.Size(150, 80);
            this.pnlViewList.TabIndex = 0;
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.pnlViewList);
            this.pnlWork.Controls.Add(this.pnlHint);
            this.pnlWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWork.Location = new System.Drawing.Point(62, 0);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(756, 706);
            this.pnlWork.TabIndex = 6;
            // 
            // pmChl
            // 
            this.pmChl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDOP0,
            this.toolStripMenuItem1,
            this.mIDStop,
            this.toolStripMenuItem2,
            this.mIDRDStart,
            this.mIDRDStop,
            this.toolStripMenuItem5,
            this.mIDDataFile});
            this.pmChl.Name = "pmChl";
            this.pmChl.Size = new System.Drawing.Size(181, 154);
            // 
            // mIDOP0
            // 
            this.mIDOP0.Name = "mIDOP0";
            this.mIDOP0.Size = new System.Drawing.Size(148, 22);
            this.mIDOP0.Text = "OP0";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDStop
            // 
            this.mIDStop.Name = "mIDStop";
            this.mIDStop.Size = new System.Drawing.Size(180, 22);
            this.mIDStop.Text = "OFF";
            this.mIDStop.Click += new System.EventHandler(this.mIDStop_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDRDStart
            // 
            this.mIDRDStart.Name = "mIDRDStart";
            this.mIDRDStart.Size = new System.Drawing.Size(148, 22);
            this.mIDRDStart.Text = "开始记录数据";
            this.mIDRDStart.Click += new System.EventHandler(this.mIDRDStart_Click);
            // 
            // mIDRDStop
            // 
            this.mIDRDStop.Name = "mIDRDStop";
            this.mIDRDStop.Size = new System.Drawing.Size(148, 22);
            this.mIDRDStop.Text = "停止记录数据";
            this.mIDRDStop.Click += new System.EventHandler(this.mIDRDStop_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDDataFile
            // 
            this.mIDDataFile.Name = "mIDDataFile";
            this.mIDDataFile.Size = new System.Drawing.Size(148, 22);
            this.mIDDataFile.Text = "通道数据";
            this.mIDDataFile.Click += new System.EventHandler(this.mIDDataFile_Click);
            // 
            // FrameHostPageMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlNavBar2);
            this.Controls.Add(this.pnlNavBar1);
            this.Name = "FrameHostPageMain";
            this.Size = new System.Drawing.Size(1024, 706);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMF)).EndInit();
            this.pnlMF.ResumeLayout(false);
            this.pnlNavBar2.ResumeLayout(false);
            this.pnlNavBar1.ResumeLayout(false);
            this.pnlHint.ResumeLayout(false);
            this.pnlWork.ResumeLayout(false);
            this.pmChl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton btnOP0;
        private DevExpress.XtraEditors.PanelControl pnlMF;
        private System.Windows.Forms.Panel pnlNavBar2;
        private DevExpress.XtraEditors.SimpleButton btnBatRDStop;
        private DevExpress.XtraEditors.SimpleButton btnBatRDStart;
        private System.Windows.Forms.Panel pnlNavBar1;
        private System.Windows.Forms.Label lblZTHint;
        private System.Windows.Forms.Label lblZT2;
        private System.Windows.Forms.Label lblZT3;
        private System.Windows.Forms.Label lblZT1;
        private System.Windows.Forms.Panel pnlHint;
        private System.Windows.Forms.Panel pnlViewList;
        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnBatStop;
        private System.Windows.Forms.ContextMenuStrip pmChl;
        private System.Windows.Forms.ToolStripMenuItem mIDOP0;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mIDStop;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mIDRDStart;
        private System.Windows.Forms.ToolStripMenuItem mIDRDStop;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mIDDataFile;
    }
}
