/*
 * Provides the parameter frame for a mode with four float device settings shown in Ω, μH, Ω and
 * μF. PutModeFunc assigns registers 403 to 406 and appends the unit text to the labels.
 * ReadValueRange copies the device values into the edit boxes once. Clicking the put button runs
 * CheckTJ and writes with PutCmd only when that passes. TryCheckTJ checks the first two boxes
 * against fixed bounds in InRange402 and InRange403. It reads the last two as integers and checks
 * them with InRange404, which defers to RangeConfig, and InRange405.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenveDor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using N69200.APIInstrument;
using N69200.Host;

namespace N69200.UIHost.MF
{
	/// <summary>
	/// 模式参数设置
	/// </summary>
	internal class FrameMFSZ : FrameCustomMF
	{
		private System.ComponentModel.IContainer components = null;

		private Panel pnlWork;
		private Panel pnlBtn;
		private TextEdit edtSetRegSet3;
		private LabelControl lblSetRegSet3;
		private TextEdit edtSetRegSet2;
		private TextEdit edtSetRegSet1;
		private LabelControl lblSetRegSet2;
		private LabelControl lblSetRegSet1;
		private TextEdit edtSetRegSet4;
		private LabelControl lblSetRegSet4;
		private SimpleButton btnVI_Put;

		#region fields
		/// <summary>
		/// Register addresses, which stay 0 until PutModeFunc assigns them. Unlike the discharge
		/// frame, every read and write uses them without a zero check.
		/// </summary>
		private int FRegSet1_f;
		private int FRegSet2_f;
		private int FRegSet3_f;
		private int FRegSet4_f;
		#endregion

		public FrameMFSZ() : base()
		{
			InitializeComponent();

			// The handler is attached after InitializeComponent because the button only exists
			// once that has run.
			this.btnVI_Put.Click += new System.EventHandler(this.btnVI_Put_Click);
		}

		public override void PutModeFunc(TDevModeFunc AValue)
		{
			base.PutModeFunc(AValue);
			PutLabelHint();
			this.lblSetRegSet1.Text = this.lblSetRegSet1.Text + "(Ω)";
			this.lblSetRegSet2.Text = this.lblSetRegSet2.Text + "(μH)";
			this.lblSetRegSet3.Text = this.lblSetRegSet3.Text + "(Ω)";
			this.lblSetRegSet4.Text = this.lblSetRegSet4.Text + "(μF)";

			// The numbering is offset from the checks: edtSetRegSet1 writes register 403 but is
			// validated by InRange402, and so on up to register 406 with InRange405.
			FRegSet1_f = 403;
			FRegSet2_f = 404;
			FRegSet3_f = 405;
			FRegSet4_f = 406;
		}

		private void btnVI_Put_Click(object sender, System.EventArgs e)
		{
			// Validation failure stops the write entirely, so no register changes.
			if (!this.CheckTJ()) {
				return;
			}
			this.PutCmd();
		}

		public override void MgrData(bool ARead)
		{
		}

		public override void ReadValueRange()
		{
			if (this.FInitValueRange) {
				return;
			}
			if (!this.EnabledInitDevValue) {
				return;
			}

			// All four registers are read with no guard, and each value is shown with two
			// decimals.
			double w =0;
			ReadFloat(FRegSet1_f, out w);
			PutEditValue(w, this.edtSetRegSet1, 2);

			ReadFloat(FRegSet2_f, out w);
			PutEditValue(w, this.edtSetRegSet2, 2);

			ReadFloat(FRegSet3_f, out w);
			PutEditValue(w, this.edtSetRegSet3, 2);

			ReadFloat(FRegSet4_f, out w);
			PutEditValue(w, this.edtSetRegSet4, 2);

			this.FInitValueRange = true;
		}

		public override void DoCapData(TRXTimeSlice AObj)
		{
			base.DoCapData(AObj);
			this.SameDevFunc(AObj);
		}

		public override bool PutCmd()
		{
			bool isOk = false;

			string sMsg;
			// Writes stop at the first rejected value and report it with the field label.
			// Registers written before the failure keep their new values.
			if (!WriteFloat(this.FRegSet1_f, GetEdtValue(edtSetRegSet1), out sMsg)) {
				_ChkRet(GetLabelHint(lblSetRegSet1) + PubTypes.NewLines + sMsg);
				return isOk;
			}
			if (!WriteFloat(this.FRegSet2_f, GetEdtValue(edtSetRegSet2), out sMsg)) {
				_ChkRet(GetLabelHint(lblSetRegSet2) + PubTypes.NewLines + sMsg);
				return isOk;
			}
			if (!WriteFloat(this.FRegSet3_f, GetEdtValue(edtSetRegSet3), out sMsg)) {
				_ChkRet(GetLabelHint(lblSetRegSet3) + PubTypes.NewLines + sMsg);
				return isOk;
			}
			if (!WriteFloat(this.FRegSet4_f, GetEdtValue(edtSetRegSet4), out sMsg)) {
				_ChkRet(GetLabelHint(lblSetRegSet4) + PubTypes.NewLines + sMsg);
				return isOk;
			}
			MgrData(false);
			return true;
		}

		private void _ChkRet(string A1)
		{
			PublicSys.InfMsg(A1);
		}

		public override bool TryCheckTJ(ref string AHint)
		{
			bool isOk = false;

			double w = GetEdtValue(this.edtSetRegSet1);
			string sErr;
			if (!InRange402(w, out sErr)) {
				AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblSetRegSet1), sErr);
				return isOk;
			}

			w = GetEdtValue(edtSetRegSet2);
			if (!InRange403(w, out sErr)) {
				AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblSetRegSet2), sErr);
				return isOk;
			}

			// The third and fourth values are taken as integers before the range check, unlike the
			// first two.
			w = GetEdtValueInt(this.edtSetRegSet3);
			if (!InRange404(w, out sErr)) {
				AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblSetRegSet3), sErr);
				return isOk;
			}

			w = GetEdtValueInt(edtSetRegSet4);
			if (!InRange405(w, out sErr)) {
				AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblSetRegSet4), sErr);
				return isOk;
			}
			return true;
		}

		/// <summary>
		/// Hides or shows the frame's own put button.
		/// </summary>
		public override void PutVisiblePutBtn(bool AValue)
		{
			this.btnVI_Put.Visible = AValue;
		}

		/// <summary>
		/// AErr is cleared first and filled by THostChlRange.InRange only on failure. For example,
		/// 0.02 is below AMin 0.03 and fails, while 5 passes.
		/// </summary>
		public static bool InRange402(double AValue, out string AErr)
		{
			AErr = "";
			double AMin, AMax;
			AMin = 0.03;
			AMax = 20;
			return THostChlRange.InRange(AValue, AMin, AMax, ref AErr);
		}

		public static bool InRange403(double AValue, out string AErr)
		{
			AErr = "";
			double AMin, AMax;
			AMin = 0.2;
			AMax = 20;
			return THostChlRange.InRange(AValue, AMin, AMax, ref AErr);
		}

		/// <summary>
		/// Unlike its siblings this check is an instance method, and its bounds come from
		/// RangeConfig.InRangeR rather than fixed numbers.
		/// </summary>
		public bool InRange404(double AValue, out string AErr)
		{
			return RangeConfig.InRangeR(AValue, out AErr);
		}

		/// <summary>
		/// The bounds are 20 to 50000. For example, an entry of 10 fails, while 1000 passes.
		/// </summary>
		public static bool InRange405(double AValue, out string AErr)
		{
			AErr = "";
			double AMin, AMax;
			AMin = 20;
			AMax = 50000;
			return THostChlRange.InRange(AValue, AMin, AMax, ref AErr);
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region 组件设计器生成的代码 Component Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFSZ));
			this.pnlWork = new System.Windows.Forms.Panel();
			this.edtSetRegSet4 = new DevExpress.XtraEditors.TextEdit();
			this.lblSetRegSet4 = new DevExpress.XtraEditors.LabelControl();
			this.edtSetRegSet1 = new DevExpress.XtraEditors.TextEdit();
			this.lblSetRegSet1 = new DevExpress.XtraEditors.LabelControl();
			this.edtSetRegSet3 = new DevExpress.XtraEditors.TextEdit();
			this.lblSetRegSet3 = new DevExpress.XtraEditors.LabelControl();
			this.edtSetRegSet2 = new DevExpress.XtraEditors.TextEdit();
			this.lblSetRegSet2 = new DevExpress.XtraEditors.LabelControl();
			this.pnlBtn = new System.Windows.Forms.Panel();
			this.btnVI_Put = new DevExpress.XtraEditors.SimpleButton();
			this.pnlWork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet2.Properties)).BeginInit();
			this.pnlBtn.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlWork
			// 
			this.pnlWork.Controls.Add(this.edtSetRegSet4);
			this.pnlWork.Controls.Add(this.lblSetRegSet4);
			this.pnlWork.Controls.Add(this.edtSetRegSet1);
			this.pnlWork.Controls.Add(this.lblSetRegSet1);
			this.pnlWork.Controls.Add(this.edtSetRegSet3);
			this.pnlWork.Controls.Add(this.lblSetRegSet3);
			this.pnlWork.Controls.Add(this.edtSetRegSet2);
			this.pnlWork.Controls.Add(this.lblSetRegSet2);
			resources.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.Name = "pnlWork";
			// 
			// edtSetRegSet4
			// 
			resources.ApplyResources(this.edtSetRegSet4, "edtSetRegSet4");
			this.edtSetRegSet4.Name = "edtSetRegSet4";
			// 
			// lblSetRegSet4
			// 
			resources.ApplyResources(this.lblSetRegSet4, "lblSetRegSet4");
			this.lblSetRegSet4.Name = "lblSetRegSet4";
			// 
			// edtSetRegSet1
			// 
			resources.ApplyResources(this.edtSetRegSet1, "edtSetRegSet1");
			this.edtSetRegSet1.Name = "edtSetRegSet1";
			// 
			// lblSetRegSet1
			// 
			resources.ApplyResources(this.lblSetRegSet1, "lblSetRegSet1");
			this.lblSetRegSet1.Name = "lblSetRegSet1";
			// 
			// edtSetRegSet3
			// 
			resources.ApplyResources(this.edtSetRegSet3, "edtSetRegSet3");
			this.edtSetRegSet3.Name = "edtSetRegSet3";
			// 
			// lblSetRegSet3
			// 
			resources.ApplyResources(this.lblSetRegSet3, "lblSetRegSet3");
			this.lblSetRegSet3.Name = "lblSetRegSet3";
			// 
			// edtSetRegSet2
			// 
			resources.ApplyResources(this.edtSetRegSet2, "edtSetRegSet2");
			this.edtSetRegSet2.Name = "edtSetRegSet2";
			// 
			// lblSetRegSet2
			// 
			resources.ApplyResources(this.lblSetRegSet2, "lblSetRegSet2");
			this.lblSetRegSet2.Name = "lblSetRegSet2";
			// 
			// pnlBtn
			// 
			this.pnlBtn.Controls.Add(this.btnVI_Put);
			resources.ApplyResources(this.pnlBtn, "pnlBtn");
			this.pnlBtn.Name = "pnlBtn";
			// 
			// btnVI_Put
			// 
			resources.ApplyResources(this.btnVI_Put, "btnVI_Put");
			this.btnVI_Put.Name = "btnVI_Put";
			// 
			// FrameMFSZ
			// 
			this.Controls.Add(this.pnlWork);
			this.Controls.Add(this.pnlBtn);
			resources.ApplyResources(this, "$this");
			this.Name = "FrameMFSZ";
			this.pnlWork.ResumeLayout(false);
			this.pnlWork.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet2.Properties)).EndInit();
			this.pnlBtn.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
