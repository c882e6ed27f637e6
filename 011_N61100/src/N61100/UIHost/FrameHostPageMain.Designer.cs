namespace N61100.UIHost
{
    partial class FrameHostPageMain
    {
        private System.ComponentModel.IContainer components;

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
            this.pnlNavBar2 = new System.Windows.Forms.Panel();
            this.pnlMF = new System.Windows.Forms.Panel();
            this.btnMFSZ = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatShort = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatTigger = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevOnther = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFLED = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFListEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFListRun = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCVCR = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCPCC = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCRCC = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCVCC = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFTimeTest = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFOVP = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFDynScan = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFLoadEffect = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFOPP = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFOCP = new DevExpress.XtraEditors.SimpleButton();
            this.btnSEQEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnSEQRun = new DevExpress.XtraEditors.SimpleButton();
            this.btnDischarge = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFShort = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatON = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevProtect = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFVon = new DevExpress.XtraEditors.SimpleButton();
            this.btnCCD4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCC4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCCD3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCC3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCCD2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCC2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCCD1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCC1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatOFF = new DevExpress.XtraEditors.SimpleButton();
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
            this.btnRDStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnRDStart = new DevExpress.XtraEditors.SimpleButton();
            this.pnlNavBar1 = new System.Windows.Forms.Panel();
            this.lblZTHint = new DevExpress.XtraEditors.LabelControl();
            this.lblZT2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZT3 = new DevExpress.XtraEditors.LabelControl();
            this.lblZT1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlHint = new System.Windows.Forms.Panel();
            this.pnlViewList = new System.Windows.Forms.Panel();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.pnlViewCard = new System.Windows.Forms.Panel();
            this.pmChl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mIDCC1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCC2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCC3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCC4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMF_DD = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCCD1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCCD2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCCD3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCCD4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCVCC = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCRCC = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCPCC = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCVCR = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDMFApply = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFShort = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDSEQEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDSEQRun = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFListEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFListRun = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDON = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDShort = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDTrigger = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDevProtect = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDDevOnther = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDDevOVP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDRDStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDRDStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem99 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDataFile = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlNavBar2.SuspendLayout();
            this.pnlMF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.pnlNavBar1.SuspendLayout();
            this.pnlHint.SuspendLayout();
            this.pnlWork.SuspendLayout();
            this.pmChl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNavBar2
            // 
            this.pnlNavBar2.Controls.Add(this.pnlMF);
            this.pnlNavBar2.Controls.Add(this.grpZHRet);
            resources.ApplyResources(this.pnlNavBar2, "pnlNavBar2");
            this.pnlNavBar2.Name = "pnlNavBar2";
            // 
            // pnlMF
            // 
            resources.ApplyResources(this.pnlMF, "pnlMF");
            this.pnlMF.Controls.Add(this.btnMFSZ);
            this.pnlMF.Controls.Add(this.btnBatShort);
            this.pnlMF.Controls.Add(this.btnBatTigger);
            this.pnlMF.Controls.Add(this.btnDevOnther);
            this.pnlMF.Controls.Add(this.btnMFLED);
            this.pnlMF.Controls.Add(this.btnMFListEdit);
            this.pnlMF.Controls.Add(this.btnMFListRun);
            this.pnlMF.Controls.Add(this.btnMFCVCR);
            this.pnlMF.Controls.Add(this.btnMFCPCC);
            this.pnlMF.Controls.Add(this.btnMFCRCC);
            this.pnlMF.Controls.Add(this.btnMFCVCC);
            this.pnlMF.Controls.Add(this.btnMFTimeTest);
            this.pnlMF.Controls.Add(this.btnMFOVP);
            this.pnlMF.Controls.Add(this.btnMFDynScan);
            this.pnlMF.Controls.Add(this.btnMFLoadEffect);
            this.pnlMF.Controls.Add(this.btnMFOPP);
            this.pnlMF.Controls.Add(this.btnMFOCP);
            this.pnlMF.Controls.Add(this.btnSEQEdit);
            this.pnlMF.Controls.Add(this.btnSEQRun);
            this.pnlMF.Controls.Add(this.btnDischarge);
            this.pnlMF.Controls.Add(this.btnMFShort);
            this.pnlMF.Controls.Add(this.btnBatON);
            this.pnlMF.Controls.Add(this.btnDevProtect);
            this.pnlMF.Controls.Add(this.btnMFVon);
            this.pnlMF.Controls.Add(this.btnCCD4);
            this.pnlMF.Controls.Add(this.btnCC4);
            this.pnlMF.Controls.Add(this.btnCCD3);
            this.pnlMF.Controls.Add(this.btnCC3);
            this.pnlMF.Controls.Add(this.btnCCD2);
            this.pnlMF.Controls.Add(this.btnCC2);
            this.pnlMF.Controls.Add(this.btnCCD1);
            this.pnlMF.Controls.Add(this.btnCC1);
            this.pnlMF.Controls.Add(this.btnBatOFF);
            this.pnlMF.Name = "pnlMF";
            // 
            // btnMFSZ
            // 
            resources.ApplyResources(this.btnMFSZ, "btnMFSZ");
            this.btnMFSZ.Name = "btnMFSZ";
            // 
            // btnBatShort
            // 
            resources.ApplyResources(this.btnBatShort, "btnBatShort");
            this.btnBatShort.Name = "btnBatShort";
            // 
            // btnBatTigger
            // 
            resources.ApplyResources(this.btnBatTigger, "btnBatTigger");
            this.btnBatTigger.Name = "btnBatTigger";
            // 
            // btnDevOnther
            // 
            resources.ApplyResources(this.btnDevOnther, "btnDevOnther");
            this.btnDevOnther.Name = "btnDevOnther";
            // 
            // btnMFLED
            // 
            resources.ApplyResources(this.btnMFLED, "btnMFLED");
            this.btnMFLED.Name = "btnMFLED";
            // 
            // btnMFListEdit
            // 
            resources.ApplyResources(this.btnMFListEdit, "btnMFListEdit");
            this.btnMFListEdit.Name = "btnMFListEdit";
            // 
            // btnMFListRun
            // 
            resources.ApplyResources(this.btnMFListRun, "btnMFListRun");
            this.btnMFListRun.Name = "btnMFListRun";
            // 
            // btnMFCVCR
            // 
            resources.ApplyResources(this.btnMFCVCR, "btnMFCVCR");
            this.btnMFCVCR.Name = "btnMFCVCR";
            // 
            // btnMFCPCC
            // 
            resources.ApplyResources(this.btnMFCPCC, "btnMFCPCC");
            this.btnMFCPCC.Name = "btnMFCPCC";
            // 
            // btnMFCRCC
            // 
            resources.ApplyResources(this.btnMFCRCC, "btnMFCRCC");
            this.btnMFCRCC.Name = "btnMFCRCC";
            // 
            // btnMFCVCC
            // 
            resources.ApplyResources(this.btnMFCVCC, "btnMFCVCC");
            this.btnMFCVCC.Name = "btnMFCVCC";
            // 
            // btnMFTimeTest
            // 
            resources.ApplyResources(this.btnMFTimeTest, "btnMFTimeTest");
            this.btnMFTimeTest.Name = "btnMFTimeTest";
            // 
            // btnMFOVP
            // 
            resources.ApplyResources(this.btnMFOVP, "btnMFOVP");
            this.btnMFOVP.Name = "btnMFOVP";
            // 
            // btnMFDynScan
            // 
            resources.ApplyResources(this.btnMFDynScan, "btnMFDynScan");
            this.btnMFDynScan.Name = "btnMFDynScan";
            // 
            // btnMFLoadEffect
            // 
            resources.ApplyResources(this.btnMFLoadEffect, "btnMFLoadEffect");
            this.btnMFLoadEffect.Name = "btnMFLoadEffect";
            // 
            // btnMFOPP
            // 
            resources.ApplyResources(this.btnMFOPP, "btnMFOPP");
            this.btnMFOPP.Name = "btnMFOPP";
            // 
            // btnMFOCP
            // 
            resources.ApplyResources(this.btnMFOCP, "btnMFOCP");
            this.btnMFOCP.Name = "btnMFOCP";
            // 
            // btnSEQEdit
            // 
            resources.ApplyResources(this.btnSEQEdit, "btnSEQEdit");
            this.btnSEQEdit.Name = "btnSEQEdit";
            // 
            // btnSEQRun
            // 
            resources.ApplyResources(this.btnSEQRun, "btnSEQRun");
            this.btnSEQRun.Name = "btnSEQRun";
            // 
            // btnDischarge
            // 
            resources.ApplyResources(this.btnDischarge, "btnDischarge");
            this.btnDischarge.Name = "btnDischarge";
            // 
            // btnMFShort
            // 
            resources.ApplyResources(this.btnMFShort, "btnMFShort");
            this.btnMFShort.Name = "btnMFShort";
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
            // btnMFVon
            // 
            resources.ApplyResources(this.btnMFVon, "btnMFVon");
            this.btnMFVon.Name = "btnMFVon";
            // 
            // btnCCD4
            // 
            resources.ApplyResources(this.btnCCD4, "btnCCD4");
            this.btnCCD4.Name = "btnCCD4";
            // 
            // btnCC4
            // 
            resources.ApplyResources(this.btnCC4, "btnCC4");
            this.btnCC4.Name = "btnCC4";
            // 
            // btnCCD3
            // 
            resources.ApplyResources(this.btnCCD3, "btnCCD3");
            this.btnCCD3.Name = "btnCCD3";
            // 
            // btnCC3
            // 
            resources.ApplyResources(this.btnCC3, "btnCC3");
            this.btnCC3.Name = "btnCC3";
            // 
            // btnCCD2
            // 
            resources.ApplyResources(this.btnCCD2, "btnCCD2");
            this.btnCCD2.Name = "btnCCD2";
            // 
            // btnCC2
            // 
            resources.ApplyResources(this.btnCC2, "btnCC2");
            this.btnCC2.Name = "btnCC2";
            // 
            // btnCCD1
            // 
            resources.ApplyResources(this.btnCCD1, "btnCCD1");
            this.btnCCD1.Name = "btnCCD1";
            // 
            // btnCC1
            // 
            resources.ApplyResources(this.btnCC1, "btnCC1");
            this.btnCC1.Name = "btnCC1";
            // 
            // btnBatOFF
            // 
            resources.ApplyResources(this.btnBatOFF, "btnBatOFF");
            this.btnBatOFF.Name = "btnBatOFF";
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
            this.lblZHRet6S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet6S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            this.lblZHRet5S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet5S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            this.lblZHRet4S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet4S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            this.lblZHRet3S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet3S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            this.lblZHRet2S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet2S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            this.lblZHRet1S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet1S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet1S2, "lblZHRet1S2");
            this.lblZHRet1S2.Name = "lblZHRet1S2";
            // 
            // lblZHRet1S1
            // 
            resources.ApplyResources(this.lblZHRet1S1, "lblZHRet1S1");
            this.lblZHRet1S1.AutoEllipsis = true;
            this.lblZHRet1S1.Name = "lblZHRet1S1";
            // 
            // btnRDStop
            // 
            this.btnRDStop.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRDStop.ImageOptions.Image")));
            this.btnRDStop.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            resources.ApplyResources(this.btnRDStop, "btnRDStop");
            this.btnRDStop.Name = "btnRDStop";
            this.btnRDStop.Click += new System.EventHandler(this.btnBatRDStop_Click);
            // 
            // btnRDStart
            // 
            this.btnRDStart.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRDStart.ImageOptions.Image")));
            this.btnRDStart.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            resources.ApplyResources(this.btnRDStart, "btnRDStart");
            this.btnRDStart.Name = "btnRDStart";
            this.btnRDStart.Click += new System.EventHandler(this.btnBatRDStart_Click);
            // 
            // pnlNavBar1
            // 
            this.pnlNavBar1.Controls.Add(this.btnRDStop);
            this.pnlNavBar1.Controls.Add(this.btnRDStart);
            resources.ApplyResources(this.pnlNavBar1, "pnlNavBar1");
            this.pnlNavBar1.Name = "pnlNavBar1";
            // 
            // lblZTHint
            // 
            resources.ApplyResources(this.lblZTHint, "lblZTHint");
            this.lblZTHint.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblZTHint.Appearance.Options.UseBackColor = true;
            this.lblZTHint.Appearance.Options.UseTextOptions = true;
            this.lblZTHint.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblZTHint.Name = "lblZTHint";
            // 
            // lblZT2
            // 
            resources.ApplyResources(this.lblZT2, "lblZT2");
            this.lblZT2.Appearance.BackColor = System.Drawing.Color.Lime;
            this.lblZT2.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZT2.Appearance.Options.UseBackColor = true;
            this.lblZT2.Appearance.Options.UseForeColor = true;
            this.lblZT2.Appearance.Options.UseTextOptions = true;
            this.lblZT2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblZT2.Name = "lblZT2";
            // 
            // lblZT3
            // 
            resources.ApplyResources(this.lblZT3, "lblZT3");
            this.lblZT3.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblZT3.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblZT3.Appearance.Options.UseBackColor = true;
            this.lblZT3.Appearance.Options.UseForeColor = true;
            this.lblZT3.Appearance.Options.UseTextOptions = true;
            this.lblZT3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblZT3.Name = "lblZT3";
            // 
            // lblZT1
            // 
            resources.ApplyResources(this.lblZT1, "lblZT1");
            this.lblZT1.Appearance.BackColor = System.Drawing.Color.Gray;
            this.lblZT1.Appearance.Options.UseBackColor = true;
            this.lblZT1.Appearance.Options.UseTextOptions = true;
            this.lblZT1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblZT1.Name = "lblZT1";
            // 
            // pnlHint
            // 
            this.pnlHint.Controls.Add(this.lblZTHint);
            this.pnlHint.Controls.Add(this.lblZT2);
            this.pnlHint.Controls.Add(this.lblZT3);
            this.pnlHint.Controls.Add(this.lblZT1);
            resources.ApplyResources(this.pnlHint, "pnlHint");
            this.pnlHint.Name = "pnlHint";
            // 
            // pnlViewList
            // 
            resources.ApplyResources(this.pnlViewList, "pnlViewList");
            this.pnlViewList.Name = "pnlViewList";
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.pnlViewCard);
            this.pnlWork.Controls.Add(this.pnlViewList);
            this.pnlWork.Controls.Add(this.pnlHint);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // pnlViewCard
            // 
            resources.ApplyResources(this.pnlViewCard, "pnlViewCard");
            this.pnlViewCard.Name = "pnlViewCard";
            // 
            // pmChl
            // 
            this.pmChl.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pmChl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDCC1,
            this.mIDCC2,
            this.mIDCC3,
            this.mIDCC4,
            this.mIDMF_DD,
            this.toolStripSeparator3,
            this.toolStripSeparator1,
            this.mIDMFApply,
            this.mIDMFShort,
            this.mIDSEQEdit,
            this.mIDSEQRun,
            this.mIDMFListEdit,
            this.mIDMFListRun,
            this.toolStripSeparator2,
            this.mIDON,
            this.mIDOFF,
            this.mIDShort,
            this.mIDTrigger,
            this.toolStripMenuItem1,
            this.mIDDevProtect,
            this.mIDDevOnther,
            this.mIDDevOVP,
            this.toolStripMenuItem2,
            this.mIDRDStart,
            this.mIDRDStop,
            this.toolStripMenuItem99,
            this.mIDDataFile});
            this.pmChl.Name = "pmChl";
            resources.ApplyResources(this.pmChl, "pmChl");
            // 
            // mIDCC1
            // 
            this.mIDCC1.Name = "mIDCC1";
            resources.ApplyResources(this.mIDCC1, "mIDCC1");
            this.mIDCC1.Tag = "0";
            // 
            // mIDCC2
            // 
            this.mIDCC2.Name = "mIDCC2";
            resources.ApplyResources(this.mIDCC2, "mIDCC2");
            this.mIDCC2.Tag = "0";
            // 
            // mIDCC3
            // 
            this.mIDCC3.Name = "mIDCC3";
            resources.ApplyResources(this.mIDCC3, "mIDCC3");
            this.mIDCC3.Tag = "0";
            // 
            // mIDCC4
            // 
            this.mIDCC4.Name = "mIDCC4";
            resources.ApplyResources(this.mIDCC4, "mIDCC4");
            this.mIDCC4.Tag = "0";
            // 
            // mIDMF_DD
            // 
            this.mIDMF_DD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDCCD1,
            this.mIDCCD2,
            this.mIDCCD3,
            this.mIDCCD4});
            this.mIDMF_DD.Name = "mIDMF_DD";
            resources.ApplyResources(this.mIDMF_DD, "mIDMF_DD");
            // 
            // mIDCCD1
            // 
            this.mIDCCD1.Name = "mIDCCD1";
            resources.ApplyResources(this.mIDCCD1, "mIDCCD1");
            // 
            // mIDCCD2
            // 
            this.mIDCCD2.Name = "mIDCCD2";
            resources.ApplyResources(this.mIDCCD2, "mIDCCD2");
            // 
            // mIDCCD3
            // 
            this.mIDCCD3.Name = "mIDCCD3";
            resources.ApplyResources(this.mIDCCD3, "mIDCCD3");
            // 
            // mIDCCD4
            // 
            this.mIDCCD4.Name = "mIDCCD4";
            resources.ApplyResources(this.mIDCCD4, "mIDCCD4");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDMFCVCC,
            this.mIDMFCRCC,
            this.mIDMFCPCC,
            this.mIDMFCVCR});
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // mIDMFCVCC
            // 
            this.mIDMFCVCC.Name = "mIDMFCVCC";
            resources.ApplyResources(this.mIDMFCVCC, "mIDMFCVCC");
            // 
            // mIDMFCRCC
            // 
            this.mIDMFCRCC.Name = "mIDMFCRCC";
            resources.ApplyResources(this.mIDMFCRCC, "mIDMFCRCC");
            // 
            // mIDMFCPCC
            // 
            this.mIDMFCPCC.Name = "mIDMFCPCC";
            resources.ApplyResources(this.mIDMFCPCC, "mIDMFCPCC");
            // 
            // mIDMFCVCR
            // 
            this.mIDMFCVCR.Name = "mIDMFCVCR";
            resources.ApplyResources(this.mIDMFCVCR, "mIDMFCVCR");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mIDMFApply
            // 
            this.mIDMFApply.Name = "mIDMFApply";
            resources.ApplyResources(this.mIDMFApply, "mIDMFApply");
            // 
            // mIDMFShort
            // 
            this.mIDMFShort.Name = "mIDMFShort";
            resources.ApplyResources(this.mIDMFShort, "mIDMFShort");
            // 
            // mIDSEQEdit
            // 
            this.mIDSEQEdit.Name = "mIDSEQEdit";
            resources.ApplyResources(this.mIDSEQEdit, "mIDSEQEdit");
            // 
            // mIDSEQRun
            // 
            this.mIDSEQRun.Name = "mIDSEQRun";
            resources.ApplyResources(this.mIDSEQRun, "mIDSEQRun");
            // 
            // mIDMFListEdit
            // 
            this.mIDMFListEdit.Name = "mIDMFListEdit";
            resources.ApplyResources(this.mIDMFListEdit, "mIDMFListEdit");
            // 
            // mIDMFListRun
            // 
            this.mIDMFListRun.Name = "mIDMFListRun";
            resources.ApplyResources(this.mIDMFListRun, "mIDMFListRun");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // mIDON
            // 
            this.mIDON.Name = "mIDON";
            resources.ApplyResources(this.mIDON, "mIDON");
            // 
            // mIDOFF
            // 
            this.mIDOFF.Name = "mIDOFF";
            resources.ApplyResources(this.mIDOFF, "mIDOFF");
            // 
            // mIDShort
            // 
            this.mIDShort.Name = "mIDShort";
            resources.ApplyResources(this.mIDShort, "mIDShort");
            // 
            // mIDTrigger
            // 
            this.mIDTrigger.Name = "mIDTrigger";
            resources.ApplyResources(this.mIDTrigger, "mIDTrigger");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // mIDDevProtect
            // 
            this.mIDDevProtect.Name = "mIDDevProtect";
            resources.ApplyResources(this.mIDDevProtect, "mIDDevProtect");
            // 
            // mIDDevOnther
            // 
            this.mIDDevOnther.Name = "mIDDevOnther";
            resources.ApplyResources(this.mIDDevOnther, "mIDDevOnther");
            // 
            // mIDDevOVP
            // 
            this.mIDDevOVP.Name = "mIDDevOVP";
            resources.ApplyResources(this.mIDDevOVP, "mIDDevOVP");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // mIDRDStart
            // 
            this.mIDRDStart.Name = "mIDRDStart";
            resources.ApplyResources(this.mIDRDStart, "mIDRDStart");
            this.mIDRDStart.Click += new System.EventHandler(this.mIDRDStart_Click);
            // 
            // mIDRDStop
            // 
            this.mIDRDStop.Name = "mIDRDStop";
            resources.ApplyResources(this.mIDRDStop, "mIDRDStop");
            this.mIDRDStop.Click += new System.EventHandler(this.mIDRDStop_Click);
            // 
            // toolStripMenuItem99
            // 
            this.toolStripMenuItem99.Name = "toolStripMenuItem99";
            resources.ApplyResources(this.toolStripMenuItem99, "toolStripMenuItem99");
            // 
            // mIDDataFile
            // 
            this.mIDDataFile.Name = "mIDDataFile";
            resources.ApplyResources(this.mIDDataFile, "mIDDataFile");
            this.mIDDataFile.Click += new System.EventHandler(this.mIDDataFile_Click);
            // 
            // FrameHostPageMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlNavBar2);
            this.Controls.Add(this.pnlNavBar1);
            this.Name = "FrameHostPageMain";
            this.pnlNavBar2.ResumeLayout(false);
            this.pnlMF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.pnlNavBar1.ResumeLayout(false);
            this.pnlHint.ResumeLayout(false);
            this.pnlWork.ResumeLayout(false);
            this.pmChl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlNavBar2;
        private DevExpress.XtraEditors.SimpleButton btnRDStop;
        private DevExpress.XtraEditors.SimpleButton btnRDStart;
        private System.Windows.Forms.Panel pnlNavBar1;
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
        private System.Windows.Forms.ToolStripMenuItem mIDCC1;
        private System.Windows.Forms.ToolStripMenuItem mIDCC2;
        private System.Windows.Forms.ToolStripMenuItem mIDCC3;
        private System.Windows.Forms.ToolStripMenuItem mIDCC4;
        private System.Windows.Forms.ToolStripMenuItem mIDDevProtect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mIDON;
        private System.Windows.Forms.ToolStripMenuItem mIDSEQEdit;
        private System.Windows.Forms.ToolStripMenuItem mIDSEQRun;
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
        private DevExpress.XtraEditors.SimpleButton btnMFLoadEffect;
        private DevExpress.XtraEditors.SimpleButton btnMFOPP;
        private DevExpress.XtraEditors.SimpleButton btnMFOCP;
        private DevExpress.XtraEditors.SimpleButton btnSEQEdit;
        private DevExpress.XtraEditors.SimpleButton btnSEQRun;
        private DevExpress.XtraEditors.SimpleButton btnDischarge;
        private DevExpress.XtraEditors.SimpleButton btnMFShort;
        private DevExpress.XtraEditors.SimpleButton btnBatON;
        private DevExpress.XtraEditors.SimpleButton btnDevProtect;
        private DevExpress.XtraEditors.SimpleButton btnMFVon;
        private DevExpress.XtraEditors.SimpleButton btnCCD4;
        private DevExpress.XtraEditors.SimpleButton btnCC4;
        private DevExpress.XtraEditors.SimpleButton btnCCD3;
        private DevExpress.XtraEditors.SimpleButton btnCC3;
        private DevExpress.XtraEditors.SimpleButton btnCCD2;
        private DevExpress.XtraEditors.SimpleButton btnCC2;
        private DevExpress.XtraEditors.SimpleButton btnCCD1;
        private DevExpress.XtraEditors.SimpleButton btnCC1;
        private DevExpress.XtraEditors.SimpleButton btnBatOFF;
        private DevExpress.XtraEditors.SimpleButton btnMFTimeTest;
        private DevExpress.XtraEditors.SimpleButton btnMFOVP;
        private DevExpress.XtraEditors.SimpleButton btnMFDynScan;
        private System.Windows.Forms.ToolStripMenuItem mIDMFShort;
        private DevExpress.XtraEditors.SimpleButton btnMFLED;
        private DevExpress.XtraEditors.SimpleButton btnMFListEdit;
        private DevExpress.XtraEditors.SimpleButton btnMFListRun;
        private DevExpress.XtraEditors.SimpleButton btnMFCVCR;
        private DevExpress.XtraEditors.SimpleButton btnMFCPCC;
        private DevExpress.XtraEditors.SimpleButton btnMFCRCC;
        private DevExpress.XtraEditors.SimpleButton btnMFCVCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFListEdit;
        private System.Windows.Forms.ToolStripMenuItem mIDMFListRun;
        private System.Windows.Forms.ToolStripMenuItem mIDMF_DD;
        private System.Windows.Forms.ToolStripMenuItem mIDCCD1;
        private System.Windows.Forms.ToolStripMenuItem mIDCCD2;
        private System.Windows.Forms.ToolStripMenuItem mIDCCD3;
        private System.Windows.Forms.ToolStripMenuItem mIDCCD4;
        private System.Windows.Forms.ToolStripMenuItem toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCVCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCRCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCPCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCVCR;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mIDMFApply;
        private DevExpress.XtraEditors.SimpleButton btnDevOnther;
        private System.Windows.Forms.ToolStripMenuItem mIDDevOnther;
        private DevExpress.XtraEditors.SimpleButton btnBatTigger;
        private System.Windows.Forms.ToolStripMenuItem mIDTrigger;
        private System.Windows.Forms.ToolStripMenuItem mIDDevOVP;
        private DevExpress.XtraEditors.SimpleButton btnBatShort;
        private System.Windows.Forms.ToolStripMenuItem mIDShort;
        private DevExpress.XtraEditors.SimpleButton btnMFSZ;
    }
}
