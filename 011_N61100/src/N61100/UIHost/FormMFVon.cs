/*
 * Edits one channel's mode, on and off voltages, delay time and current setpoint. Values move
 * between the controls and two stores: the channel's settings file through MgrData, and the device
 * through ReadValueRange and PutCmd. Both stores use the register numbers set in the constructor,
 * with the mode as an integer and the other four as floats. The setpoint edit is in milliamps. The
 * settings file keeps that text as typed, while the device paths convert it to and from amps. Each
 * device read or write sequence runs inside one port lock.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using CPub;
using CPubN611;
using FenveDor;

using N61100.Host;

namespace N61100.UIHost
{
	/// <summary>
	/// Dialog for one channel's switching mode, on/off voltages, delay time and current setpoint;
	/// the same register numbers key both the channel's settings file and the device.
	/// </summary>
	internal class FormMFVon : FormCustomMF
	{
		/// <summary>
		/// Mode register, read and written with the integer calls; the four registers below go
		/// through the float calls.
		/// </summary>
		private int FRegMode_n;

		private int FRegVOn_f;

		private int FRegVOff_f;

		private int FRegDelayTime_f;

		private int FRegSetA_f;

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.SimpleButton btnOK;

		private DevExpress.XtraEditors.SimpleButton btnCancel;

		private DevExpress.XtraEditors.PanelControl pnlWork;

		private DevExpress.XtraEditors.LabelControl lblVOn;

		private DevExpress.XtraEditors.LabelControl lblMode;

		private DevExpress.XtraEditors.SimpleButton btnApply;

		private DevExpress.XtraEditors.TextEdit edtVOn;

		private DevExpress.XtraEditors.TextEdit edtVOff;

		private DevExpress.XtraEditors.LabelControl lblVOff;

		private DevExpress.XtraEditors.ComboBoxEdit cbbMode;

		private DevExpress.XtraEditors.TextEdit edtSetA;

		private DevExpress.XtraEditors.LabelControl lblSetA;

		private DevExpress.XtraEditors.TextEdit edtDelayTime;

		private DevExpress.XtraEditors.LabelControl lblDelayTime;

		public FormMFVon()
		{
			this.InitializeComponent();
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnApply.Click += new EventHandler(this.btnApply_Click);
			base.PutLabelHint();
			// Unit suffixes are appended to the label texts loaded by InitializeComponent;
			// PutLabelHint is called before they are added.
			this.lblVOn.Text = this.lblVOn.Text + G_AppGlobal.GetDWV(true);
			this.lblVOff.Text = this.lblVOff.Text + G_AppGlobal.GetDWV(true);
			this.lblDelayTime.Text = this.lblDelayTime.Text + G_AppGlobal.GetDWTms(true);
			this.lblSetA.Text = this.lblSetA.Text + G_AppGlobal.GetDWA(true);
			// The item order is also the integer written to the mode register in PutCmd, so Off is
			// 0, Latch 1 and Unlatch 2 on the device as well as in the file.
			this.cbbMode.Properties.Items.Clear();
			this.cbbMode.Properties.Items.Add("Off");
			this.cbbMode.Properties.Items.Add("Latch");
			this.cbbMode.Properties.Items.Add("Unlatch");
			this.cbbMode.SelectedIndex = 0;
			// Register numbers shared by settings storage and device access; register 803 is
			// skipped, so keep these in step with the device map.
			this.FRegMode_n = 800;
			this.FRegVOn_f = 801;
			this.FRegVOff_f = 802;
			this.FRegDelayTime_f = 804;
			this.FRegSetA_f = 805;
		}

		protected override void MgrData(bool ARead, TChlPage AChl)
		{
			if (ARead)
			{
				// The stored mode index goes straight into the combo box, so it must stay within 0
				// to 2 to match Off, Latch and Unlatch.
				this.cbbMode.SelectedIndex = AChl.INIMgr.ReadRegValueInt(this.FRegMode_n, 0);
				// Stored text goes into the edits unformatted, whereas the device read path
				// formats values through PutEditValue.
				this.edtVOn.Text = AChl.INIMgr.ReadRegValue(this.FRegVOn_f, "0");
				this.edtVOff.Text = AChl.INIMgr.ReadRegValue(this.FRegVOff_f, "0");
				this.edtDelayTime.Text = AChl.INIMgr.ReadRegValue(this.FRegDelayTime_f, "0");
				this.edtSetA.Text = AChl.INIMgr.ReadRegValue(this.FRegSetA_f, "0");
				return;
			}
			// The mode is stored as the combo index, so reordering the items in the constructor
			// changes the meaning of saved files.
			AChl.INIMgr.WriteRegValue(this.FRegMode_n, this.cbbMode.SelectedIndex);
			// Text is saved as typed, with no parsing or unit conversion. A setpoint of 500 is
			// stored as "500" (milliamps), while PutCmd sends 0.5 amps to the device.
			AChl.INIMgr.WriteRegValue(this.FRegVOn_f, this.edtVOn.Text);
			AChl.INIMgr.WriteRegValue(this.FRegVOff_f, this.edtVOff.Text);
			AChl.INIMgr.WriteRegValue(this.FRegDelayTime_f, this.edtDelayTime.Text);
			AChl.INIMgr.WriteRegValue(this.FRegSetA_f, this.edtSetA.Text);
		}

		protected override void ReadValueRange(TChlPage AChl)
		{
			// The port stays locked for the whole read sequence, and the finally block releases it
			// even when a read throws.
			AChl.HostChl.LockPort();
			try
			{
				int intValue;
				// Each read is checked on its own. A failed read leaves that control's current
				// value in place and the remaining registers are still read.
				if (AChl.HostChl.ReadInt(this.FRegMode_n, out intValue))
					this.cbbMode.SelectedIndex = intValue;
				double floatValue;
				if (AChl.HostChl.ReadFloat(this.FRegVOn_f, out floatValue))
					base.PutEditValue(floatValue, this.edtVOn, 2);
				if (AChl.HostChl.ReadFloat(this.FRegVOff_f, out floatValue))
					base.PutEditValue(floatValue, this.edtVOff, 2);
				if (AChl.HostChl.ReadFloat(this.FRegDelayTime_f, out floatValue))
					base.PutEditValue(floatValue, this.edtDelayTime, 2);
				if (AChl.HostChl.ReadFloat(this.FRegSetA_f, out floatValue))
				{
					// The device holds the setpoint in amps while the edit box shows milliamps, so a
					// read of 0.5 appears here as 500.
					floatValue = G_AppGlobal.ATomA(floatValue);
					base.PutEditValue(floatValue, this.edtSetA, 2);
				}
			}
			finally
			{
				AChl.HostChl.UnlockPort();
			}
		}

		protected override bool CheckTJ()
		{
			bool result = false;
			// A combo box with no selection reports -1. Checks run in screen order, and the first
			// failure shows one message and returns false.
			if (this.cbbMode.SelectedIndex < 0)
			{
				PublicSys.InfMsg(base.GetLabelHint(this.lblMode) + "," + TAppPublic.C_Error);
				return result;
			}
			// An unparsable entry falls back to -99, which fails the non-negative test, so bad
			// text and negative values are both rejected.
			if (TAppDevExpress.GetEdtValue(this.edtVOn, -99.0) < 0.0)
			{
				PublicSys.InfMsg(base.GetLabelHint(this.lblVOn) + "," + TAppPublic.C_Error);
				return result;
			}
			if (TAppDevExpress.GetEdtValue(this.edtVOff, -99.0) < 0.0)
			{
				PublicSys.InfMsg(base.GetLabelHint(this.lblVOff) + "," + TAppPublic.C_Error);
				return result;
			}
			string errText;
			// Delay time is checked against a device range helper rather than just for being
			// non-negative; its message text is shown in place of the generic error.
			if (!TPubCustomHostChlRange.InRangeTime0_6W(TAppDevExpress.GetEdtValue(this.edtDelayTime, -99.0), out errText))
			{
				// The range helper's own message is combined with the label hint, rather than the
				// generic error suffix used by the other fields.
				PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblDelayTime), errText));
				return result;
			}
			if (TAppDevExpress.GetEdtValue(this.edtSetA, -99.0) < 0.0)
			{
				PublicSys.InfMsg(base.GetLabelHint(this.lblSetA) + "," + TAppPublic.C_Error);
				return result;
			}
			// Reached only when every field passed. A parsed value of exactly 0 is accepted for
			// the voltages and the setpoint.
			return true;
		}

		protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
		{
			bool result = false;
			string dw_mA_Caption = PubTypes.ReplaceDWCaption("[A]", "");
			// Writes stop at the first failure, leaving earlier registers already changed on the
			// device; the error names the failing field.
			AChl.HostChl.LockPort();
			try
			{
				string errText;
				// The mode is sent as the raw combo index, matching the integer read back in
				// ReadValueRange.
				result = AChl.HostChl.WriteInt(this.FRegMode_n, this.cbbMode.SelectedIndex, out errText);
				if (!result)
				{
					// The error text is the field's label hint, a line break, then the device
					// error.
					AErrStr = base.GetLabelHint(this.lblMode) + PubTypes.NewLines + errText;
				}
				else
				{
					// Values are parsed again here with the same -99 fallback that CheckTJ uses.
					result = AChl.HostChl.WriteFloat(this.FRegVOn_f, TAppDevExpress.GetEdtValue(this.edtVOn, -99.0), out errText, "");
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblVOn) + PubTypes.NewLines + errText;
					}
					else
					{
						result = AChl.HostChl.WriteFloat(this.FRegVOff_f, TAppDevExpress.GetEdtValue(this.edtVOff, -99.0), out errText, "");
						if (!result)
						{
							AErrStr = base.GetLabelHint(this.lblVOff) + PubTypes.NewLines + errText;
						}
						else
						{
							result = AChl.HostChl.WriteFloat(this.FRegDelayTime_f, TAppDevExpress.GetEdtValue(this.edtDelayTime, -99.0), out errText, "");
							if (!result)
							{
								AErrStr = base.GetLabelHint(this.lblDelayTime) + PubTypes.NewLines + errText;
							}
							else
							{
								double value = TAppDevExpress.GetEdtValue(this.edtSetA, -99.0);
								// Converts the milliamp entry back to amps before writing,
								// mirroring the read path, so 500 typed here is sent as 0.5.
								value = G_AppGlobal.mAToA(value);
								// The caption passed with the setpoint write is the amp caption
								// with its unit removed.
								result = AChl.HostChl.WriteFloat(this.FRegSetA_f, value, out errText, dw_mA_Caption);
								if (!result)
								{
									AErrStr = base.GetLabelHint(this.lblSetA) + PubTypes.NewLines + errText;
								}
								else
								{
									result = true;
								}
							}
						}
					}
				}
			}
			finally
			{
				AChl.HostChl.UnlockPort();
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sizes, positions and texts come from the form's resources through ApplyResources, so the
		/// label texts the constructor extends are whatever the resources hold.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormMFVon));
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.pnlWork = new DevExpress.XtraEditors.PanelControl();
			this.lblMode = new DevExpress.XtraEditors.LabelControl();
			this.cbbMode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.edtSetA = new DevExpress.XtraEditors.TextEdit();
			this.lblSetA = new DevExpress.XtraEditors.LabelControl();
			this.edtDelayTime = new DevExpress.XtraEditors.TextEdit();
			this.lblDelayTime = new DevExpress.XtraEditors.LabelControl();
			this.edtVOff = new DevExpress.XtraEditors.TextEdit();
			this.lblVOff = new DevExpress.XtraEditors.LabelControl();
			this.edtVOn = new DevExpress.XtraEditors.TextEdit();
			this.lblVOn = new DevExpress.XtraEditors.LabelControl();
			this.btnApply = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)this.pnlWork).BeginInit();
			this.pnlWork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.cbbMode.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtSetA.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtDelayTime.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtVOff.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtVOn.Properties).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			componentResourceManager.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			componentResourceManager.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.Controls.Add(this.lblMode);
			this.pnlWork.Controls.Add(this.cbbMode);
			this.pnlWork.Controls.Add(this.edtSetA);
			this.pnlWork.Controls.Add(this.lblSetA);
			this.pnlWork.Controls.Add(this.edtDelayTime);
			this.pnlWork.Controls.Add(this.lblDelayTime);
			this.pnlWork.Controls.Add(this.edtVOff);
			this.pnlWork.Controls.Add(this.lblVOff);
			this.pnlWork.Controls.Add(this.edtVOn);
			this.pnlWork.Controls.Add(this.lblVOn);
			this.pnlWork.Name = "pnlWork";
			componentResourceManager.ApplyResources(this.lblMode, "lblMode");
			this.lblMode.Name = "lblMode";
			componentResourceManager.ApplyResources(this.cbbMode, "cbbMode");
			this.cbbMode.Name = "cbbMode";
			this.cbbMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject("cbbMode.Properties.Buttons"))
			});
			this.cbbMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			componentResourceManager.ApplyResources(this.edtSetA, "edtSetA");
			this.edtSetA.Name = "edtSetA";
			componentResourceManager.ApplyResources(this.lblSetA, "lblSetA");
			this.lblSetA.Name = "lblSetA";
			componentResourceManager.ApplyResources(this.edtDelayTime, "edtDelayTime");
			this.edtDelayTime.Name = "edtDelayTime";
			componentResourceManager.ApplyResources(this.lblDelayTime, "lblDelayTime");
			this.lblDelayTime.Name = "lblDelayTime";
			componentResourceManager.ApplyResources(this.edtVOff, "edtVOff");
			this.edtVOff.Name = "edtVOff";
			componentResourceManager.ApplyResources(this.lblVOff, "lblVOff");
			this.lblVOff.Name = "lblVOff";
			componentResourceManager.ApplyResources(this.edtVOn, "edtVOn");
			this.edtVOn.Name = "edtVOn";
			componentResourceManager.ApplyResources(this.lblVOn, "lblVOn");
			this.lblVOn.Name = "lblVOn";
			componentResourceManager.ApplyResources(this.btnApply, "btnApply");
			this.btnApply.Name = "btnApply";
			this.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this, "$this");
			base.Controls.Add(this.btnApply);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.pnlWork);
			this.IconOptions.ShowIcon = false;
			base.Name = "FormMFVon";
			((System.ComponentModel.ISupportInitialize)this.pnlWork).EndInit();
			this.pnlWork.ResumeLayout(false);
			this.pnlWork.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.cbbMode.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtSetA.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtDelayTime.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtVOff.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtVOn.Properties).EndInit();
			base.ResumeLayout(false);
		}
	}
}
