/*
 * Provides the settings frame for the charge and discharge modes. It edits a current setpoint and
 * three limit values stored in device float registers, and it shows two run-time result values.
 * PutModeFunc assigns the current and voltage registers. ReadValueRange may add the time and
 * capacity registers, then fills the edit boxes once. TryCheckTJ validates the boxes and PutCmd
 * writes them back. A register field left at 0 hides its label and edit box, and the read, check
 * and write steps skip that field. DoCapData copies result values from matching captured time
 * slices into the two read-only result boxes.
 */
using System.ComponentModel;
using System.Drawing;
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
	/// 放电模式设置，充电模式设置
	/// </summary>
	internal class FrameMFDischarge : FrameCustomMF
	{
		private System.ComponentModel.IContainer components = null;

		private Panel pnlWork;
		private TextEdit edtJZTime;
		private LabelControl lblJZTime;
		private TextEdit edtJZDY;
		private TextEdit edtSetI;
		private LabelControl lblJZDY;
		private LabelControl lblSetI;
		private TextEdit edtJZCap;
		private LabelControl lblJZCap;
		private TextEdit edtRunJZTime;
		private LabelControl lblRunJZTime;
		private TextEdit edtRunJZCap;
		private LabelControl lblRunJZCap;
		#region fields
		/// <summary>
		/// Register addresses for the editable values. FRegJZTime_f and FRegJZCap_f stay 0 unless
		/// the program-version check in ReadValueRange passes.
		/// </summary>
		private int FRegSetI_f;
		private int FRegJZDY_f;
		private int FRegJZTime_f;
		private int FRegJZCap_f;

		/// <summary>
		/// A run-result box is shown only when FVisibleZHRet and its own flag are both true, so the
		/// version check and PutVisibleZHRet must both allow it.
		/// </summary>
		private bool FVisibleRunJZTime;
		private bool FVisibleRunJZCap;
		private bool FVisibleZHRet;
		#endregion

		public FrameMFDischarge()
		{
			InitializeComponent();
			PutLabelHint();

			// Result boxes start at "0" until DoCapData delivers a matching slice.
			this.ClearResult();
			this.FVisibleZHRet = true;
		}

		public override void PutModeFunc(TDevModeFunc AValue)
		{
			base.PutModeFunc(AValue);
			// Each label gets the unit text from G_AppGlobal appended after the base class has
			// applied the mode.
			lblSetI.Text = lblSetI.Text + G_AppGlobal.GetDWA(true);
			lblJZDY.Text = lblJZDY.Text + G_AppGlobal.GetDWV(true);
			lblJZTime.Text = lblJZTime.Text + G_AppGlobal.GetDWTs(true);
			lblJZCap.Text = lblJZCap.Text + G_AppGlobal.GetDWAh(true);
			lblRunJZTime.Text = lblRunJZTime.Text + G_AppGlobal.GetDWTs(true);
			lblRunJZCap.Text = lblRunJZCap.Text + G_AppGlobal.GetDWAh(true);

			// Setting these before UpdateCtrlVisible makes the voltage field visible, because its
			// register is now non-zero.
			this.FRegSetI_f = 117;
			this.FRegJZDY_f =  118;

			UpdateCtrlVisible();
		}

		public override void MgrData(bool ARead)
		{
		}

		public override void ReadValueRange()
		{
			// Device reads happen once per frame, and only while the base class allows initial
			// device values.
			if (FInitValueRange) {
				return;
			}
			if (!EnabledInitDevValue) {
				return;
			}

			// Only when this check passes do registers 398 and 399 and both result flags get set.
			// Otherwise those fields stay hidden and are never read or written.
			if (Chl.HostChl.CheckProgVer108()) {
				FRegJZTime_f = 398;
				FRegJZCap_f =  399;
				FVisibleRunJZTime = true;
				FVisibleRunJZCap = true;
			}
			UpdateCtrlVisible();

			double w;
			ReadFloat(FRegSetI_f, out w);
			PutEditValue(w, this.edtSetI, 2);

			ReadFloat(FRegJZDY_f, out w);
			PutEditValue(w, this.edtJZDY, 2);

			// A register of 0 means the field is unused, so no read is attempted.
			if (FRegJZTime_f >0) {
				ReadFloat(FRegJZTime_f, out w);
				PutEditValue(w, this.edtJZTime, 2);
			}
			if (FRegJZCap_f > 0) {
				ReadFloat(FRegJZCap_f, out w);
				PutEditValue(w, this.edtJZCap, 2);
			}

			// This is set only after every read, so an early return above leaves the next call
			// free to try again.
			this.FInitValueRange = true;
		}

		public override void DoCapData(TRXTimeSlice AObj)
		{
			base.DoCapData(AObj);
			// Slices from a different mode function are ignored.
			if (!this.SameDevFunc(AObj)) {
				return;
			}

			// A null ZHRetOCP leaves the boxes showing their previous values. Value1 goes to the
			// time box and Value2 to the capacity box, with decimal places taken from Xsw1 and
			// Xsw2.
			TZHRetSlice objOCP = AObj.ZHRetOCP;
			if (objOCP != null)
			{
				PutEditValue(objOCP.Value1, this.edtRunJZTime, objOCP.Xsw1);
				PutEditValue(objOCP.Value2, this.edtRunJZCap,  objOCP.Xsw2);
			}
		}

		public override bool PutCmd()
		{
			bool isOk = false;
			string sMsg;
			// Register 29 receives 1 for Charge and 0 for Discharge before any setpoint is
			// written. Other modes skip this write.
			if (this.MF == TDevModeFunc.Charge || this.MF == TDevModeFunc.Discharge) {
				if (!WriteInt(29, this.MF == TDevModeFunc.Charge ? 1 : 0, out sMsg)) {
					_ChkRet(sMsg);
					return isOk;
				}
			}

			// Writes stop at the first rejected value and report it with the field label.
			// Registers written before the failure keep their new values.
			if (!WriteFloat(this.FRegSetI_f, GetEdtValue(edtSetI), out sMsg)) {
				_ChkRet(GetLabelHint(lblSetI) + PubTypes.NewLines + sMsg);
				return isOk;
			}
			if (!WriteFloat(this.FRegJZDY_f, GetEdtValue(edtJZDY), out sMsg)) {
				_ChkRet(GetLabelHint(lblJZDY) + PubTypes.NewLines + sMsg);
				return isOk;
			}
			// Visibility gates the write, so a field whose register is 0 is never sent.
			if (edtJZTime.Visible && !WriteFloat(this.FRegJZTime_f, GetEdtValue(edtJZTime), out sMsg)) {
				_ChkRet(GetLabelHint(lblJZTime) + PubTypes.NewLines + sMsg);
				return isOk;
			}
			if (edtJZCap.Visible && !WriteFloat(this.FRegJZCap_f, GetEdtValue(edtJZCap), out sMsg)) {
				_ChkRet(GetLabelHint(lblJZCap) + PubTypes.NewLines + sMsg);
				return isOk;
			}
			MgrData(false);
			return true;
		}

		private void _ChkRet(string A1)
		{
			PublicSys.InfMsg(A1);
		}

		/// <summary>
		/// Fields are checked in the same order PutCmd writes them, and hidden fields are skipped.
		/// The first failure puts the label and range error into AHint and returns false.
		/// </summary>
		public override bool TryCheckTJ(ref string AHint)
		{
			bool isOk = false;

			double w = GetEdtValue(this.edtSetI);
			string sErr;
			if (!RangeConfig.InRangeA(w, out sErr)) {
				AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblSetI), sErr);
				return isOk;
			}

			w = GetEdtValue(this.edtJZDY);
			if (!RangeConfig.InRangeV(w, out sErr)) {
				AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblJZDY), sErr);
				return isOk;
			}

			if (this.edtJZTime.Visible) {
				w = GetEdtValue(this.edtJZTime);
				if (!RangeConfig.InRangeDischargeTime(w, out sErr)) {
					AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblJZTime), sErr);
					return isOk;
				}
			}

			if (this.edtJZCap.Visible) {
				w = GetEdtValue(this.edtJZCap);
				if (!RangeConfig.InRangeDischargeJZCap(w, out sErr)) {
					AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblJZCap), sErr);
					return isOk;
				}
			}
			return true;
		}

		public override void PutVisibleZHRet(bool AValue)
		{
			this.FVisibleZHRet = AValue;

			UpdateCtrlVisible();
		}

		private void ClearResult()
		{
			this.edtRunJZTime.Text = "0";
			this.edtRunJZCap.Text = "0";
		}

		/// <summary>
		/// Each editable field is shown exactly when its register is non-zero. Result boxes follow
		/// the two-flag rule.
		/// </summary>
		private void UpdateCtrlVisible()
		{
			bool isVisible;
			isVisible = this.FRegJZDY_f > 0;
			this.edtJZDY.Visible =  isVisible;
			this.lblJZDY.Visible = isVisible;
			isVisible = this.FRegJZTime_f > 0;
			this.edtJZTime.Visible = isVisible;
			this.lblJZTime.Visible = isVisible;
			isVisible = this.FRegJZCap_f > 0;
			this.edtJZCap.Visible = isVisible;
			this.lblJZCap.Visible = isVisible;

			this.edtRunJZTime.Visible = this.FVisibleZHRet && this.FVisibleRunJZTime;
			this.lblRunJZTime.Visible = this.FVisibleZHRet && this.FVisibleRunJZTime;
			this.edtRunJZCap.Visible = this.FVisibleZHRet && this.FVisibleRunJZCap;
			this.lblRunJZCap.Visible = this.FVisibleZHRet && this.FVisibleRunJZCap;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFDischarge));
			this.pnlWork = new System.Windows.Forms.Panel();
			this.edtRunJZTime = new DevExpress.XtraEditors.TextEdit();
			this.lblRunJZTime = new DevExpress.XtraEditors.LabelControl();
			this.edtRunJZCap = new DevExpress.XtraEditors.TextEdit();
			this.lblRunJZCap = new DevExpress.XtraEditors.LabelControl();
			this.edtJZCap = new DevExpress.XtraEditors.TextEdit();
			this.lblJZCap = new DevExpress.XtraEditors.LabelControl();
			this.edtSetI = new DevExpress.XtraEditors.TextEdit();
			this.lblSetI = new DevExpress.XtraEditors.LabelControl();
			this.edtJZTime = new DevExpress.XtraEditors.TextEdit();
			this.lblJZTime = new DevExpress.XtraEditors.LabelControl();
			this.edtJZDY = new DevExpress.XtraEditors.TextEdit();
			this.lblJZDY = new DevExpress.XtraEditors.LabelControl();
			this.pnlWork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtRunJZTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRunJZCap.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtJZCap.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetI.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtJZTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtJZDY.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWork
			// 
			this.pnlWork.Controls.Add(this.edtRunJZTime);
			this.pnlWork.Controls.Add(this.lblRunJZTime);
			this.pnlWork.Controls.Add(this.edtRunJZCap);
			this.pnlWork.Controls.Add(this.lblRunJZCap);
			this.pnlWork.Controls.Add(this.edtJZCap);
			this.pnlWork.Controls.Add(this.lblJZCap);
			this.pnlWork.Controls.Add(this.edtSetI);
			this.pnlWork.Controls.Add(this.lblSetI);
			this.pnlWork.Controls.Add(this.edtJZTime);
			this.pnlWork.Controls.Add(this.lblJZTime);
			this.pnlWork.Controls.Add(this.edtJZDY);
			this.pnlWork.Controls.Add(this.lblJZDY);
			resources.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.Name = "pnlWork";
			// 
			// edtRunJZTime
			// 
			resources.ApplyResources(this.edtRunJZTime, "edtRunJZTime");
			this.edtRunJZTime.Name = "edtRunJZTime";
			this.edtRunJZTime.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.edtRunJZTime.Properties.Appearance.Options.UseBackColor = true;
			this.edtRunJZTime.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
			this.edtRunJZTime.Properties.AppearanceDisabled.Options.UseBackColor = true;
			// 
			// lblRunJZTime
			// 
			resources.ApplyResources(this.lblRunJZTime, "lblRunJZTime");
			this.lblRunJZTime.Name = "lblRunJZTime";
			// 
			// edtRunJZCap
			// 
			resources.ApplyResources(this.edtRunJZCap, "edtRunJZCap");
			this.edtRunJZCap.Name = "edtRunJZCap";
			this.edtRunJZCap.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.edtRunJZCap.Properties.Appearance.Options.UseBackColor = true;
			this.edtRunJZCap.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
			this.edtRunJZCap.Properties.AppearanceDisabled.Options.UseBackColor = true;
			// 
			// lblRunJZCap
			// 
			resources.ApplyResources(this.lblRunJZCap, "lblRunJZCap");
			this.lblRunJZCap.Name = "lblRunJZCap";
			// 
			// edtJZCap
			// 
			resources.ApplyResources(this.edtJZCap, "edtJZCap");
			this.edtJZCap.Name = "edtJZCap";
			// 
			// lblJZCap
			// 
			resources.ApplyResources(this.lblJZCap, "lblJZCap");
			this.lblJZCap.Name = "lblJZCap";
			// 
			// edtSetI
			// 
			resources.ApplyResources(this.edtSetI, "edtSetI");
			this.edtSetI.Name = "edtSetI";
			// 
			// lblSetI
			// 
			resources.ApplyResources(this.lblSetI, "lblSetI");
			this.lblSetI.Name = "lblSetI";
			// 
			// edtJZTime
			// 
			resources.ApplyResources(this.edtJZTime, "edtJZTime");
			this.edtJZTime.Name = "edtJZTime";
			// 
			// lblJZTime
			// 
			resources.ApplyResources(this.lblJZTime, "lblJZTime");
			this.lblJZTime.Name = "lblJZTime";
			// 
			// edtJZDY
			// 
			resources.ApplyResources(this.edtJZDY, "edtJZDY");
			this.edtJZDY.Name = "edtJZDY";
			// 
			// lblJZDY
			// 
			resources.ApplyResources(this.lblJZDY, "lblJZDY");
			this.lblJZDY.Name = "lblJZDY";
			// 
			// FrameMFDischarge
			// 
			this.Controls.Add(this.pnlWork);
			resources.ApplyResources(this, "$this");
			this.Name = "FrameMFDischarge";
			this.pnlWork.ResumeLayout(false);
			this.pnlWork.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtRunJZTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRunJZCap.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtJZCap.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetI.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtJZTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtJZDY.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
