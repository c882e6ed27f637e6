namespace N6148.UIHost
{
    using DevExpress.XtraEditors;
    using System.Windows.Forms;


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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostPageMain));
            this.btnMFCC = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMF = new DevExpress.XtraEditors.PanelControl();
            this.btnMFOCP = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFVon = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCP = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCR = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevProtect = new DevExpress.XtraEditors.SimpleButton();
            this.btnON = new DevExpress.XtraEditors.SimpleButton();
            this.btnOFF = new DevExpress.XtraEditors.SimpleButton();
            this.pnlNavBar2 = new System.Windows.Forms.Panel();
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.lblZHRet6S2 = new System.Windows.Forms.Label();
            this.lblZHRet6S1 = new System.Windows.Forms.Label();
            this.lblZHRet5S2 = new System.Windows.Forms.Label();
            this.lblZHRet5S1 = new System.Windows.Forms.Label();
            this.lblZHRet4S2 = new System.Windows.Forms.Label();
            this.lblZHRet4S1 = new System.Windows.Forms.Label();
            this.lblZHRet3S2 = new System.Windows.Forms.Label();
            this.lblZHRet3S1 = new System.Windows.Forms.Label();
            this.lblZHRet2S2 = new System.Windows.Forms.Label();
            this.lblZHRet2S1 = new System.Windows.Forms.Label();
            this.lblZHRet1S2 = new System.Windows.Forms.Label();
            this.lblZHRet1S1 = new System.Windows.Forms.Label();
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
            this.mIDMFCC = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCR = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDMFVon = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFOCP = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDLine4 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDevProtect = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDLine1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDON = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDLine2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDRDStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDRDStop = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDLine3 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDataFile = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMF)).BeginInit();
            this.pnlMF.SuspendLayout();
            this.pnlNavBar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.pnlNavBar1.SuspendLayout();
            this.pnlHint.SuspendLayout();
            this.pnlWork.SuspendLayout();
            this.pmChl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMFCC
            // 
            this.btnMFCC.ImageOptions.ImageIndex = 9;
            this.btnMFCC.Location = new System.Drawing.Point(5, 16);
            this.btnMFCC.Name = "btnMFCC";
            this.btnMFCC.Size = new System.Drawing.Size(180, 25);
            this.btnMFCC.TabIndex = 0;
            this.btnMFCC.Text = "CC模式";
            // 
            // pnlMF
            // 
            this.pnlMF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMF.Controls.Add(this.btnMFOCP);
            this.pnlMF.Controls.Add(this.btnMFVon);
            this.pnlMF.Controls.Add(this.btnMFCP);
            this.pnlMF.Controls.Add(this.btnMFCR);
            this.pnlMF.Controls.Add(this.btnMFCC);
            this.pnlMF.Controls.Add(this.btnDevProtect);
            this.pnlMF.Controls.Add(this.btnON);
            this.pnlMF.Controls.Add(this.btnOFF);
            this.pnlMF.Location = new System.Drawing.Point(6, 4);
            this.pnlMF.Name = "pnlMF";
            this.pnlMF.Size = new System.Drawing.Size(193, 387);
            this.pnlMF.TabIndex = 6;
            // 
            // btnMFOCP
            // 
            this.btnMFOCP.ImageOptions.ImageIndex = 9;
            this.btnMFOCP.Location = new System.Drawing.Point(5, 128);
            this.btnMFOCP.Name = "btnMFOCP";
            this.btnMFOCP.Size = new System.Drawing.Size(180, 25);
            this.btnMFOCP.TabIndex = 4;
            this.btnMFOCP.Text = "OCP模式";
            // 
            // btnMFVon
            // 
            this.btnMFVon.ImageOptions.ImageIndex = 9;
            this.btnMFVon.Location = new System.Drawing.Point(5, 100);
            this.btnMFVon.Name = "btnMFVon";
            this.btnMFVon.Size = new System.Drawing.Size(180, 25);
            this.btnMFVon.TabIndex = 3;
            this.btnMFVon.Text = "VonVoff";
            // 
            // btnMFCP
            // 
            this.btnMFCP.ImageOptions.ImageIndex = 9;
            this.btnMFCP.Location = new System.Drawing.Point(5, 72);
            this.btnMFCP.Name = "btnMFCP";
            this.btnMFCP.Size = new System.Drawing.Size(180, 25);
            this.btnMFCP.TabIndex = 2;
            this.btnMFCP.Text = "CP模式";
            // 
            // btnMFCR
            // 
            this.btnMFCR.ImageOptions.ImageIndex = 9;
            this.btnMFCR.Location = new System.Drawing.Point(5, 39);
            this.btnMFCR.Name = "btnMFCR";
            this.btnMFCR.Size = new System.Drawing.Size(180, 25);
            this.btnMFCR.TabIndex = 1;
            this.btnMFCR.Text = "CR模式";
            // 
            // btnDevProtect
            // 
            this.btnDevProtect.ImageOptions.ImageIndex = 9;
            this.btnDevProtect.Location = new System.Drawing.Point(5, 167);
            this.btnDevProtect.Name = "btnDevProtect";
            this.btnDevProtect.Size = new System.Drawing.Size(180, 25);
            this.btnDevProtect.TabIndex = 5;
            this.btnDevProtect.Text = "保护设置";
            this.btnDevProtect.Click += new System.EventHandler(this.btnDevOption_Click);
            // 
            // btnON
            // 
            this.btnON.ImageOptions.ImageIndex = 9;
            this.btnON.Location = new System.Drawing.Point(5, 206);
            this.btnON.Name = "btnON";
            this.btnON.Size = new System.Drawing.Size(180, 25);
            this.btnON.TabIndex = 6;
            this.btnON.Text = "批量ON";
            this.btnON.Click += new System.EventHandler(this.btnBatON_Click);
            // 
            // btnOFF
            // 
            this.btnOFF.ImageOptions.ImageIndex = 9;
            this.btnOFF.Location = new System.Drawing.Point(5, 237);
            this.btnOFF.Name = "btnOFF";
            this.btnOFF.Size = new System.Drawing.Size(180, 25);
            this.btnOFF.TabIndex = 7;
            this.btnOFF.Text = "批量OFF";
            this.btnOFF.Click += new System.EventHandler(this.btnBatOFF_Click);
            // 
            // pnlNavBar2
            // 
            this.pnlNavBar2.Controls.Add(this.grpZHRet);
            this.pnlNavBar2.Controls.Add(this.pnlMF);
            this.pnlNavBar2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNavBar2.Location = new System.Drawing.Point(818, 0);
            this.pnlNavBar2.Name = "pnlNavBar2";
            this.pnlNavBar2.Size = new System.Drawing.Size(206, 706);
            this.pnlNavBar2.TabIndex = 8;
            // 
            // grpZHRet
            // 
            this.grpZHRet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.grpZHRet.Location = new System.Drawing.Point(6, 455);
            this.grpZHRet.Name = "grpZHRet";
            this.grpZHRet.Size = new System.Drawing.Size(193, 241);
            this.grpZHRet.TabIndex = 7;
            this.grpZHRet.Text = "运行信息";
            // 
            // lblZHRet6S2
            // 
            this.lblZHRet6S2.Location = new System.Drawing.Point(96, 182);
            this.lblZHRet6S2.Name = "lblZHRet6S2";
            this.lblZHRet6S2.Size = new System.Drawing.Size(92, 20);
            this.lblZHRet6S2.TabIndex = 11;
            this.lblZHRet6S2.Text = "label2";
            this.lblZHRet6S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet6S1
            // 
            this.lblZHRet6S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet6S1.Location = new System.Drawing.Point(5, 182);
            this.lblZHRet6S1.Name = "lblZHRet6S1";
            this.lblZHRet6S1.Size = new System.Drawing.Size(85, 20);
            this.lblZHRet6S1.TabIndex = 10;
            this.lblZHRet6S1.Text = "label1";
            // 
            // lblZHRet5S2
            // 
            this.lblZHRet5S2.Location = new System.Drawing.Point(96, 153);
            this.lblZHRet5S2.Name = "lblZHRet5S2";
            this.lblZHRet5S2.Size = new System.Drawing.Size(92, 20);
            this.lblZHRet5S2.TabIndex = 9;
            this.lblZHRet5S2.Text = "label2";
            this.lblZHRet5S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet5S1
            // 
            this.lblZHRet5S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet5S1.AutoEllipsis = true;
            this.lblZHRet5S1.Location = new System.Drawing.Point(5, 153);
            this.lblZHRet5S1.Name = "lblZHRet5S1";
            this.lblZHRet5S1.Size = new System.Drawing.Size(85, 20);
            this.lblZHRet5S1.TabIndex = 8;
            this.lblZHRet5S1.Text = "label1";
            // 
            // lblZHRet4S2
            // 
            this.lblZHRet4S2.Location = new System.Drawing.Point(96, 124);
            this.lblZHRet4S2.Name = "lblZHRet4S2";
            this.lblZHRet4S2.Size = new System.Drawing.Size(92, 20);
            this.lblZHRet4S2.TabIndex = 7;
            this.lblZHRet4S2.Text = "label2";
            this.lblZHRet4S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet4S1
            // 
            this.lblZHRet4S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet4S1.AutoEllipsis = true;
            this.lblZHRet4S1.Location = new System.Drawing.Point(5, 124);
            this.lblZHRet4S1.Name = "lblZHRet4S1";
            this.lblZHRet4S1.Size = new System.Drawing.Size(85, 20);
            this.lblZHRet4S1.TabIndex = 6;
            this.lblZHRet4S1.Text = "label1";
            // 
            // lblZHRet3S2
            // 
            this.lblZHRet3S2.Location = new System.Drawing.Point(96, 95);
            this.lblZHRet3S2.Name = "lblZHRet3S2";
            this.lblZHRet3S2.Size = new System.Drawing.Size(92, 20);
            this.lblZHRet3S2.TabIndex = 5;
            this.lblZHRet3S2.Text = "label2";
            this.lblZHRet3S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet3S1
            // 
            this.lblZHRet3S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet3S1.AutoEllipsis = true;
            this.lblZHRet3S1.Location = new System.Drawing.Point(5, 95);
            this.lblZHRet3S1.Name = "lblZHRet3S1";
            this.lblZHRet3S1.Size = new System.Drawing.Size(85, 20);
            this.lblZHRet3S1.TabIndex = 4;
            this.lblZHRet3S1.Text = "label1";
            // 
            // lblZHRet2S2
            // 
            this.lblZHRet2S2.Location = new System.Drawing.Point(96, 66);
            this.lblZHRet2S2.Name = "lblZHRet2S2";
            this.lblZHRet2S2.Size = new System.Drawing.Size(92, 20);
            this.lblZHRet2S2.TabIndex = 3;
            this.lblZHRet2S2.Text = "label2";
            this.lblZHRet2S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet2S1
            // 
            this.lblZHRet2S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet2S1.AutoEllipsis = true;
            this.lblZHRet2S1.Location = new System.Drawing.Point(5, 66);
            this.lblZHRet2S1.Name = "lblZHRet2S1";
            this.lblZHRet2S1.Size = new System.Drawing.Size(85, 20);
            this.lblZHRet2S1.TabIndex = 2;
            this.lblZHRet2S1.Text = "label1";
            // 
            // lblZHRet1S2
            // 
            this.lblZHRet1S2.Location = new System.Drawing.Point(96, 37);
            this.lblZHRet1S2.Name = "lblZHRet1S2";
            this.lblZHRet1S2.Size = new System.Drawing.Size(92, 20);
            this.lblZHRet1S2.TabIndex = 1;
            this.lblZHRet1S2.Text = "label2";
            this.lblZHRet1S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet1S1
            // 
            this.lblZHRet1S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet1S1.AutoEllipsis = true;
            this.lblZHRet1S1.Location = new System.Drawing.Point(5, 37);
            this.lblZHRet1S1.Name = "lblZHRet1S1";
            this.lblZHRet1S1.Size = new System.Drawing.Size(85, 20);
            this.lblZHRet1S1.TabIndex = 0;
            this.lblZHRet1S1.Text = "label1";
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
            this.mIDMFCC,
            this.mIDMFCR,
            this.mIDMFCP,
            this.toolStripSeparator1,
            this.mIDMFVon,
            this.mIDMFOCP,
            this.mIDLine4,
            this.mIDDevProtect,
            this.mIDLine1,
            this.mIDON,
            this.mIDOFF,
            this.mIDLine2,
            this.mIDRDStart,
            this.mIDRDStop,
            this.mIDLine3,
            this.mIDDataFile});
            this.pmChl.Name = "pmChl";
            this.pmChl.Size = new System.Drawing.Size(149, 276);
            // 
            // mIDMFCC
            // 
            this.mIDMFCC.Name = "mIDMFCC";
            this.mIDMFCC.Size = new System.Drawing.Size(148, 22);
            this.mIDMFCC.Text = "OP0";
            // 
            // mIDMFCR
            // 
            this.mIDMFCR.Name = "mIDMFCR";
            this.mIDMFCR.Size = new System.Drawing.Size(148, 22);
            this.mIDMFCR.Text = "OP2";
            // 
            // mIDMFCP
            // 
            this.mIDMFCP.Name = "mIDMFCP";
            this.mIDMFCP.Size = new System.Drawing.Size(148, 22);
            this.mIDMFCP.Text = "OP1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDMFVon
            // 
            this.mIDMFVon.Name = "mIDMFVon";
            this.mIDMFVon.Size = new System.Drawing.Size(148, 22);
            this.mIDMFVon.Text = "OP1";
            // 
            // mIDMFOCP
            // 
            this.mIDMFOCP.Name = "mIDMFOCP";
            this.mIDMFOCP.Size = new System.Drawing.Size(148, 22);
            this.mIDMFOCP.Text = "OP1";
            // 
            // mIDLine4
            // 
            this.mIDLine4.Name = "mIDLine4";
            this.mIDLine4.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDDevProtect
            // 
            this.mIDDevProtect.Name = "mIDDevProtect";
            this.mIDDevProtect.Size = new System.Drawing.Size(148, 22);
            this.mIDDevProtect.Text = "DevOption";
            this.mIDDevProtect.Click += new System.EventHandler(this.mIDDevOption_Click);
            // 
            // mIDLine1
            // 
            this.mIDLine1.Name = "mIDLine1";
            this.mIDLine1.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDON
            // 
            this.mIDON.Name = "mIDON";
            this.mIDON.Size = new System.Drawing.Size(148, 22);
            this.mIDON.Text = "ON";
            this.mIDON.Click += new System.EventHandler(this.mIDON_Click);
            // 
            // mIDOFF
            // 
            this.mIDOFF.Name = "mIDOFF";
            this.mIDOFF.Size = new System.Drawing.Size(148, 22);
            this.mIDOFF.Text = "OFF";
            this.mIDOFF.Click += new System.EventHandler(this.mIDOFF_Click);
            // 
            // mIDLine2
            // 
            this.mIDLine2.Name = "mIDLine2";
            this.mIDLine2.Size = new System.Drawing.Size(145, 6);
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
            // mIDLine3
            // 
            this.mIDLine3.Name = "mIDLine3";
            this.mIDLine3.Size = new System.Drawing.Size(145, 6);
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
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.pnlNavBar1.ResumeLayout(false);
            this.pnlHint.ResumeLayout(false);
            this.pnlWork.ResumeLayout(false);
            this.pmChl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SimpleButton btnMFCC;
        private PanelControl pnlMF;
        private Panel pnlNavBar2;
        private SimpleButton btnBatRDStop;
        private SimpleButton btnBatRDStart;
        private Panel pnlNavBar1;
        private Label lblZTHint;
        private Label lblZT2;
        private Label lblZT3;
        private Label lblZT1;
        private Panel pnlHint;
        private Panel pnlViewList;
        private Panel pnlWork;
        private SimpleButton btnOFF;
        private ContextMenuStrip pmChl;
        private ToolStripMenuItem mIDMFCC;
        private ToolStripSeparator mIDLine1;
        private ToolStripMenuItem mIDOFF;
        private ToolStripSeparator mIDLine2;
        private ToolStripMenuItem mIDRDStart;
        private ToolStripMenuItem mIDRDStop;
        private ToolStripSeparator mIDLine3;
        private ToolStripMenuItem mIDDataFile;
        private SimpleButton btnMFCP;
        private SimpleButton btnMFCR;
        private ToolStripMenuItem mIDMFCR;
        private ToolStripMenuItem mIDMFCP;
        private SimpleButton btnON;
        private ToolStripMenuItem mIDON;
        private SimpleButton btnDevProtect;
        private ToolStripMenuItem mIDDevProtect;
        private ToolStripSeparator mIDLine4;
        private SimpleButton btnMFOCP;
        private SimpleButton btnMFVon;
        private ToolStripMenuItem mIDMFOCP;
        private ToolStripMenuItem mIDMFVon;
        private ToolStripSeparator toolStripSeparator1;
        private GroupControl grpZHRet;
        private Label lblZHRet5S2;
        private Label lblZHRet5S1;
        private Label lblZHRet4S2;
        private Label lblZHRet4S1;
        private Label lblZHRet3S2;
        private Label lblZHRet3S1;
        private Label lblZHRet2S2;
        private Label lblZHRet2S1;
        private Label lblZHRet1S2;
        private Label lblZHRet1S1;
        private Label lblZHRet6S2;
        private Label lblZHRet6S1;
    }
}
