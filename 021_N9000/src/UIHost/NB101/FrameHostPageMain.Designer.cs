namespace N9000.UIHost.NB101
{
    /// <summary>
    /// CSTX的控制器主要功能界面
    /// </summary>
    partial class FrameHostPageMain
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlNavBar2 = new System.Windows.Forms.Panel();
            this.pnlMF = new System.Windows.Forms.Panel();
            this.btnRDStop2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnRDStart2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFQC = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFTestDelay = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFBattery = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFSEQ = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFSOC = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCharge = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFPower = new DevExpress.XtraEditors.SimpleButton();
            this.btnQSSOC = new DevExpress.XtraEditors.SimpleButton();
            this.btnQSSEQ = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatON = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevProtect = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatOFF = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevOnther = new DevExpress.XtraEditors.SimpleButton();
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
            this.lblZTHint = new DevExpress.XtraEditors.LabelControl();
            this.lblZT2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZT3 = new DevExpress.XtraEditors.LabelControl();
            this.lblZT1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlHint = new System.Windows.Forms.Panel();
            this.lblZT4SaveDat = new DevExpress.XtraEditors.LabelControl();
            this.pnlViewList = new System.Windows.Forms.Panel();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.pnlViewCard = new System.Windows.Forms.Panel();
            this.pmChl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mIDMFPower = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCharge = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFBattery = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFSEQ = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFSOC = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFTestDelay = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFQC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDQSSEQ = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDQSSOC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDON = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDevProtect = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDDevOnther = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDRDStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDRDStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem99 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDataFile = new System.Windows.Forms.ToolStripMenuItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barbtnVT1 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnVT2 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnVT2_1 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnVT2_2 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnVT2_3 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnVT2_4 = new DevExpress.XtraBars.BarButtonItem();
            this.pmView = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pnlNavBar2.SuspendLayout();
            this.pnlMF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.pnlHint.SuspendLayout();
            this.pnlWork.SuspendLayout();
            this.pmChl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmView)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlNavBar2
            // 
            this.pnlNavBar2.Controls.Add(this.pnlMF);
            this.pnlNavBar2.Controls.Add(this.grpZHRet);
            this.pnlNavBar2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNavBar2.Location = new System.Drawing.Point(802, 0);
            this.pnlNavBar2.Name = "pnlNavBar2";
            this.pnlNavBar2.Size = new System.Drawing.Size(222, 782);
            this.pnlNavBar2.TabIndex = 8;
            // 
            // pnlMF
            // 
            this.pnlMF.Controls.Add(this.btnRDStop2);
            this.pnlMF.Controls.Add(this.btnRDStart2);
            this.pnlMF.Controls.Add(this.btnMFQC);
            this.pnlMF.Controls.Add(this.btnMFTestDelay);
            this.pnlMF.Controls.Add(this.btnMFBattery);
            this.pnlMF.Controls.Add(this.btnMFSEQ);
            this.pnlMF.Controls.Add(this.btnMFSOC);
            this.pnlMF.Controls.Add(this.btnMFCharge);
            this.pnlMF.Controls.Add(this.btnMFPower);
            this.pnlMF.Controls.Add(this.btnQSSOC);
            this.pnlMF.Controls.Add(this.btnQSSEQ);
            this.pnlMF.Controls.Add(this.btnBatON);
            this.pnlMF.Controls.Add(this.btnDevProtect);
            this.pnlMF.Controls.Add(this.btnBatOFF);
            this.pnlMF.Controls.Add(this.btnDevOnther);
            this.pnlMF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMF.Location = new System.Drawing.Point(0, 0);
            this.pnlMF.Name = "pnlMF";
            this.pnlMF.Size = new System.Drawing.Size(222, 612);
            this.pnlMF.TabIndex = 10;
            // 
            // btnRDStop2
            // 
            this.btnRDStop2.Location = new System.Drawing.Point(12, 432);
            this.btnRDStop2.Name = "btnRDStop2";
            this.btnRDStop2.Size = new System.Drawing.Size(200, 25);
            this.btnRDStop2.TabIndex = 34;
            this.btnRDStop2.Text = "停止记录数据";
            this.btnRDStop2.Click += new System.EventHandler(this.btnBatRDStop_Click);
            // 
            // btnRDStart2
            // 
            this.btnRDStart2.Location = new System.Drawing.Point(12, 401);
            this.btnRDStart2.Name = "btnRDStart2";
            this.btnRDStart2.Size = new System.Drawing.Size(200, 25);
            this.btnRDStart2.TabIndex = 33;
            this.btnRDStart2.Text = "开始记录数据";
            this.btnRDStart2.Click += new System.EventHandler(this.btnBatRDStart_Click);
            // 
            // btnMFQC
            // 
            this.btnMFQC.Location = new System.Drawing.Point(12, 191);
            this.btnMFQC.Name = "btnMFQC";
            this.btnMFQC.Size = new System.Drawing.Size(200, 25);
            this.btnMFQC.TabIndex = 31;
            this.btnMFQC.Text = "快充测试";
            // 
            // btnMFTestDelay
            // 
            this.btnMFTestDelay.Location = new System.Drawing.Point(12, 160);
            this.btnMFTestDelay.Name = "btnMFTestDelay";
            this.btnMFTestDelay.Size = new System.Drawing.Size(200, 25);
            this.btnMFTestDelay.TabIndex = 30;
            this.btnMFTestDelay.Text = "故障模拟";
            // 
            // btnMFBattery
            // 
            this.btnMFBattery.Location = new System.Drawing.Point(12, 67);
            this.btnMFBattery.Name = "btnMFBattery";
            this.btnMFBattery.Size = new System.Drawing.Size(200, 25);
            this.btnMFBattery.TabIndex = 29;
            this.btnMFBattery.Text = "电池模拟";
            // 
            // btnMFSEQ
            // 
            this.btnMFSEQ.Location = new System.Drawing.Point(12, 98);
            this.btnMFSEQ.Name = "btnMFSEQ";
            this.btnMFSEQ.Size = new System.Drawing.Size(200, 25);
            this.btnMFSEQ.TabIndex = 26;
            this.btnMFSEQ.Text = "序列测试";
            // 
            // btnMFSOC
            // 
            this.btnMFSOC.Location = new System.Drawing.Point(12, 129);
            this.btnMFSOC.Name = "btnMFSOC";
            this.btnMFSOC.Size = new System.Drawing.Size(200, 25);
            this.btnMFSOC.TabIndex = 25;
            this.btnMFSOC.Text = "SOC测试";
            // 
            // btnMFCharge
            // 
            this.btnMFCharge.Location = new System.Drawing.Point(12, 36);
            this.btnMFCharge.Name = "btnMFCharge";
            this.btnMFCharge.Size = new System.Drawing.Size(200, 25);
            this.btnMFCharge.TabIndex = 24;
            this.btnMFCharge.Text = "充电模式";
            // 
            // btnMFPower
            // 
            this.btnMFPower.Location = new System.Drawing.Point(12, 6);
            this.btnMFPower.Name = "btnMFPower";
            this.btnMFPower.Size = new System.Drawing.Size(200, 25);
            this.btnMFPower.TabIndex = 23;
            this.btnMFPower.Text = "电源模式";
            // 
            // btnQSSOC
            // 
            this.btnQSSOC.Location = new System.Drawing.Point(12, 267);
            this.btnQSSOC.Name = "btnQSSOC";
            this.btnQSSOC.Size = new System.Drawing.Size(200, 25);
            this.btnQSSOC.TabIndex = 28;
            this.btnQSSOC.Text = "快速启动-SOC";
            // 
            // btnQSSEQ
            // 
            this.btnQSSEQ.Location = new System.Drawing.Point(12, 236);
            this.btnQSSEQ.Name = "btnQSSEQ";
            this.btnQSSEQ.Size = new System.Drawing.Size(200, 25);
            this.btnQSSEQ.TabIndex = 27;
            this.btnQSSEQ.Text = "快速启动-序列";
            // 
            // btnBatON
            // 
            this.btnBatON.Location = new System.Drawing.Point(12, 370);
            this.btnBatON.Name = "btnBatON";
            this.btnBatON.Size = new System.Drawing.Size(100, 25);
            this.btnBatON.TabIndex = 21;
            this.btnBatON.Text = "批量ON";
            // 
            // btnDevProtect
            // 
            this.btnDevProtect.Location = new System.Drawing.Point(12, 308);
            this.btnDevProtect.Name = "btnDevProtect";
            this.btnDevProtect.Size = new System.Drawing.Size(200, 25);
            this.btnDevProtect.TabIndex = 20;
            this.btnDevProtect.Text = "保护配置";
            // 
            // btnBatOFF
            // 
            this.btnBatOFF.Location = new System.Drawing.Point(112, 370);
            this.btnBatOFF.Name = "btnBatOFF";
            this.btnBatOFF.Size = new System.Drawing.Size(100, 25);
            this.btnBatOFF.TabIndex = 22;
            this.btnBatOFF.Text = "批量OFF";
            // 
            // btnDevOnther
            // 
            this.btnDevOnther.Location = new System.Drawing.Point(12, 339);
            this.btnDevOnther.Name = "btnDevOnther";
            this.btnDevOnther.Size = new System.Drawing.Size(200, 25);
            this.btnDevOnther.TabIndex = 32;
            this.btnDevOnther.Text = "设备参数";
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
            this.grpZHRet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpZHRet.Location = new System.Drawing.Point(0, 612);
            this.grpZHRet.Name = "grpZHRet";
            this.grpZHRet.Size = new System.Drawing.Size(222, 170);
            this.grpZHRet.TabIndex = 8;
            this.grpZHRet.Text = "运行信息";
            // 
            // lblZHRet6S2
            // 
            this.lblZHRet6S2.Location = new System.Drawing.Point(108, 148);
            this.lblZHRet6S2.Name = "lblZHRet6S2";
            this.lblZHRet6S2.Size = new System.Drawing.Size(31, 14);
            this.lblZHRet6S2.TabIndex = 11;
            this.lblZHRet6S2.Text = "label2";
            // 
            // lblZHRet6S1
            // 
            this.lblZHRet6S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet6S1.AutoEllipsis = true;
            this.lblZHRet6S1.Location = new System.Drawing.Point(5, 148);
            this.lblZHRet6S1.Name = "lblZHRet6S1";
            this.lblZHRet6S1.Size = new System.Drawing.Size(31, 14);
            this.lblZHRet6S1.TabIndex = 10;
            this.lblZHRet6S1.Text = "label1";
            // 
            // lblZHRet5S2
            // 
            this.lblZHRet5S2.Location = new System.Drawing.Point(108, 124);
            this.lblZHRet5S2.Name = "lblZHRet5S2";
            this.lblZHRet5S2.Size = new System.Drawing.Size(31, 14);
            this.lblZHRet5S2.TabIndex = 9;
            this.lblZHRet5S2.Text = "label2";
            // 
            // lblZHRet5S1
            // 
            this.lblZHRet5S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet5S1.AutoEllipsis = true;
            this.lblZHRet5S1.Location = new System.Drawing.Point(5, 124);
            this.lblZHRet5S1.Name = "lblZHRet5S1";
            this.lblZHRet5S1.Size = new System.Drawing.Size(31, 14);
            this.lblZHRet5S1.TabIndex = 8;
            this.lblZHRet5S1.Text = "label1";
            // 
            // lblZHRet4S2
            // 
            this.lblZHRet4S2.Location = new System.Drawing.Point(108, 100);
            this.lblZHRet4S2.Name = "lblZHRet4S2";
            this.lblZHRet4S2.Size = new System.Drawing.Size(31, 14);
            this.lblZHRet4S2.TabIndex = 7;
            this.lblZHRet4S2.Text = "label2";
            // 
            // lblZHRet4S1
            // 
            this.lblZHRet4S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet4S1.AutoEllipsis = true;
            this.lblZHRet4S1.Location = new System.Drawing.Point(5, 100);
            this.lblZHRet4S1.Name = "lblZHRet4S1";
            this.lblZHRet4S1.Size = new System.Drawing.Size(31, 14);
            this.lblZHRet4S1.TabIndex = 6;
            this.lblZHRet4S1.Text = "label1";
            // 
            // lblZHRet3S2
            // 
            this.lblZHRet3S2.Location = new System.Drawing.Point(108, 76);
            this.lblZHRet3S2.Name = "lblZHRet3S2";
            this.lblZHRet3S2.Size = new System.Drawing.Size(31, 14);
            this.lblZHRet3S2.TabIndex = 5;
            this.lblZHRet3S2.Text = "label2";
            // 
            // lblZHRet3S1
            // 
            this.lblZHRet3S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet3S1.AutoEllipsis = true;
            this.lblZHRet3S1.Location = new System.Drawing.Point(5, 76);
            this.lblZHRet3S1.Name = "lblZHRet3S1";
            this.lblZHRet3S1.Size = new System.Drawing.Size(31, 14);
            this.lblZHRet3S1.TabIndex = 4;
            this.lblZHRet3S1.Text = "label1";
            // 
            // lblZHRet2S2
            // 
            this.lblZHRet2S2.Location = new System.Drawing.Point(108, 52);
            this.lblZHRet2S2.Name = "lblZHRet2S2";
            this.lblZHRet2S2.Size = new System.Drawing.Size(31, 14);
            this.lblZHRet2S2.TabIndex = 3;
            this.lblZHRet2S2.Text = "label2";
            // 
            // lblZHRet2S1
            // 
            this.lblZHRet2S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet2S1.AutoEllipsis = true;
            this.lblZHRet2S1.Location = new System.Drawing.Point(5, 52);
            this.lblZHRet2S1.Name = "lblZHRet2S1";
            this.lblZHRet2S1.Size = new System.Drawing.Size(31, 14);
            this.lblZHRet2S1.TabIndex = 2;
            this.lblZHRet2S1.Text = "label1";
            // 
            // lblZHRet1S2
            // 
            this.lblZHRet1S2.Location = new System.Drawing.Point(108, 28);
            this.lblZHRet1S2.Name = "lblZHRet1S2";
            this.lblZHRet1S2.Size = new System.Drawing.Size(31, 14);
            this.lblZHRet1S2.TabIndex = 1;
            this.lblZHRet1S2.Text = "label2";
            // 
            // lblZHRet1S1
            // 
            this.lblZHRet1S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet1S1.AutoEllipsis = true;
            this.lblZHRet1S1.Location = new System.Drawing.Point(5, 28);
            this.lblZHRet1S1.Name = "lblZHRet1S1";
            this.lblZHRet1S1.Size = new System.Drawing.Size(31, 14);
            this.lblZHRet1S1.TabIndex = 0;
            this.lblZHRet1S1.Text = "label1";
            // 
            // lblZTHint
            // 
            this.lblZTHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZTHint.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblZTHint.Appearance.Options.UseBackColor = true;
            this.lblZTHint.Appearance.Options.UseTextOptions = true;
            this.lblZTHint.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblZTHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblZTHint.Location = new System.Drawing.Point(171, 3);
            this.lblZTHint.Name = "lblZTHint";
            this.lblZTHint.Size = new System.Drawing.Size(250, 20);
            this.lblZTHint.TabIndex = 3;
            this.lblZTHint.Text = "运行状态提示:";
            // 
            // lblZT2
            // 
            this.lblZT2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT2.Appearance.BackColor = System.Drawing.Color.Lime;
            this.lblZT2.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZT2.Appearance.Options.UseBackColor = true;
            this.lblZT2.Appearance.Options.UseForeColor = true;
            this.lblZT2.Appearance.Options.UseTextOptions = true;
            this.lblZT2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblZT2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblZT2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblZT2.Location = new System.Drawing.Point(513, 3);
            this.lblZT2.Name = "lblZT2";
            this.lblZT2.Size = new System.Drawing.Size(80, 20);
            this.lblZT2.TabIndex = 2;
            this.lblZT2.Text = "运行";
            // 
            // lblZT3
            // 
            this.lblZT3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT3.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblZT3.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblZT3.Appearance.Options.UseBackColor = true;
            this.lblZT3.Appearance.Options.UseForeColor = true;
            this.lblZT3.Appearance.Options.UseTextOptions = true;
            this.lblZT3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblZT3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblZT3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblZT3.Location = new System.Drawing.Point(599, 3);
            this.lblZT3.Name = "lblZT3";
            this.lblZT3.Size = new System.Drawing.Size(80, 20);
            this.lblZT3.TabIndex = 1;
            this.lblZT3.Text = "错误";
            // 
            // lblZT1
            // 
            this.lblZT1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT1.Appearance.BackColor = System.Drawing.Color.Gray;
            this.lblZT1.Appearance.Options.UseBackColor = true;
            this.lblZT1.Appearance.Options.UseTextOptions = true;
            this.lblZT1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblZT1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblZT1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblZT1.Location = new System.Drawing.Point(427, 3);
            this.lblZT1.Name = "lblZT1";
            this.lblZT1.Size = new System.Drawing.Size(80, 20);
            this.lblZT1.TabIndex = 0;
            this.lblZT1.Text = "停止";
            // 
            // pnlHint
            // 
            this.pnlHint.Controls.Add(this.lblZT4SaveDat);
            this.pnlHint.Controls.Add(this.lblZTHint);
            this.pnlHint.Controls.Add(this.lblZT2);
            this.pnlHint.Controls.Add(this.lblZT3);
            this.pnlHint.Controls.Add(this.lblZT1);
            this.pnlHint.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHint.Location = new System.Drawing.Point(0, 756);
            this.pnlHint.Name = "pnlHint";
            this.pnlHint.Size = new System.Drawing.Size(802, 26);
            this.pnlHint.TabIndex = 2;
            // 
            // lblZT4SaveDat
            // 
            this.lblZT4SaveDat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT4SaveDat.Appearance.BackColor = System.Drawing.Color.Silver;
            this.lblZT4SaveDat.Appearance.Options.UseBackColor = true;
            this.lblZT4SaveDat.Appearance.Options.UseTextOptions = true;
            this.lblZT4SaveDat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblZT4SaveDat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblZT4SaveDat.Location = new System.Drawing.Point(685, 3);
            this.lblZT4SaveDat.Name = "lblZT4SaveDat";
            this.lblZT4SaveDat.Size = new System.Drawing.Size(110, 20);
            this.lblZT4SaveDat.TabIndex = 7;
            this.lblZT4SaveDat.Text = "数据记录";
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
            this.pnlWork.Controls.Add(this.pnlViewCard);
            this.pnlWork.Controls.Add(this.pnlViewList);
            this.pnlWork.Controls.Add(this.pnlHint);
            this.pnlWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWork.Location = new System.Drawing.Point(0, 0);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(802, 782);
            this.pnlWork.TabIndex = 1;
            // 
            // pnlViewCard
            // 
            this.pnlViewCard.Location = new System.Drawing.Point(295, 313);
            this.pnlViewCard.Margin = new System.Windows.Forms.Padding(2);
            this.pnlViewCard.Name = "pnlViewCard";
            this.pnlViewCard.Size = new System.Drawing.Size(150, 80);
            this.pnlViewCard.TabIndex = 3;
            // 
            // pmChl
            // 
            this.pmChl.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pmChl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDMFPower,
            this.mIDMFCharge,
            this.mIDMFBattery,
            this.mIDMFSEQ,
            this.mIDMFSOC,
            this.mIDMFTestDelay,
            this.mIDMFQC,
            this.toolStripSeparator3,
            this.mIDQSSEQ,
            this.mIDQSSOC,
            this.toolStripSeparator2,
            this.mIDON,
            this.mIDOFF,
            this.toolStripMenuItem1,
            this.mIDDevProtect,
            this.mIDDevOnther,
            this.toolStripMenuItem2,
            this.mIDRDStart,
            this.mIDRDStop,
            this.toolStripMenuItem99,
            this.mIDDataFile});
            this.pmChl.Name = "pmChl";
            this.pmChl.Size = new System.Drawing.Size(149, 386);
            // 
            // mIDMFPower
            // 
            this.mIDMFPower.Name = "mIDMFPower";
            this.mIDMFPower.Size = new System.Drawing.Size(148, 22);
            this.mIDMFPower.Tag = "0";
            this.mIDMFPower.Text = "11";
            // 
            // mIDMFCharge
            // 
            this.mIDMFCharge.Name = "mIDMFCharge";
            this.mIDMFCharge.Size = new System.Drawing.Size(148, 22);
            this.mIDMFCharge.Tag = "0";
            this.mIDMFCharge.Text = "11";
            // 
            // mIDMFBattery
            // 
            this.mIDMFBattery.Name = "mIDMFBattery";
            this.mIDMFBattery.Size = new System.Drawing.Size(148, 22);
            this.mIDMFBattery.Tag = "0";
            this.mIDMFBattery.Text = "11";
            // 
            // mIDMFSEQ
            // 
            this.mIDMFSEQ.Name = "mIDMFSEQ";
            this.mIDMFSEQ.Size = new System.Drawing.Size(148, 22);
            this.mIDMFSEQ.Tag = "0";
            this.mIDMFSEQ.Text = "11";
            // 
            // mIDMFSOC
            // 
            this.mIDMFSOC.Name = "mIDMFSOC";
            this.mIDMFSOC.Size = new System.Drawing.Size(148, 22);
            this.mIDMFSOC.Tag = "0";
            this.mIDMFSOC.Text = "11";
            // 
            // mIDMFTestDelay
            // 
            this.mIDMFTestDelay.Name = "mIDMFTestDelay";
            this.mIDMFTestDelay.Size = new System.Drawing.Size(148, 22);
            this.mIDMFTestDelay.Tag = "0";
            this.mIDMFTestDelay.Text = "11";
            // 
            // mIDMFQC
            // 
            this.mIDMFQC.Name = "mIDMFQC";
            this.mIDMFQC.Size = new System.Drawing.Size(148, 22);
            this.mIDMFQC.Tag = "0";
            this.mIDMFQC.Text = "11";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDQSSEQ
            // 
            this.mIDQSSEQ.Name = "mIDQSSEQ";
            this.mIDQSSEQ.Size = new System.Drawing.Size(148, 22);
            this.mIDQSSEQ.Text = "QS1";
            // 
            // mIDQSSOC
            // 
            this.mIDQSSOC.Name = "mIDQSSOC";
            this.mIDQSSOC.Size = new System.Drawing.Size(148, 22);
            this.mIDQSSOC.Text = "QS2";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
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
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDDevProtect
            // 
            this.mIDDevProtect.Name = "mIDDevProtect";
            this.mIDDevProtect.Size = new System.Drawing.Size(148, 22);
            this.mIDDevProtect.Text = "保护";
            // 
            // mIDDevOnther
            // 
            this.mIDDevOnther.Name = "mIDDevOnther";
            this.mIDDevOnther.Size = new System.Drawing.Size(148, 22);
            this.mIDDevOnther.Text = "Prop2";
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
            // toolStripMenuItem99
            // 
            this.toolStripMenuItem99.Name = "toolStripMenuItem99";
            this.toolStripMenuItem99.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDDataFile
            // 
            this.mIDDataFile.Name = "mIDDataFile";
            this.mIDDataFile.Size = new System.Drawing.Size(148, 22);
            this.mIDDataFile.Text = "通道数据";
            this.mIDDataFile.Click += new System.EventHandler(this.mIDDataFile_Click);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barbtnVT1,
            this.barbtnVT2,
            this.barbtnVT2_1,
            this.barbtnVT2_2,
            this.barbtnVT2_3,
            this.barbtnVT2_4});
            this.barManager1.MaxItemId = 94;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.barDockControlTop.Size = new System.Drawing.Size(1024, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 782);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.barDockControlBottom.Size = new System.Drawing.Size(1024, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 782);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1024, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 782);
            // 
            // barbtnVT1
            // 
            this.barbtnVT1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barbtnVT1.Caption = "barbtnVT1";
            this.barbtnVT1.GroupIndex = 100;
            this.barbtnVT1.Id = 58;
            this.barbtnVT1.Name = "barbtnVT1";
            // 
            // barbtnVT2
            // 
            this.barbtnVT2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barbtnVT2.Caption = "barbtnVT2";
            this.barbtnVT2.GroupIndex = 100;
            this.barbtnVT2.Id = 59;
            this.barbtnVT2.Name = "barbtnVT2";
            // 
            // barbtnVT2_1
            // 
            this.barbtnVT2_1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barbtnVT2_1.Caption = "barbtnVT2_1";
            this.barbtnVT2_1.GroupIndex = 200;
            this.barbtnVT2_1.Id = 84;
            this.barbtnVT2_1.Name = "barbtnVT2_1";
            // 
            // barbtnVT2_2
            // 
            this.barbtnVT2_2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barbtnVT2_2.Caption = "barbtnVT2_2";
            this.barbtnVT2_2.GroupIndex = 200;
            this.barbtnVT2_2.Id = 85;
            this.barbtnVT2_2.Name = "barbtnVT2_2";
            // 
            // barbtnVT2_3
            // 
            this.barbtnVT2_3.Caption = "barbtnVT2_3";
            this.barbtnVT2_3.GroupIndex = 200;
            this.barbtnVT2_3.Id = 86;
            this.barbtnVT2_3.Name = "barbtnVT2_3";
            // 
            // barbtnVT2_4
            // 
            this.barbtnVT2_4.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barbtnVT2_4.Caption = "barbtnVT2_4";
            this.barbtnVT2_4.GroupIndex = 200;
            this.barbtnVT2_4.Id = 87;
            this.barbtnVT2_4.Name = "barbtnVT2_4";
            // 
            // pmView
            // 
            this.pmView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnVT1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnVT2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnVT2_1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnVT2_2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnVT2_3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnVT2_4)});
            this.pmView.Manager = this.barManager1;
            this.pmView.Name = "pmView";
            // 
            // FrameHostPageMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlNavBar2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrameHostPageMain";
            this.Size = new System.Drawing.Size(1024, 782);
            this.pnlNavBar2.ResumeLayout(false);
            this.pnlMF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.grpZHRet.PerformLayout();
            this.pnlHint.ResumeLayout(false);
            this.pnlWork.ResumeLayout(false);
            this.pmChl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlNavBar2;
        private DevExpress.XtraEditors.LabelControl lblZTHint;
        private DevExpress.XtraEditors.LabelControl lblZT2;
        private DevExpress.XtraEditors.LabelControl lblZT3;
        private DevExpress.XtraEditors.LabelControl lblZT1;
        private System.Windows.Forms.Panel pnlHint;
        private System.Windows.Forms.Panel pnlViewList;
        private System.Windows.Forms.Panel pnlWork;
        private System.Windows.Forms.ContextMenuStrip pmChl;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mIDOFF;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mIDRDStart;
        private System.Windows.Forms.ToolStripMenuItem mIDRDStop;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem99;
        private System.Windows.Forms.ToolStripMenuItem mIDDataFile;
        private System.Windows.Forms.ToolStripMenuItem mIDMFPower;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCharge;
        private System.Windows.Forms.ToolStripMenuItem mIDMFBattery;
        private System.Windows.Forms.ToolStripMenuItem mIDMFSEQ;
        private System.Windows.Forms.ToolStripMenuItem mIDMFSOC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFTestDelay;
        private System.Windows.Forms.ToolStripMenuItem mIDMFQC;
        private System.Windows.Forms.ToolStripMenuItem mIDDevProtect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mIDON;
        private System.Windows.Forms.Panel pnlViewCard;
        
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
        private System.Windows.Forms.Panel pnlMF;
        private DevExpress.XtraEditors.SimpleButton btnBatON;
        private DevExpress.XtraEditors.SimpleButton btnDevProtect;
        private DevExpress.XtraEditors.SimpleButton btnBatOFF;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mIDQSSEQ;
        private System.Windows.Forms.ToolStripMenuItem mIDQSSOC;
        private DevExpress.XtraEditors.SimpleButton btnDevOnther;
        private DevExpress.XtraEditors.SimpleButton btnMFQC;
        private DevExpress.XtraEditors.SimpleButton btnMFTestDelay;
        private DevExpress.XtraEditors.SimpleButton btnMFBattery;
        private DevExpress.XtraEditors.SimpleButton btnMFSEQ;
        private DevExpress.XtraEditors.SimpleButton btnMFSOC;
        private DevExpress.XtraEditors.SimpleButton btnMFCharge;
        private DevExpress.XtraEditors.SimpleButton btnMFPower;
        private DevExpress.XtraEditors.SimpleButton btnQSSOC;
        private DevExpress.XtraEditors.SimpleButton btnQSSEQ;
        private System.Windows.Forms.ToolStripMenuItem mIDDevOnther;
        private DevExpress.XtraEditors.LabelControl lblZT4SaveDat;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barbtnVT1;
        private DevExpress.XtraBars.BarButtonItem barbtnVT2;
        private DevExpress.XtraBars.BarButtonItem barbtnVT2_1;
        private DevExpress.XtraBars.BarButtonItem barbtnVT2_2;
        private DevExpress.XtraBars.BarButtonItem barbtnVT2_3;
        private DevExpress.XtraBars.BarButtonItem barbtnVT2_4;
        private DevExpress.XtraBars.PopupMenu pmView;
        private DevExpress.XtraEditors.SimpleButton btnRDStop2;
        private DevExpress.XtraEditors.SimpleButton btnRDStart2;
    }
}
