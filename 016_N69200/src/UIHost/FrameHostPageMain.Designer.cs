namespace N69200.UIHost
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
            this.pnlMF = new DevExpress.XtraEditors.PanelControl();
            this.btnBatShort = new DevExpress.XtraEditors.SimpleButton();
            this.btnSEQEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnProp2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnProp1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPropOnther = new DevExpress.XtraEditors.SimpleButton();
            this.btnSZ = new DevExpress.XtraEditors.SimpleButton();
            this.btnCVCR = new DevExpress.XtraEditors.SimpleButton();
            this.btnOPP = new DevExpress.XtraEditors.SimpleButton();
            this.btnCPCC = new DevExpress.XtraEditors.SimpleButton();
            this.btnCRCC = new DevExpress.XtraEditors.SimpleButton();
            this.btnCVCC = new DevExpress.XtraEditors.SimpleButton();
            this.btnSweep = new DevExpress.XtraEditors.SimpleButton();
            this.btnMPP = new DevExpress.XtraEditors.SimpleButton();
            this.btnESR = new DevExpress.XtraEditors.SimpleButton();
            this.btnOCP = new DevExpress.XtraEditors.SimpleButton();
            this.btnDischarge = new DevExpress.XtraEditors.SimpleButton();
            this.btnCharge = new DevExpress.XtraEditors.SimpleButton();
            this.btnCPD = new DevExpress.XtraEditors.SimpleButton();
            this.btnCRD = new DevExpress.XtraEditors.SimpleButton();
            this.btnCVD = new DevExpress.XtraEditors.SimpleButton();
            this.btnCCD = new DevExpress.XtraEditors.SimpleButton();
            this.btnSEQRun = new DevExpress.XtraEditors.SimpleButton();
            this.btnCP = new DevExpress.XtraEditors.SimpleButton();
            this.btnCR = new DevExpress.XtraEditors.SimpleButton();
            this.btnCV = new DevExpress.XtraEditors.SimpleButton();
            this.btnCC = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatON = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatOFF = new DevExpress.XtraEditors.SimpleButton();
            this.pnlNavBar2 = new System.Windows.Forms.Panel();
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
            this.pmChl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mIDMFCC = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCV = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCR = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCP = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMF_DD = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCCD = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCVD = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCRD = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCPD = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMF_CCCR = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCVCC = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCRCC = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCPCC = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCVCR = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDMFApply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDSEQRun = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDSEQEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDON = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDShort = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDProp1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDProp2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDProp3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDRDStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDRDStop = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDS_RD = new System.Windows.Forms.ToolStripSeparator();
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
            // pnlMF
            // 
            this.pnlMF.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMF.Controls.Add(this.btnBatShort);
            this.pnlMF.Controls.Add(this.btnSEQEdit);
            this.pnlMF.Controls.Add(this.btnProp2);
            this.pnlMF.Controls.Add(this.btnProp1);
            this.pnlMF.Controls.Add(this.btnPropOnther);
            this.pnlMF.Controls.Add(this.btnSZ);
            this.pnlMF.Controls.Add(this.btnCVCR);
            this.pnlMF.Controls.Add(this.btnOPP);
            this.pnlMF.Controls.Add(this.btnCPCC);
            this.pnlMF.Controls.Add(this.btnCRCC);
            this.pnlMF.Controls.Add(this.btnCVCC);
            this.pnlMF.Controls.Add(this.btnSweep);
            this.pnlMF.Controls.Add(this.btnMPP);
            this.pnlMF.Controls.Add(this.btnESR);
            this.pnlMF.Controls.Add(this.btnOCP);
            this.pnlMF.Controls.Add(this.btnDischarge);
            this.pnlMF.Controls.Add(this.btnCharge);
            this.pnlMF.Controls.Add(this.btnCPD);
            this.pnlMF.Controls.Add(this.btnCRD);
            this.pnlMF.Controls.Add(this.btnCVD);
            this.pnlMF.Controls.Add(this.btnCCD);
            this.pnlMF.Controls.Add(this.btnSEQRun);
            this.pnlMF.Controls.Add(this.btnCP);
            this.pnlMF.Controls.Add(this.btnCR);
            this.pnlMF.Controls.Add(this.btnCV);
            this.pnlMF.Controls.Add(this.btnCC);
            this.pnlMF.Controls.Add(this.btnBatON);
            this.pnlMF.Controls.Add(this.btnBatOFF);
            resources.ApplyResources(this.pnlMF, "pnlMF");
            this.pnlMF.Name = "pnlMF";
            // 
            // btnBatShort
            // 
            this.btnBatShort.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnBatShort.ImageOptions.ImageIndex")));
            resources.ApplyResources(this.btnBatShort, "btnBatShort");
            this.btnBatShort.Name = "btnBatShort";
            // 
            // btnSEQEdit
            // 
            resources.ApplyResources(this.btnSEQEdit, "btnSEQEdit");
            this.btnSEQEdit.Name = "btnSEQEdit";
            this.btnSEQEdit.Tag = "6";
            // 
            // btnProp2
            // 
            resources.ApplyResources(this.btnProp2, "btnProp2");
            this.btnProp2.Name = "btnProp2";
            // 
            // btnProp1
            // 
            resources.ApplyResources(this.btnProp1, "btnProp1");
            this.btnProp1.Name = "btnProp1";
            this.btnProp1.Tag = "0";
            // 
            // btnPropOnther
            // 
            resources.ApplyResources(this.btnPropOnther, "btnPropOnther");
            this.btnPropOnther.Name = "btnPropOnther";
            // 
            // btnSZ
            // 
            resources.ApplyResources(this.btnSZ, "btnSZ");
            this.btnSZ.Name = "btnSZ";
            this.btnSZ.Tag = "6";
            // 
            // btnCVCR
            // 
            resources.ApplyResources(this.btnCVCR, "btnCVCR");
            this.btnCVCR.Name = "btnCVCR";
            this.btnCVCR.Tag = "16";
            // 
            // btnOPP
            // 
            resources.ApplyResources(this.btnOPP, "btnOPP");
            this.btnOPP.Name = "btnOPP";
            this.btnOPP.Tag = "19";
            // 
            // btnCPCC
            // 
            resources.ApplyResources(this.btnCPCC, "btnCPCC");
            this.btnCPCC.Name = "btnCPCC";
            this.btnCPCC.Tag = "15";
            // 
            // btnCRCC
            // 
            resources.ApplyResources(this.btnCRCC, "btnCRCC");
            this.btnCRCC.Name = "btnCRCC";
            this.btnCRCC.Tag = "14";
            // 
            // btnCVCC
            // 
            resources.ApplyResources(this.btnCVCC, "btnCVCC");
            this.btnCVCC.Name = "btnCVCC";
            this.btnCVCC.Tag = "13";
            // 
            // btnSweep
            // 
            resources.ApplyResources(this.btnSweep, "btnSweep");
            this.btnSweep.Name = "btnSweep";
            // 
            // btnMPP
            // 
            resources.ApplyResources(this.btnMPP, "btnMPP");
            this.btnMPP.Name = "btnMPP";
            this.btnMPP.Tag = "12";
            // 
            // btnESR
            // 
            resources.ApplyResources(this.btnESR, "btnESR");
            this.btnESR.Name = "btnESR";
            this.btnESR.Tag = "5";
            // 
            // btnOCP
            // 
            resources.ApplyResources(this.btnOCP, "btnOCP");
            this.btnOCP.Name = "btnOCP";
            this.btnOCP.Tag = "9";
            // 
            // btnDischarge
            // 
            resources.ApplyResources(this.btnDischarge, "btnDischarge");
            this.btnDischarge.Name = "btnDischarge";
            this.btnDischarge.Tag = "7";
            // 
            // btnCharge
            // 
            resources.ApplyResources(this.btnCharge, "btnCharge");
            this.btnCharge.Name = "btnCharge";
            this.btnCharge.Tag = "8";
            // 
            // btnCPD
            // 
            resources.ApplyResources(this.btnCPD, "btnCPD");
            this.btnCPD.Name = "btnCPD";
            this.btnCPD.Tag = "20";
            // 
            // btnCRD
            // 
            resources.ApplyResources(this.btnCRD, "btnCRD");
            this.btnCRD.Name = "btnCRD";
            this.btnCRD.Tag = "11";
            // 
            // btnCVD
            // 
            resources.ApplyResources(this.btnCVD, "btnCVD");
            this.btnCVD.Name = "btnCVD";
            this.btnCVD.Tag = "10";
            // 
            // btnCCD
            // 
            resources.ApplyResources(this.btnCCD, "btnCCD");
            this.btnCCD.Name = "btnCCD";
            this.btnCCD.Tag = "4";
            // 
            // btnSEQRun
            // 
            resources.ApplyResources(this.btnSEQRun, "btnSEQRun");
            this.btnSEQRun.Name = "btnSEQRun";
            this.btnSEQRun.Tag = "6";
            // 
            // btnCP
            // 
            resources.ApplyResources(this.btnCP, "btnCP");
            this.btnCP.Name = "btnCP";
            this.btnCP.Tag = "3";
            // 
            // btnCR
            // 
            resources.ApplyResources(this.btnCR, "btnCR");
            this.btnCR.Name = "btnCR";
            this.btnCR.Tag = "2";
            // 
            // btnCV
            // 
            resources.ApplyResources(this.btnCV, "btnCV");
            this.btnCV.Name = "btnCV";
            this.btnCV.Tag = "1";
            // 
            // btnCC
            // 
            resources.ApplyResources(this.btnCC, "btnCC");
            this.btnCC.Name = "btnCC";
            this.btnCC.Tag = "0";
            // 
            // btnBatON
            // 
            this.btnBatON.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnBatON.ImageOptions.ImageIndex")));
            resources.ApplyResources(this.btnBatON, "btnBatON");
            this.btnBatON.Name = "btnBatON";
            // 
            // btnBatOFF
            // 
            this.btnBatOFF.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnBatOFF.ImageOptions.ImageIndex")));
            resources.ApplyResources(this.btnBatOFF, "btnBatOFF");
            this.btnBatOFF.Name = "btnBatOFF";
            // 
            // pnlNavBar2
            // 
            this.pnlNavBar2.Controls.Add(this.pnlMF);
            this.pnlNavBar2.Controls.Add(this.grpZHRet);
            resources.ApplyResources(this.pnlNavBar2, "pnlNavBar2");
            this.pnlNavBar2.Name = "pnlNavBar2";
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
            this.pnlWork.Controls.Add(this.pnlViewList);
            this.pnlWork.Controls.Add(this.pnlHint);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // pmChl
            // 
            this.pmChl.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pmChl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDMFCC,
            this.mIDMFCV,
            this.mIDMFCR,
            this.mIDMFCP,
            this.mIDMF_DD,
            this.mIDMF_CCCR,
            this.toolStripSeparator3,
            this.mIDMFApply,
            this.toolStripSeparator1,
            this.mIDSEQRun,
            this.mIDSEQEdit,
            this.toolStripSeparator2,
            this.mIDON,
            this.mIDOFF,
            this.mIDShort,
            this.toolStripMenuItem1,
            this.mIDProp1,
            this.mIDProp2,
            this.mIDProp3,
            this.toolStripMenuItem2,
            this.mIDRDStart,
            this.mIDRDStop,
            this.mIDS_RD,
            this.mIDDataFile});
            this.pmChl.Name = "pmChl";
            resources.ApplyResources(this.pmChl, "pmChl");
            // 
            // mIDMFCC
            // 
            this.mIDMFCC.Name = "mIDMFCC";
            resources.ApplyResources(this.mIDMFCC, "mIDMFCC");
            this.mIDMFCC.Tag = "0";
            // 
            // mIDMFCV
            // 
            this.mIDMFCV.Name = "mIDMFCV";
            resources.ApplyResources(this.mIDMFCV, "mIDMFCV");
            this.mIDMFCV.Tag = "0";
            // 
            // mIDMFCR
            // 
            this.mIDMFCR.Name = "mIDMFCR";
            resources.ApplyResources(this.mIDMFCR, "mIDMFCR");
            this.mIDMFCR.Tag = "0";
            // 
            // mIDMFCP
            // 
            this.mIDMFCP.Name = "mIDMFCP";
            resources.ApplyResources(this.mIDMFCP, "mIDMFCP");
            this.mIDMFCP.Tag = "0";
            // 
            // mIDMF_DD
            // 
            this.mIDMF_DD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDMFCCD,
            this.mIDMFCVD,
            this.mIDMFCRD,
            this.mIDMFCPD});
            this.mIDMF_DD.Name = "mIDMF_DD";
            resources.ApplyResources(this.mIDMF_DD, "mIDMF_DD");
            // 
            // mIDMFCCD
            // 
            this.mIDMFCCD.Name = "mIDMFCCD";
            resources.ApplyResources(this.mIDMFCCD, "mIDMFCCD");
            // 
            // mIDMFCVD
            // 
            this.mIDMFCVD.Name = "mIDMFCVD";
            resources.ApplyResources(this.mIDMFCVD, "mIDMFCVD");
            // 
            // mIDMFCRD
            // 
            this.mIDMFCRD.Name = "mIDMFCRD";
            resources.ApplyResources(this.mIDMFCRD, "mIDMFCRD");
            // 
            // mIDMFCPD
            // 
            this.mIDMFCPD.Name = "mIDMFCPD";
            resources.ApplyResources(this.mIDMFCPD, "mIDMFCPD");
            // 
            // mIDMF_CCCR
            // 
            this.mIDMF_CCCR.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDMFCVCC,
            this.mIDMFCRCC,
            this.mIDMFCPCC,
            this.mIDMFCVCR});
            this.mIDMF_CCCR.Name = "mIDMF_CCCR";
            resources.ApplyResources(this.mIDMF_CCCR, "mIDMF_CCCR");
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // mIDMFApply
            // 
            this.mIDMFApply.Name = "mIDMFApply";
            resources.ApplyResources(this.mIDMFApply, "mIDMFApply");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mIDSEQRun
            // 
            this.mIDSEQRun.Name = "mIDSEQRun";
            resources.ApplyResources(this.mIDSEQRun, "mIDSEQRun");
            // 
            // mIDSEQEdit
            // 
            this.mIDSEQEdit.Name = "mIDSEQEdit";
            resources.ApplyResources(this.mIDSEQEdit, "mIDSEQEdit");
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
            this.mIDON.Click += new System.EventHandler(this.mIDON_Click);
            // 
            // mIDOFF
            // 
            this.mIDOFF.Name = "mIDOFF";
            resources.ApplyResources(this.mIDOFF, "mIDOFF");
            this.mIDOFF.Click += new System.EventHandler(this.mIDOFF_Click);
            // 
            // mIDShort
            // 
            this.mIDShort.Name = "mIDShort";
            resources.ApplyResources(this.mIDShort, "mIDShort");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // mIDProp1
            // 
            this.mIDProp1.Name = "mIDProp1";
            resources.ApplyResources(this.mIDProp1, "mIDProp1");
            // 
            // mIDProp2
            // 
            this.mIDProp2.Name = "mIDProp2";
            resources.ApplyResources(this.mIDProp2, "mIDProp2");
            // 
            // mIDProp3
            // 
            this.mIDProp3.Name = "mIDProp3";
            resources.ApplyResources(this.mIDProp3, "mIDProp3");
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
            // mIDS_RD
            // 
            this.mIDS_RD.Name = "mIDS_RD";
            resources.ApplyResources(this.mIDS_RD, "mIDS_RD");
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

        private DevExpress.XtraEditors.PanelControl pnlMF;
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
        private DevExpress.XtraEditors.SimpleButton btnBatOFF;
        private System.Windows.Forms.ContextMenuStrip pmChl;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mIDOFF;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mIDRDStart;
        private System.Windows.Forms.ToolStripMenuItem mIDRDStop;
        private System.Windows.Forms.ToolStripSeparator mIDS_RD;
        private System.Windows.Forms.ToolStripMenuItem mIDDataFile;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCV;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCR;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCP;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mIDProp1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private DevExpress.XtraEditors.SimpleButton btnBatON;
        private System.Windows.Forms.ToolStripMenuItem mIDSEQEdit;
        private System.Windows.Forms.ToolStripMenuItem mIDON;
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
        private DevExpress.XtraEditors.SimpleButton btnProp2;
        private DevExpress.XtraEditors.SimpleButton btnProp1;
        private DevExpress.XtraEditors.SimpleButton btnPropOnther;
        private DevExpress.XtraEditors.SimpleButton btnSZ;
        private DevExpress.XtraEditors.SimpleButton btnCVCR;
        private DevExpress.XtraEditors.SimpleButton btnOPP;
        private DevExpress.XtraEditors.SimpleButton btnCPCC;
        private DevExpress.XtraEditors.SimpleButton btnCRCC;
        private DevExpress.XtraEditors.SimpleButton btnCVCC;
        private DevExpress.XtraEditors.SimpleButton btnSweep;
        private DevExpress.XtraEditors.SimpleButton btnMPP;
        private DevExpress.XtraEditors.SimpleButton btnESR;
        private DevExpress.XtraEditors.SimpleButton btnOCP;
        private DevExpress.XtraEditors.SimpleButton btnDischarge;
        private DevExpress.XtraEditors.SimpleButton btnCharge;
        private DevExpress.XtraEditors.SimpleButton btnCPD;
        private DevExpress.XtraEditors.SimpleButton btnCRD;
        private DevExpress.XtraEditors.SimpleButton btnCVD;
        private DevExpress.XtraEditors.SimpleButton btnCCD;
        private DevExpress.XtraEditors.SimpleButton btnSEQRun;
        private DevExpress.XtraEditors.SimpleButton btnCP;
        private DevExpress.XtraEditors.SimpleButton btnCR;
        private DevExpress.XtraEditors.SimpleButton btnCV;
        private DevExpress.XtraEditors.SimpleButton btnCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMF_DD;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCCD;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCVD;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCRD;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCPD;
        private System.Windows.Forms.ToolStripMenuItem mIDMF_CCCR;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCVCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCRCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCPCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCVCR;
        private DevExpress.XtraEditors.SimpleButton btnSEQEdit;
        private System.Windows.Forms.ToolStripMenuItem mIDSEQRun;
        private System.Windows.Forms.ToolStripMenuItem mIDProp2;
        private System.Windows.Forms.ToolStripMenuItem mIDProp3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mIDMFApply;
        private System.Windows.Forms.ToolStripMenuItem mIDShort;
        private DevExpress.XtraEditors.SimpleButton btnBatShort;
    }
}
