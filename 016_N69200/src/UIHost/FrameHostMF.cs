/*
 * Hosts one settings page per instrument mode function in a tab control whose headers are hidden,
 * so pages are switched only by a panel of buttons or by code. InitShow builds a mode frame for
 * each function, and _PZFraMF docks it on its tab page, labels and tags the matching button with
 * the function's text and integer code, and records tab, button and frame in a shared list. A
 * button click turns its Tag back into a mode and calls ShowTab, which selects the tab, copies its
 * caption to the group box and has the frame read its value range. MgrDataMF shows the mode read
 * from the owner's channel once, so InitShow must run and FOwner must be set first.
 */
namespace N69200.UIHost
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraTab;
    using DevExpress.XtraEditors;
    using N69200.APIInstrument;
    using N69200.UIHost.MF;

    internal class FrameHostMF : UserControl
    {
        /// <summary>
        /// Owning page; MgrDataMF dereferences it to reach the channel, so it must be assigned
        /// before the first read.
        /// </summary>
        public FrameHostPage FOwner = null;
        /// <summary>
        /// One item per mode page, filled by InitShow in call order; every lookup below scans it
        /// linearly.
        /// </summary>
        private List<TPageMFItem> FFraMFList = null;
        /// <summary>
        /// Becomes true after the first read in MgrDataMF, so the device mode is pulled and shown
        /// only once per instance.
        /// </summary>
        private bool FInitMF = false;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl pgcMain;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CC;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CV;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CR;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CP;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CCD;
        private DevExpress.XtraTab.XtraTabPage tbsMF_ESR;
        private DevExpress.XtraTab.XtraTabPage tbsMF_Auto;
        private DevExpress.XtraTab.XtraTabPage tbsMF_Discharge;
        private DevExpress.XtraTab.XtraTabPage tbsMF_Charge;
        private DevExpress.XtraTab.XtraTabPage tbsMF_OCP;
        private DevExpress.XtraTab.XtraTabPage tbsMF_MPPT;
        private System.Windows.Forms.Panel pnlBtn;
        private DevExpress.XtraEditors.SimpleButton btnAuto;
        private DevExpress.XtraEditors.SimpleButton btnCP;
        private DevExpress.XtraEditors.SimpleButton btnCR;
        private DevExpress.XtraEditors.SimpleButton btnCV;
        private DevExpress.XtraEditors.SimpleButton btnCC;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CVD;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CRD;
        private DevExpress.XtraEditors.SimpleButton btnCPD;
        private DevExpress.XtraEditors.SimpleButton btnCRD;
        private DevExpress.XtraEditors.SimpleButton btnCVD;
        private DevExpress.XtraEditors.SimpleButton btnCCD;
        private DevExpress.XtraEditors.SimpleButton btnCPCC;
        private DevExpress.XtraEditors.SimpleButton btnCRCC;
        private DevExpress.XtraEditors.SimpleButton btnCVCC;
        private DevExpress.XtraEditors.SimpleButton btnSweep;
        private DevExpress.XtraEditors.SimpleButton btnMPP;
        private DevExpress.XtraEditors.SimpleButton btnESR;
        private DevExpress.XtraEditors.SimpleButton btnOCP;
        private DevExpress.XtraEditors.SimpleButton btnDischarge;
        private DevExpress.XtraEditors.SimpleButton btnCharge;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CVCC;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CRCC;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CPCC;
        private DevExpress.XtraEditors.SimpleButton btnCVCR;
        private DevExpress.XtraEditors.SimpleButton btnOPP;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CVCR;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CPD;
        private DevExpress.XtraTab.XtraTabPage tbsMF_OPP;
        private DevExpress.XtraEditors.GroupControl grpMF;
        private DevExpress.XtraTab.XtraTabPage tbsMF_Sweep;
        private DevExpress.XtraEditors.SimpleButton btnSZ;
        private DevExpress.XtraTab.XtraTabPage tbsMF_SZ;
        private DevExpress.XtraTab.XtraTabPage tbsMF_CCDWAVE;
        private DevExpress.XtraEditors.SimpleButton btnCCDWave;

        public FrameHostMF()
        {
            this.InitializeComponent();
            this.FFraMFList = new List<TPageMFItem>();
            // With headers hidden, the buttons in pnlBtn and ShowTab are the only ways to change
            // the page.
            this.pgcMain.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }

        #region 仪器功能控制
        /// <summary>
        /// Empties only the list; frames already parented to tab pages are not removed here.
        /// </summary>
        private void ClearPage()
        {
            this.FFraMFList.Clear();
        }

        /// <summary>
        /// Each pair below creates a frame, names it and hands it to _PZFraMF; several modes share
        /// one frame class and differ only by the mode passed in PutModeFunc.
        /// </summary>
        public void InitShow()
        {
            // Selects the first page before the list is rebuilt, so the view starts on CC until
            // ShowTab picks another.
            this.pgcMain.SelectedTabPageIndex = 0;
            this.ClearPage();
            FrameCustomMF aFra = new FrameMFCC();
            aFra.Name = "fraMFCC";
            this._PZFraMF(ref aFra, this.tbsMF_CC, this.btnCC, TDevModeFunc.CC);

            aFra = new FrameMFCC();
            aFra.Name = "fraMFCV";
            this._PZFraMF(ref aFra, this.tbsMF_CV, this.btnCV, TDevModeFunc.CV);

            aFra = new FrameMFCC();
            aFra.Name = "fraMFCR";
            this._PZFraMF(ref aFra, this.tbsMF_CR, this.btnCR, TDevModeFunc.CR);

            aFra = new FrameMFCC();
            aFra.Name = "fraMFCP";
            this._PZFraMF(ref aFra, this.tbsMF_CP, this.btnCP, TDevModeFunc.CP);

            aFra = new FrameMFCCD();
            aFra.Name = "fraMFCCD";
            this._PZFraMF(ref aFra, this.tbsMF_CCD, this.btnCCD, TDevModeFunc.CCD);

            aFra = new FrameMFCCD();
            aFra.Name = "fraMFCVD";
            this._PZFraMF(ref aFra, this.tbsMF_CVD, this.btnCVD, TDevModeFunc.CVD);

            aFra = new FrameMFCCD();
            aFra.Name = "fraMFCRD";
            this._PZFraMF(ref aFra, this.tbsMF_CRD, this.btnCRD, TDevModeFunc.CRD);

            aFra = new FrameMFCCD();
            aFra.Name = "fraMFCPD";
            this._PZFraMF(ref aFra, this.tbsMF_CPD, this.btnCPD, TDevModeFunc.CPD);

            aFra = new FrameMFCharge();
            aFra.Name = "fraMFCharge";
            this._PZFraMF(ref aFra, this.tbsMF_Charge, this.btnCharge, TDevModeFunc.Charge);

            aFra = new FrameMFDischarge();
            aFra.Name = "fraMFDischarge";
            this._PZFraMF(ref aFra, this.tbsMF_Discharge, this.btnDischarge, TDevModeFunc.Discharge);

            aFra = new FrameMFESR();
            aFra.Name = "fraMFESR";
            this._PZFraMF(ref aFra, this.tbsMF_ESR, this.btnESR, TDevModeFunc.ESR);

            aFra = new FrameMFOCP();
            aFra.Name = "fraMFOCP";
            this._PZFraMF(ref aFra, this.tbsMF_OCP, this.btnOCP, TDevModeFunc.OCP);

            aFra = new FrameMFOCP();
            aFra.Name = "fraMFOPP";
            this._PZFraMF(ref aFra, this.tbsMF_OPP, this.btnOPP, TDevModeFunc.OPP);

            aFra = new FrameMFMPPT();
            aFra.Name = "fraMFMPPT";
            this._PZFraMF(ref aFra, this.tbsMF_MPPT, this.btnMPP, TDevModeFunc.MPPT);

            aFra = new FrameMFCVCC();
            aFra.Name = "fraMFCVCC";
            this._PZFraMF(ref aFra, this.tbsMF_CVCC, this.btnCVCC, TDevModeFunc.CVCC);

            aFra = new FrameMFCVCC();
            aFra.Name = "fraMFCRCC";
            this._PZFraMF(ref aFra, this.tbsMF_CRCC, this.btnCRCC, TDevModeFunc.CRCC);

            aFra = new FrameMFCVCC();
            aFra.Name = "fraMFCPCC";
            this._PZFraMF(ref aFra, this.tbsMF_CPCC, this.btnCPCC, TDevModeFunc.CPCC);

            aFra = new FrameMFCVCR();
            aFra.Name = "fraMFCVCR";
            this._PZFraMF(ref aFra, this.tbsMF_CVCR, this.btnCVCR, TDevModeFunc.CVCR);

            aFra = new FrameMFSEQ();
            aFra.Name = "fraMFSEQ";
            this._PZFraMF(ref aFra, this.tbsMF_Auto, this.btnAuto, TDevModeFunc.SEQ);
            
            aFra = new FrameMFSweep();
            aFra.Name = "fraMFSweep";
            this._PZFraMF(ref aFra, this.tbsMF_Sweep, this.btnSweep, TDevModeFunc.Sweep);

            aFra = new FrameMFCCDWAVE();
            aFra.Name = "FrameMFCCDWAVE";
            this._PZFraMF(ref aFra, this.tbsMF_CCDWAVE, this.btnCCDWave, TDevModeFunc.CCDWAVE);

            aFra = new FrameMFSZ();
            aFra.Name = "fraMFSZ";
            this._PZFraMF(ref aFra, this.tbsMF_SZ, this.btnSZ, TDevModeFunc.SZ);
        }

        /// <summary>
        /// Must receive an XtraTabPage as AParent: the casts below yield null otherwise and the
        /// Text assignment throws.
        /// </summary>
        private void _PZFraMF(ref FrameCustomMF AFra, Control AParent, SimpleButton ABtn, TDevModeFunc AMF)
        {
            // Button and tab get the same caption, and the tab caption later becomes the group box
            // text in ShowTab.
            ABtn.Text = NAPIConst.GetDevFuncLongStr(AMF);
            ABtn.Click += new System.EventHandler(this.btnCC_Click);
            // This integer code replaces the string Tag set in InitializeComponent, and
            // btnCC_Click converts it back with IntToDevFunc, so the designer Tag values no longer
            // decide the mode once this has run.
            ABtn.Tag = NAPIConst.DevFuncToInt(AMF);
            ABtn.Visible = true;
            AFra.Parent = AParent;
            AFra.Dock = DockStyle.Fill;
            // The frame is told its mode before the item is stored, so any lookup through the list
            // finds an already configured frame.
            AFra.PutModeFunc(AMF);
            (AParent as XtraTabPage).Text = NAPIConst.GetDevFuncLongStr(AMF);
            (AParent as XtraTabPage).Tag = NAPIConst.DevFuncToInt(AMF);
            TPageMFItem item = new TPageMFItem();
            item.MF = AMF;
            item.Tab = AParent as XtraTabPage;
            item.Btn = ABtn;
            item.FraMF = AFra;
            this.FFraMFList.Add(item);
            // Clears the caller's variable through ref; the frame stays reachable through its
            // parent tab page and the list item.
            AFra = null;
        }

        public List<TPageMFItem> FraMFList
        {
            get
            {
                return FFraMFList;
            }
        }

        /// <summary>
        /// Falls back to CC when the selected tab is not in the list, for example before InitShow
        /// has filled it.
        /// </summary>
        private TDevModeFunc GetSelectedMF()
        {
            TDevModeFunc ret = TDevModeFunc.CC;
            foreach (TPageMFItem item in FFraMFList)
            {
                if (this.pgcMain.SelectedTabPage == item.Tab)
                {
                    ret = item.MF;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the first item with the mode, or null when no page was built for it.
        /// </summary>
        public TPageMFItem FindPage(TDevModeFunc AMF)
        {
            TPageMFItem ret = null;
            foreach (TPageMFItem item in FFraMFList)
            {
                if (item.MF == AMF)
                {
                    ret = item;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Can return null only if the list holds no item whose mode matches the selected one,
        /// including the CC fallback.
        /// </summary>
        public TPageMFItem GetSelectedPage()
        {
            return this.FindPage(this.GetSelectedMF());
        }

        /// <summary>
        /// A mode with no page leaves the selection, caption and frame untouched.
        /// </summary>
        public void ShowTab(TDevModeFunc AMF)
        {
            foreach (TPageMFItem item in this.FFraMFList)
            {
                if (item.MF == AMF)
                {
                    this.pgcMain.SelectedTabPage = item.Tab;
                    this.grpMF.Text = item.Tab.Text;
                    // Runs each time the page is shown, even when it is already selected.
                    item.FraMF.ReadValueRange();
                    break;
                }
            }
        }

        /// <summary>
        /// A call with ARead false, or any call after the first read, does nothing.
        /// </summary>
        public void MgrDataMF(bool ARead)
        {
            if (ARead && (!this.FInitMF))
            {
                // Reads the current mode from the instrument channel; ShowTab then only finds a
                // page if InitShow has already filled the list.
                TDevModeFunc aDevFunc = FOwner.Chl.HostChl.ReadModeFunc();
                this.ShowTab(aDevFunc);
                this.FInitMF = true;
            }
        }
        #endregion

        private void btnCC_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 accepts both the integer Tag from _PZFraMF and the string Tag from
            // the designer; a null Tag converts to 0.
            TDevModeFunc aMF = NAPIConst.IntToDevFunc(Convert.ToInt32((sender as Control).Tag));
            this.ShowTab(aMF);
        }

        /// <summary>
        /// Releases designer components, then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: ApplyResources loads sizes, positions and texts per control from the
        /// resource file, pgcMain is placed inside grpMF, and pnlBtn holds the mode buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostMF));
            this.pgcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tbsMF_CC = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_CV = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_CR = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_CP = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_CCD = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_ESR = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_Auto = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_Discharge = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_Charge = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_OCP = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_MPPT = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_CVD = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_CRD = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_CVCC = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_CRCC = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_CPCC = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_CVCR = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_CPD = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_OPP = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_Sweep = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_SZ = new DevExpress.XtraTab.XtraTabPage();
            this.tbsMF_CCDWAVE = new DevExpress.XtraTab.XtraTabPage();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.btnCCDWave = new DevExpress.XtraEditors.SimpleButton();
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
            this.btnAuto = new DevExpress.XtraEditors.SimpleButton();
            this.btnCP = new DevExpress.XtraEditors.SimpleButton();
            this.btnCR = new DevExpress.XtraEditors.SimpleButton();
            this.btnCV = new DevExpress.XtraEditors.SimpleButton();
            this.btnCC = new DevExpress.XtraEditors.SimpleButton();
            this.grpMF = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.pgcMain)).BeginInit();
            this.pgcMain.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpMF)).BeginInit();
            this.grpMF.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgcMain
            // 
            resources.ApplyResources(this.pgcMain, "pgcMain");
            this.pgcMain.Name = "pgcMain";
            this.pgcMain.SelectedTabPage = this.tbsMF_CC;
            this.pgcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbsMF_CC,
            this.tbsMF_CV,
            this.tbsMF_CR,
            this.tbsMF_CP,
            this.tbsMF_CCD,
            this.tbsMF_ESR,
            this.tbsMF_Auto,
            this.tbsMF_Discharge,
            this.tbsMF_Charge,
            this.tbsMF_OCP,
            this.tbsMF_MPPT,
            this.tbsMF_CVD,
            this.tbsMF_CRD,
            this.tbsMF_CVCC,
            this.tbsMF_CRCC,
            this.tbsMF_CPCC,
            this.tbsMF_CVCR,
            this.tbsMF_CPD,
            this.tbsMF_OPP,
            this.tbsMF_Sweep,
            this.tbsMF_SZ,
            this.tbsMF_CCDWAVE});
            // 
            // tbsMF_CC
            // 
            this.tbsMF_CC.Name = "tbsMF_CC";
            resources.ApplyResources(this.tbsMF_CC, "tbsMF_CC");
            // 
            // tbsMF_CV
            // 
            this.tbsMF_CV.Name = "tbsMF_CV";
            resources.ApplyResources(this.tbsMF_CV, "tbsMF_CV");
            // 
            // tbsMF_CR
            // 
            this.tbsMF_CR.Name = "tbsMF_CR";
            resources.ApplyResources(this.tbsMF_CR, "tbsMF_CR");
            // 
            // tbsMF_CP
            // 
            this.tbsMF_CP.Name = "tbsMF_CP";
            resources.ApplyResources(this.tbsMF_CP, "tbsMF_CP");
            // 
            // tbsMF_CCD
            // 
            this.tbsMF_CCD.Name = "tbsMF_CCD";
            resources.ApplyResources(this.tbsMF_CCD, "tbsMF_CCD");
            // 
            // tbsMF_ESR
            // 
            this.tbsMF_ESR.Name = "tbsMF_ESR";
            resources.ApplyResources(this.tbsMF_ESR, "tbsMF_ESR");
            // 
            // tbsMF_Auto
            // 
            this.tbsMF_Auto.Name = "tbsMF_Auto";
            resources.ApplyResources(this.tbsMF_Auto, "tbsMF_Auto");
            // 
            // tbsMF_Discharge
            // 
            this.tbsMF_Discharge.Name = "tbsMF_Discharge";
            resources.ApplyResources(this.tbsMF_Discharge, "tbsMF_Discharge");
            // 
            // tbsMF_Charge
            // 
            this.tbsMF_Charge.Name = "tbsMF_Charge";
            resources.ApplyResources(this.tbsMF_Charge, "tbsMF_Charge");
            // 
            // tbsMF_OCP
            // 
            this.tbsMF_OCP.Name = "tbsMF_OCP";
            resources.ApplyResources(this.tbsMF_OCP, "tbsMF_OCP");
            // 
            // tbsMF_MPPT
            // 
            this.tbsMF_MPPT.Name = "tbsMF_MPPT";
            resources.ApplyResources(this.tbsMF_MPPT, "tbsMF_MPPT");
            // 
            // tbsMF_CVD
            // 
            this.tbsMF_CVD.Name = "tbsMF_CVD";
            resources.ApplyResources(this.tbsMF_CVD, "tbsMF_CVD");
            // 
            // tbsMF_CRD
            // 
            this.tbsMF_CRD.Name = "tbsMF_CRD";
            resources.ApplyResources(this.tbsMF_CRD, "tbsMF_CRD");
            // 
            // tbsMF_CVCC
            // 
            this.tbsMF_CVCC.Name = "tbsMF_CVCC";
            resources.ApplyResources(this.tbsMF_CVCC, "tbsMF_CVCC");
            // 
            // tbsMF_CRCC
            // 
            this.tbsMF_CRCC.Name = "tbsMF_CRCC";
            resources.ApplyResources(this.tbsMF_CRCC, "tbsMF_CRCC");
            // 
            // tbsMF_CPCC
            // 
            this.tbsMF_CPCC.Name = "tbsMF_CPCC";
            resources.ApplyResources(this.tbsMF_CPCC, "tbsMF_CPCC");
            // 
            // tbsMF_CVCR
            // 
            this.tbsMF_CVCR.Name = "tbsMF_CVCR";
            resources.ApplyResources(this.tbsMF_CVCR, "tbsMF_CVCR");
            // 
            // tbsMF_CPD
            // 
            this.tbsMF_CPD.Name = "tbsMF_CPD";
            resources.ApplyResources(this.tbsMF_CPD, "tbsMF_CPD");
            // 
            // tbsMF_OPP
            // 
            this.tbsMF_OPP.Name = "tbsMF_OPP";
            resources.ApplyResources(this.tbsMF_OPP, "tbsMF_OPP");
            // 
            // tbsMF_Sweep
            // 
            this.tbsMF_Sweep.Name = "tbsMF_Sweep";
            resources.ApplyResources(this.tbsMF_Sweep, "tbsMF_Sweep");
            // 
            // tbsMF_SZ
            // 
            this.tbsMF_SZ.Name = "tbsMF_SZ";
            resources.ApplyResources(this.tbsMF_SZ, "tbsMF_SZ");
            // 
            // tbsMF_CCDWAVE
            // 
            this.tbsMF_CCDWAVE.Name = "tbsMF_CCDWAVE";
            resources.ApplyResources(this.tbsMF_CCDWAVE, "tbsMF_CCDWAVE");
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.btnCCDWave);
            this.pnlBtn.Controls.Add(this.btnSZ);
            this.pnlBtn.Controls.Add(this.btnCVCR);
            this.pnlBtn.Controls.Add(this.btnOPP);
            this.pnlBtn.Controls.Add(this.btnCPCC);
            this.pnlBtn.Controls.Add(this.btnCRCC);
            this.pnlBtn.Controls.Add(this.btnCVCC);
            this.pnlBtn.Controls.Add(this.btnSweep);
            this.pnlBtn.Controls.Add(this.btnMPP);
            this.pnlBtn.Controls.Add(this.btnESR);
            this.pnlBtn.Controls.Add(this.btnOCP);
            this.pnlBtn.Controls.Add(this.btnDischarge);
            this.pnlBtn.Controls.Add(this.btnCharge);
            this.pnlBtn.Controls.Add(this.btnCPD);
            this.pnlBtn.Controls.Add(this.btnCRD);
            this.pnlBtn.Controls.Add(this.btnCVD);
            this.pnlBtn.Controls.Add(this.btnCCD);
            this.pnlBtn.Controls.Add(this.btnAuto);
            this.pnlBtn.Controls.Add(this.btnCP);
            this.pnlBtn.Controls.Add(this.btnCR);
            this.pnlBtn.Controls.Add(this.btnCV);
            this.pnlBtn.Controls.Add(this.btnCC);
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.pnlBtn.Name = "pnlBtn";
            // 
            // btnCCDWave
            // 
            resources.ApplyResources(this.btnCCDWave, "btnCCDWave");
            this.btnCCDWave.Name = "btnCCDWave";
            this.btnCCDWave.Tag = "14";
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
            // btnAuto
            // 
            resources.ApplyResources(this.btnAuto, "btnAuto");
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Tag = "6";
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
            this.btnCC.Click += new System.EventHandler(this.btnCC_Click);
            // 
            // grpMF
            // 
            this.grpMF.Controls.Add(this.pgcMain);
            resources.ApplyResources(this.grpMF, "grpMF");
            this.grpMF.Name = "grpMF";
            // 
            // FrameHostMF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpMF);
            this.Controls.Add(this.pnlBtn);
            this.Name = "FrameHostMF";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pgcMain)).EndInit();
            this.pgcMain.ResumeLayout(false);
            this.pnlBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpMF)).EndInit();
            this.grpMF.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
