/*
 * Shows one editing frame for each device mode on the pages of a tab control whose headers are
 * hidden, so the mode buttons in pnlBtn are the only way to switch pages. InitShow must run first:
 * it builds each frame and, through PZFraMF, pairs it with its button and tab page in a
 * TPageMFItem list. A button click maps the button's Tag back to a mode and calls ShowTab. ShowTab
 * selects that page, copies its caption into the group box and has the frame read its value
 * ranges. MgrDataMF does the same once, for the mode read from the owner's channel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using N6900.APIInstrument;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;


namespace N6900.UIHost
{
	/// <summary>
	/// Description of FrameHostMF.
	/// </summary>
	internal class FrameHostMF : UserControl
	{
		/// <summary>
		/// FOwner must be set before MgrDataMF is called with ARead true, because that path reads
		/// the mode through FOwner.Chl.HostChl.
		/// </summary>
		public FrameHostPage FOwner;
		/// <summary>
		/// Filled only by InitShow through PZFraMF. Every lookup by mode or by tab goes through
		/// this list, so before InitShow runs, ShowTab and FindPage find nothing.
		/// </summary>
		List<TPageMFItem> FFraMFList;
		
		public FrameHostMF()
		{
			InitializeComponent();
			
			FFraMFList = new List<TPageMFItem>();
			pgcMain.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
						
			btnFJ.Visible = false; //特殊测试项目，平常不显示，有命令才显示。
		}

		#region 窗体参数设置	
		void ClearPage()
		{
			FFraMFList.Clear();
		}
		/// <summary>
		/// Replaces the button Tag set in the designer with the DevFuncToInt value of AMF, which
		/// btnCC_Click converts back into a mode; the tab page gets the same text and tag. AFra is
		/// set to null through ref once the frame has its parent and list entry, so InitShow can
		/// reuse its variable for the next frame.
		/// </summary>
		void PZFraMF(ref FrameCustomMF AFra, Control AParent, 
		                      SimpleButton ABtn, TDevModeFunc AMF)
		{
			ABtn.Text = NAPIConst.GetDevFuncLongStr(AMF);
			ABtn.Click += btnCC_Click;
			ABtn.Tag = NAPIConst.DevFuncToInt(AMF);
			ABtn.Visible = true;
								
			// 放置控件
			AFra.Parent = AParent;
			AFra.Dock = DockStyle.Fill;
			AFra.PutModeFunc(AMF);
			
			(AParent as XtraTabPage).Text = NAPIConst.GetDevFuncLongStr(AMF);
			(AParent as XtraTabPage).Tag = NAPIConst.DevFuncToInt(AMF);
			
			var lm = new TPageMFItem();
			lm.MF = AMF;
			lm.Tab = AParent as XtraTabPage;
			lm.Btn = ABtn;
			lm.FraMF = AFra;
			FFraMFList.Add(lm);
			
			AFra = null;
		}

		#endregion
		
		public List<TPageMFItem> FraMFList {get{return FFraMFList;}}
		/// <summary>
		/// Falls back to CC when the selected page has no entry, for example before InitShow, so
		/// GetSelectedPage then returns the CC entry or the default value.
		/// </summary>
		TDevModeFunc GetSelectedMF()
		{
			TDevModeFunc ls = TDevModeFunc.CC;
			foreach (var lm in FFraMFList) {
				if (pgcMain.SelectedTabPage == lm.Tab) {
					ls = lm.MF;
					break;
				}
			}
			return ls;
		}
		/// <summary>
		/// Returns the first entry whose mode equals AMF, or default(TPageMFItem) when no entry
		/// matches.
		/// </summary>
		public TPageMFItem FindPage(TDevModeFunc AMF)
		{
			var lmPage = default(TPageMFItem);
			foreach (var lm in FFraMFList) {
				if (lm.MF == AMF) {
					lmPage = lm;
					break;
				}
			}
			return lmPage;
		}
		public TPageMFItem GetSelectedPage() {
			return FindPage(GetSelectedMF());
		}
		
		bool FisIsFJshow;
		/// <summary>
		/// Setting this to true shows btnFJ, which the constructor hides. InitShow builds the FJ
		/// frame and page whatever this value is.
		/// </summary>
		public bool IsFJshow {
			get { return FisIsFJshow;} 
			set {
				FisIsFJshow = value; 
				btnFJ.Visible = value;
			}
		}
		/// <summary>
		/// Does nothing when AMF has no entry. ReadValueRange runs on every switch to a page, not
		/// only the first time.
		/// </summary>
		public void ShowTab(TDevModeFunc AMF)
		{
			foreach (var lm in FFraMFList) {
				if (lm.MF == AMF) {
					pgcMain.SelectedTabPage = lm.Tab;
					grpMF.Text = lm.Tab.Text;
					lm.FraMF.ReadValueRange();
					break;
				}
			}
		}
	
		bool FInitMF;
		/// <summary>
		/// Only the first call with ARead true has any effect. Later calls, and calls with false,
		/// do nothing, so the device's current mode is applied to the view once.
		/// </summary>
		public void MgrDataMF(bool ARead)
		{
			if (ARead && (!FInitMF)) {
				var lmFunc = FOwner.Chl.HostChl.ReadModeFunc();
				ShowTab(lmFunc);
				FInitMF = true;
			}
		}
		
		/// <summary>
		/// Builds all 14 frames. CV, CR and CP reuse the FrameMFCC type, CVD and CRD reuse
		/// FrameMFCCD, and Discharge reuses FrameMFCharge; PutModeFunc tells each frame its mode.
		/// </summary>
		public void InitShow()
		{
			pgcMain.SelectedTabPageIndex = 0;
			ClearPage();
										
			FrameCustomMF lmFra = new FrameMFCC();
			lmFra.Name = "fraMFCC";
			PZFraMF(ref lmFra, tbsMF_CC, btnCC, TDevModeFunc.CC);
			
			lmFra = new FrameMFCC();
			lmFra.Name = "fraMFCV";
			PZFraMF(ref lmFra, tbsMF_CV, btnCV, TDevModeFunc.CV);

			lmFra = new FrameMFCC();
			lmFra.Name = "fraMFCR";
			PZFraMF(ref lmFra, tbsMF_CR, btnCR, TDevModeFunc.CR);
			
			lmFra = new FrameMFCC();
			lmFra.Name = "fraMFCP";
			PZFraMF(ref lmFra, tbsMF_CP, btnCP, TDevModeFunc.CP);

			lmFra = new FrameMFCCD();
			lmFra.Name = "fraMFCCD";
			PZFraMF(ref lmFra, tbsMF_CCD, btnCCD, TDevModeFunc.CCD);
			
			lmFra = new FrameMFCCD();
			lmFra.Name = "fraMFCVD";
			PZFraMF(ref lmFra, tbsMF_CVD, btnCVD, TDevModeFunc.CVD);

			lmFra = new FrameMFCCD();
			lmFra.Name = "fraMFCRD";
			PZFraMF(ref lmFra, tbsMF_CRD, btnCRD, TDevModeFunc.CRD);
			
			lmFra = new FrameMFCharge();
			lmFra.Name = "fraMFCharge";
			PZFraMF(ref lmFra, tbsMF_Charge, btnCharge, TDevModeFunc.Charge);
			
			lmFra = new FrameMFCharge();
			lmFra.Name = "fraMFDischarge";
			PZFraMF(ref lmFra, tbsMF_Discharge, btnDischarge, TDevModeFunc.Discharge);

			lmFra = new FrameMFESR();
			lmFra.Name = "fraMFESR";
			PZFraMF(ref lmFra, tbsMF_ESR, btnESR, TDevModeFunc.ESR);
			
			lmFra = new FrameMFOCP();
			lmFra.Name = "fraMFOCP";
			PZFraMF(ref lmFra, tbsMF_OCP, btnOCP, TDevModeFunc.OCP);

			lmFra = new FrameMFMPPT();
			lmFra.Name = "fraMFMPPT";
			PZFraMF(ref lmFra, tbsMF_MPPT, btnMPP, TDevModeFunc.MPPT);

			lmFra = new FrameMFSEQ();
			lmFra.Name = "fraMFSEQ";
			PZFraMF(ref lmFra, tbsMF_SEQ, btnSEQ, TDevModeFunc.SEQ);

            lmFra = new FrameMFAntipoleTest();
            lmFra.Name = "fraMFFJ";
            PZFraMF(ref lmFra, tbsMF_FJ, btnFJ, TDevModeFunc.FJ);
		}
		
		#region UI event处理
		void btnCC_Click(object sender, EventArgs e)
		{
			// Works for any button wired by PZFraMF, because its Tag holds DevFuncToInt of its
			// mode; for example, btnCV's Tag converts back to TDevModeFunc.CV.
			var lmFunc = NAPIConst.IntToDevFunc(Convert.ToInt32((sender as Control).Tag));
			ShowTab(lmFunc);
		}
		#endregion

		#region 窗口设计器生成的代码
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostMF));
			this.pnlBtn = new System.Windows.Forms.Panel();
			this.btnFJ = new DevExpress.XtraEditors.SimpleButton();
			this.btnCVD = new DevExpress.XtraEditors.SimpleButton();
			this.btnCRD = new DevExpress.XtraEditors.SimpleButton();
			this.btnMPP = new DevExpress.XtraEditors.SimpleButton();
			this.btnESR = new DevExpress.XtraEditors.SimpleButton();
			this.btnOCP = new DevExpress.XtraEditors.SimpleButton();
			this.btnDischarge = new DevExpress.XtraEditors.SimpleButton();
			this.btnCharge = new DevExpress.XtraEditors.SimpleButton();
			this.btnCCD = new DevExpress.XtraEditors.SimpleButton();
			this.btnSEQ = new DevExpress.XtraEditors.SimpleButton();
			this.btnCP = new DevExpress.XtraEditors.SimpleButton();
			this.btnCR = new DevExpress.XtraEditors.SimpleButton();
			this.btnCV = new DevExpress.XtraEditors.SimpleButton();
			this.btnCC = new DevExpress.XtraEditors.SimpleButton();
			this.grpMF = new DevExpress.XtraEditors.GroupControl();
			this.pgcMain = new DevExpress.XtraTab.XtraTabControl();
			this.tbsMF_CC = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_CV = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_CR = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_CP = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_CCD = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_ESR = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_SEQ = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_Discharge = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_Charge = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_OCP = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_MPPT = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_CVD = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_CRD = new DevExpress.XtraTab.XtraTabPage();
			this.tbsMF_FJ = new DevExpress.XtraTab.XtraTabPage();
			this.pnlBtn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpMF)).BeginInit();
			this.grpMF.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pgcMain)).BeginInit();
			this.pgcMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBtn
			// 
			this.pnlBtn.Controls.Add(this.btnFJ);
			this.pnlBtn.Controls.Add(this.btnCVD);
			this.pnlBtn.Controls.Add(this.btnCRD);
			this.pnlBtn.Controls.Add(this.btnMPP);
			this.pnlBtn.Controls.Add(this.btnESR);
			this.pnlBtn.Controls.Add(this.btnOCP);
			this.pnlBtn.Controls.Add(this.btnDischarge);
			this.pnlBtn.Controls.Add(this.btnCharge);
			this.pnlBtn.Controls.Add(this.btnCCD);
			this.pnlBtn.Controls.Add(this.btnSEQ);
			this.pnlBtn.Controls.Add(this.btnCP);
			this.pnlBtn.Controls.Add(this.btnCR);
			this.pnlBtn.Controls.Add(this.btnCV);
			this.pnlBtn.Controls.Add(this.btnCC);
			resources.ApplyResources(this.pnlBtn, "pnlBtn");
			this.pnlBtn.Name = "pnlBtn";
			// 
			// btnFJ
			// 
			resources.ApplyResources(this.btnFJ, "btnFJ");
			this.btnFJ.Name = "btnFJ";
			this.btnFJ.Tag = "8";
			// 
			// btnCVD
			// 
			resources.ApplyResources(this.btnCVD, "btnCVD");
			this.btnCVD.Name = "btnCVD";
			this.btnCVD.Tag = "4";
			// 
			// btnCRD
			// 
			resources.ApplyResources(this.btnCRD, "btnCRD");
			this.btnCRD.Name = "btnCRD";
			this.btnCRD.Tag = "4";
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
			// btnCCD
			// 
			resources.ApplyResources(this.btnCCD, "btnCCD");
			this.btnCCD.Name = "btnCCD";
			this.btnCCD.Tag = "4";
			// 
			// btnSEQ
			// 
			resources.ApplyResources(this.btnSEQ, "btnSEQ");
			this.btnSEQ.Name = "btnSEQ";
			this.btnSEQ.Tag = "6";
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
			this.tbsMF_SEQ,
			this.tbsMF_Discharge,
			this.tbsMF_Charge,
			this.tbsMF_OCP,
			this.tbsMF_MPPT,
			this.tbsMF_CVD,
			this.tbsMF_CRD,
			this.tbsMF_FJ});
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
			// tbsMF_SEQ
			// 
			this.tbsMF_SEQ.Name = "tbsMF_SEQ";
			resources.ApplyResources(this.tbsMF_SEQ, "tbsMF_SEQ");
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
			// tbsMF_FJ
			// 
			this.tbsMF_FJ.Name = "tbsMF_FJ";
			resources.ApplyResources(this.tbsMF_FJ, "tbsMF_FJ");
			// 
			// FrameHostMF
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grpMF);
			this.Controls.Add(this.pnlBtn);
			this.Name = "FrameHostMF";
			this.pnlBtn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpMF)).EndInit();
			this.grpMF.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pgcMain)).EndInit();
			this.pgcMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// PZFraMF in InitShow pairs each button here with a tab page below. A new mode needs a
		/// button, a page and a PZFraMF call there.
		/// </summary>
		private System.Windows.Forms.Panel pnlBtn;
		private DevExpress.XtraEditors.SimpleButton btnSEQ;
		private DevExpress.XtraEditors.SimpleButton btnCP;
		private DevExpress.XtraEditors.SimpleButton btnCR;
		private DevExpress.XtraEditors.SimpleButton btnCV;
		private DevExpress.XtraEditors.SimpleButton btnCC;
		private DevExpress.XtraEditors.SimpleButton btnCCD;
		private DevExpress.XtraEditors.SimpleButton btnMPP;
		private DevExpress.XtraEditors.SimpleButton btnESR;
		private DevExpress.XtraEditors.SimpleButton btnOCP;
		private DevExpress.XtraEditors.SimpleButton btnDischarge;
		private DevExpress.XtraEditors.SimpleButton btnCharge;
		private DevExpress.XtraEditors.GroupControl grpMF;
		private DevExpress.XtraTab.XtraTabPage tbsMF_CC;
		private DevExpress.XtraTab.XtraTabControl pgcMain;
		private DevExpress.XtraTab.XtraTabPage tbsMF_CV;
		private DevExpress.XtraTab.XtraTabPage tbsMF_CR;
		private DevExpress.XtraTab.XtraTabPage tbsMF_CP;
		private DevExpress.XtraTab.XtraTabPage tbsMF_CCD;
		private DevExpress.XtraTab.XtraTabPage tbsMF_ESR;
		private DevExpress.XtraTab.XtraTabPage tbsMF_SEQ;
		private DevExpress.XtraTab.XtraTabPage tbsMF_Discharge;
		private DevExpress.XtraTab.XtraTabPage tbsMF_Charge;
		private DevExpress.XtraTab.XtraTabPage tbsMF_OCP;
		private DevExpress.XtraTab.XtraTabPage tbsMF_MPPT;
		private DevExpress.XtraEditors.SimpleButton btnCVD;
		private DevExpress.XtraEditors.SimpleButton btnCRD;
		private DevExpress.XtraTab.XtraTabPage tbsMF_CVD;
		private DevExpress.XtraTab.XtraTabPage tbsMF_CRD;
		private DevExpress.XtraEditors.SimpleButton btnFJ;
		private DevExpress.XtraTab.XtraTabPage tbsMF_FJ;
		#endregion
	}
}
