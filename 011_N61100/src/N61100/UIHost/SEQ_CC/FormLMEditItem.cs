/*
 * Edits one list-sequence step's set value, on-time and time unit in a dialog. The caller sets Chl
 * and MF, fills the controls with PutData, shows the dialog, and after a successful OK copies the
 * values back with GetData. CheckTJ validates the set value against the channel's range for the
 * mode in MF, then validates the on-time. The time-unit combo shows text, while FTimeDWList
 * translates its index to and from the stored unit code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CPub;
using CPubN611;
using CPubN611.APIInstrument;
using FenveDor;
using N61100.Host;
namespace N61100.UIHost.SEQ_CC
{
	/// <summary>
	/// Dialog that edits one list-sequence step; FIsUpdate is set only when OK passes CheckTJ, so
	/// callers should read values back only in that case.
	/// </summary>
	internal class FormLMEditItem : TCustomDlgFormV2
	{
		/// <summary>
		/// Must be set before OK is pressed, because CheckTJ reads Chl.HostChl.RangeConfig and a
		/// null Chl throws there.
		/// </summary>
		public TChlPage Chl { get; set; }

		/// <summary>
		/// Selects the range CheckTJ applies to the set value: CCH uses the H range, CCL uses the L
		/// range, and any other value skips the set-value check.
		/// </summary>
		public TSEQ_MF MF { get; set; }

		public FormLMEditItem()
		{
			this.InitializeComponent();
			base.PutLabelHint();
			// This must come after InitializeComponent, whose ApplyResources sets the label text
			// that this suffix is appended to.
			this.lblSetVal.Text += G_AppGlobal.GetDWA(true);
			// FTimeDWList holds the unit codes in the combo's item order; SetOnTimeDW maps between
			// combo index and code, so both lists must grow together.
			this.FTimeDWList = new List<int>();
			this.cbbOnTimeDW.Properties.Items.Clear();
			this.FTimeDWList.Add(0);
			this.cbbOnTimeDW.Properties.Items.Add(TPubTimeValue.GetDWText(0));
			this.FTimeDWList.Add(1);
			this.cbbOnTimeDW.Properties.Items.Add(TPubTimeValue.GetDWText(1));
			this.FTimeDWList.Add(2);
			this.cbbOnTimeDW.Properties.Items.Add(TPubTimeValue.GetDWText(2));
			this.FTimeDWList.Add(3);
			this.cbbOnTimeDW.Properties.Items.Add(TPubTimeValue.GetDWText(3));
			this.cbbOnTimeDW.SelectedIndex = 0;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!this.CheckTJ())
			{
				return;
			}
			this.FIsUpdate = true;
			base.Close();
		}

		public double SetValue
		{
			get
			{
				// Text that does not parse gives -99 rather than throwing, so bad input reaches
				// CheckTJ as a number and is rejected there.
				return FenveDor.PublicSys.StrToFloatDef(this.edtSetVal.Text, -99d);
			}
			set
			{
				this.edtSetVal.Text = value.ToString();
			}
		}

		public double SetOnTime
		{
			get
			{
				return FenveDor.PublicSys.StrToFloatDef(this.edtOnTime.Text, -99d);
			}
			set
			{
				this.edtOnTime.Text = value.ToString();
			}
		}

		public int SetOnTimeDW
		{
			get
			{
				// Throws if nothing is selected (index -1); the constructor selects item 0 so this
				// holds after construction.
				return this.FTimeDWList[this.cbbOnTimeDW.SelectedIndex];
			}
			set
			{
				// A unit code not in the list leaves the current selection unchanged.
				int index = this.FTimeDWList.IndexOf(value);
				if (index >= 0)
				{
					this.cbbOnTimeDW.SelectedIndex = index;
				}
			}
		}

		public void PutData(TListMStepItem AItem)
		{
			// Call before showing the dialog so the controls start from the item's values.
			this.MgrData(true, AItem);
		}

		public void GetData(TListMStepItem AItem)
		{
			// Meaningful only after OK, since Cancel leaves the controls unchecked.
			this.MgrData(false, AItem);
		}

		/// <summary>
		/// ARead true copies the item into the controls, false copies the controls back; a null
		/// item does nothing either way.
		/// </summary>
		private void MgrData(bool ARead, TListMStepItem AItem)
		{
			if (ARead)
			{
				if (AItem != null)
				{
					this.SetValue = AItem.SetValue;
					// The on-time is shown as a float in its own unit, with the unit code selected
					// next, so the pair reads together, for example 1.5 with the minutes code.
					this.SetOnTime = AItem.OnTimeObj.DTValueFloat();
					this.SetOnTimeDW = AItem.OnTimeObj.ShowFS;
					return;
				}
			}
			else if (AItem != null)
			{
				AItem.SetValue = this.SetValue;
				// The value and unit are stored in one call, so the item never holds a new value
				// with an old unit.
				AItem.OnTimeObj.PutValue(this.SetOnTime, this.SetOnTimeDW);
			}
		}

		private bool CheckTJ()
		{
			// result stays false on both failure paths. For example, MF = CCH with a set value
			// outside the H range shows the message and returns false, so btnOK_Click keeps the
			// dialog open.
			bool result = false;
			string errText = "";
			bool inRange = true;
			THostChlRange rangeConfig = this.Chl.HostChl.RangeConfig;
			// Only CCH and CCL modes check the set value against a range; any other mode skips
			// straight to the on-time check.
			if (this.MF != TSEQ_MF.CCH)
			{
				if (this.MF != TSEQ_MF.CCL)
				{
					inRange = true;
				}
				else
				{
					inRange = rangeConfig.InRangeA(TDevCCRange.L, this.SetValue, out errText);
				}
			}
			else
			{
				inRange = rangeConfig.InRangeA(TDevCCRange.H, this.SetValue, out errText);
			}
			if (!inRange)
			{
				// The label's hint text prefixes errText, so the message names the field that
				// failed.
				PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetVal), errText));
				return result;
			}
			// The on-time is checked as a bare number, without regard to the selected unit.
			inRange = TPubCustomHostChlRange.InRangeSEQStepTime(this.SetOnTime, out errText);
			if (!inRange)
			{
				PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblOnTime), errText));
				return result;
			}
			// Both checks passed, so btnOK_Click may set FIsUpdate and close.
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormLMEditItem));
			this.btnCancel = new global::DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new global::DevExpress.XtraEditors.SimpleButton();
			this.pnlWork = new Panel();
			this.grpCS = new global::DevExpress.XtraEditors.GroupControl();
			this.cbbOnTimeDW = new global::DevExpress.XtraEditors.ComboBoxEdit();
			this.edtOnTime = new global::DevExpress.XtraEditors.TextEdit();
			this.lblOnTime = new global::DevExpress.XtraEditors.LabelControl();
			this.edtSetVal = new global::DevExpress.XtraEditors.TextEdit();
			this.lblSetVal = new global::DevExpress.XtraEditors.LabelControl();
			this.pnlWork.SuspendLayout();
			((ISupportInitialize)this.grpCS).BeginInit();
			this.grpCS.SuspendLayout();
			((ISupportInitialize)this.cbbOnTimeDW.Properties).BeginInit();
			((ISupportInitialize)this.edtOnTime.Properties).BeginInit();
			((ISupportInitialize)this.edtSetVal.Properties).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
			componentResourceManager.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);
			componentResourceManager.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.Controls.Add(this.grpCS);
			this.pnlWork.Name = "pnlWork";
			this.grpCS.Controls.Add(this.cbbOnTimeDW);
			this.grpCS.Controls.Add(this.edtOnTime);
			this.grpCS.Controls.Add(this.lblOnTime);
			this.grpCS.Controls.Add(this.edtSetVal);
			this.grpCS.Controls.Add(this.lblSetVal);
			componentResourceManager.ApplyResources(this.grpCS, "grpCS");
			this.grpCS.Name = "grpCS";
			componentResourceManager.ApplyResources(this.cbbOnTimeDW, "cbbOnTimeDW");
			this.cbbOnTimeDW.Name = "cbbOnTimeDW";
			this.cbbOnTimeDW.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton((global::DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject("cbbOnTimeDW.Properties.Buttons"))
			});
			this.cbbOnTimeDW.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			componentResourceManager.ApplyResources(this.edtOnTime, "edtOnTime");
			this.edtOnTime.Name = "edtOnTime";
			componentResourceManager.ApplyResources(this.lblOnTime, "lblOnTime");
			this.lblOnTime.Name = "lblOnTime";
			componentResourceManager.ApplyResources(this.edtSetVal, "edtSetVal");
			this.edtSetVal.Name = "edtSetVal";
			componentResourceManager.ApplyResources(this.lblSetVal, "lblSetVal");
			this.lblSetVal.Name = "lblSetVal";
			base.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this, "$this");
			base.Controls.Add(this.pnlWork);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.IconOptions.ShowIcon = false;
			base.Name = "FormLMEditItem";
			this.pnlWork.ResumeLayout(false);
			((ISupportInitialize)this.grpCS).EndInit();
			this.grpCS.ResumeLayout(false);
			this.grpCS.PerformLayout();
			((ISupportInitialize)this.cbbOnTimeDW.Properties).EndInit();
			((ISupportInitialize)this.edtOnTime.Properties).EndInit();
			((ISupportInitialize)this.edtSetVal.Properties).EndInit();
			base.ResumeLayout(false);
		}

		private List<int> FTimeDWList;

		private IContainer components;

		private global::DevExpress.XtraEditors.SimpleButton btnCancel;

		private global::DevExpress.XtraEditors.SimpleButton btnOK;

		private Panel pnlWork;

		private global::DevExpress.XtraEditors.GroupControl grpCS;

		private global::DevExpress.XtraEditors.ComboBoxEdit cbbOnTimeDW;

		private global::DevExpress.XtraEditors.TextEdit edtOnTime;

		private global::DevExpress.XtraEditors.LabelControl lblOnTime;

		private global::DevExpress.XtraEditors.TextEdit edtSetVal;

		private global::DevExpress.XtraEditors.LabelControl lblSetVal;
	}
}
