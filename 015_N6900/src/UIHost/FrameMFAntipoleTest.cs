/*
 * Edits, checks, writes and stores the settings of one channel test that takes a current setpoint,
 * two rate values, a trigger voltage, an end voltage, a current range and a trigger type. The
 * constructor fills the two combos. ReadValueRange copies device registers into the editors.
 * TryCheckTJ checks the editor values against range limits, and PutCmd writes them to registers
 * and then saves them with MgrData(false). DoCapData locks the range combo while output is on and
 * shows the time result. Low range uses registers 222/226/227 and high range uses 221/224/225;
 * registers 223, 228, 229 and 232 hold the range, trigger voltage, end voltage and trigger type.
 */
namespace N6900.UIHost
{
	using CPub;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using N6900.APIInstrument;
	using N6900.Host;
	using FenveDor;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	internal class FrameMFAntipoleTest : FrameCustomMF
	{
		private IContainer components;
		private LabelControl llbEndV;
		private LabelControl lblTriggerV;
		private ComboBoxEdit cbbRange;
		private LabelControl lblRange;
		private TextEdit edtSetI;
		private LabelControl lblSetI;
		private TextEdit edtRate2Val;
		private LabelControl lblRate2Val;
		private TextEdit edtRate1Val;
		private LabelControl lblRate1Val;
		private TextEdit edtTriggerV;
		private TextEdit edtEndV;
		private TextEdit edtTestResult;
		private LabelControl lblTestResult;
		private Panel pnlBtn;
		private SimpleButton btnVI_Put;
		private LabelControl lblTriggerLX;
		private ComboBoxEdit cbbTriggerLX;
		
		/// <summary>
		/// The range combo gets its entries from LoadRangeStrList and starts on the first one.
		/// Trigger type index 0 is "Voltage" and index 1 is "Trigger"; UpdateEditZT enables the
		/// trigger voltage edit only for index 0. The result edit is disabled because only
		/// GetResult fills it.
		/// </summary>
		public FrameMFAntipoleTest()
		{
			this.InitializeComponent();
			this.cbbRange.Properties.Items.Clear();
			TStringList items = new TStringList();
			FrameCustomMF.LoadRangeStrList(items);
			for (int i = 0; i < items.Count; i++)
			{
				this.cbbRange.Properties.Items.Add(items[i]);
			}
			this.cbbRange.SelectedIndex = 0;
			this.cbbTriggerLX.Properties.Items.Clear();
			this.cbbTriggerLX.Properties.Items.Add("Voltage");
			this.cbbTriggerLX.Properties.Items.Add("Trigger");
			this.cbbTriggerLX.SelectedIndex = 0;
			this.edtTestResult.Enabled = false;
			this.ClearResult();
		}
		
		/// <summary>
		/// Runs the base handler and PutLabelHint first, then adds a unit suffix to each caption:
		/// amps for the current, A/ms for both rates, volts for both voltages and ms for the
		/// result.
		/// </summary>
		public override void PutModeFunc(TDevModeFunc AValue)
		{
			base.PutModeFunc(AValue);
			this.PutLabelHint();
			this.lblSetI.Text = PubTypes.PutReplaceDWCaption(this.lblSetI.Text, "(A)");
			this.lblRate1Val.Text = PubTypes.PutReplaceDWCaption(this.lblRate1Val.Text, "(A/ms)");
			this.lblRate2Val.Text = PubTypes.PutReplaceDWCaption(this.lblRate2Val.Text, "(A/ms)");
			this.lblTriggerV.Text = PubTypes.PutReplaceDWCaption(this.lblTriggerV.Text, "(V)");
			this.llbEndV.Text = PubTypes.PutReplaceDWCaption(this.llbEndV.Text, "(V)");
			this.lblTestResult.Text = PubTypes.PutReplaceDWCaption(this.lblTestResult.Text, "(ms)");
		}
		
		private void btnVI_Put_Click(object sender, EventArgs e)
		{
			if (!this.CheckTJ())
			{
				return;
			}
			this.PutCmd();
		}
		
		/// <summary>
		/// True loads the editors from the channel INI store and false saves them, using the
		/// register numbers as keys with 0 as the default. The current and rate edits always use
		/// the high-range keys 221/224/225, whatever range is selected.
		/// </summary>
		public override void MgrData(bool ARead)
		{
			if (ARead)
			{
				this.cbbRange.SelectedIndex = this.FChl.INIMgr.ReadRegValueInt(223, 0);
				this.edtSetI.Text = this.FChl.INIMgr.ReadRegValue(221, "0");
				this.edtRate1Val.Text = this.FChl.INIMgr.ReadRegValue(224, "0");
				this.edtRate2Val.Text = this.FChl.INIMgr.ReadRegValue(225, "0");
				this.edtTriggerV.Text = this.FChl.INIMgr.ReadRegValue(228, "0");
				this.edtEndV.Text = this.FChl.INIMgr.ReadRegValue(229, "0");
				this.cbbTriggerLX.SelectedIndex = this.FChl.INIMgr.ReadRegValueInt(232, 0);
				return;
			}
			this.FChl.INIMgr.WriteRegValue(223, this.cbbRange.SelectedIndex);
			this.FChl.INIMgr.WriteRegValue(221, this.edtSetI.Text);
			this.FChl.INIMgr.WriteRegValue(224, this.edtRate1Val.Text);
			this.FChl.INIMgr.WriteRegValue(225, this.edtRate2Val.Text);
			this.FChl.INIMgr.WriteRegValue(228, this.edtTriggerV.Text);
			this.FChl.INIMgr.WriteRegValue(229, this.edtEndV.Text);
			this.FChl.INIMgr.WriteRegValue(232, this.cbbTriggerLX.SelectedIndex);
		}
		
		public override void ReadValueRange()
		{
			double value;
			int intValue;
			// A failed read keeps the saved value in its edit or combo.
			bool rangeOk = this.FChl.HostChl.ReadInt(223, out intValue);
			TDevCCRange range = NAPIConst.IntToDevCCRange(intValue);
			// The range picks which register set fills the current and rate editors.
			switch (range)
			{
				case TDevCCRange.L:
					if (this.ReadFloat(222, out value))
						this.PutEditValue(value, this.edtSetI, 3);
					if (this.ReadFloat(226, out value))
						this.PutEditValue(value, this.edtRate1Val, -1);
					if (this.ReadFloat(227, out value))
						this.PutEditValue(value, this.edtRate2Val, -1);
					break;
				// A range other than L or H leaves the current and both rate editors unchanged.
				default:
					if (range == TDevCCRange.H)
					{
						if (this.ReadFloat(221, out value))
							this.PutEditValue(value, this.edtSetI, 3);
						if (this.ReadFloat(224, out value))
							this.PutEditValue(value, this.edtRate1Val, -1);
						if (this.ReadFloat(225, out value))
							this.PutEditValue(value, this.edtRate2Val, -1);
					}
					break;
			}
			if (rangeOk)
				this.cbbRange.Text = FrameCustomMF.GetTextFromRange(range);
			if (this.ReadFloat(228, out value))
				this.PutEditValue(value, this.edtTriggerV, -1);
			if (this.ReadFloat(229, out value))
				this.PutEditValue(value, this.edtEndV, 4);
			// The combo index is set before UpdateEditZT so the trigger voltage edit's enabled
			// state matches the value just read.
			if (this.ReadInt(232, out intValue))
				this.cbbTriggerLX.SelectedIndex = intValue;
			this.UpdateEditZT();
		}
		
		public override void DoCapData(TRXTimeSlice AObj)
		{
			base.DoCapData(AObj);
			// While output is on, the range combo is disabled, and PutCmd then skips writing the
			// range register 223.
			this.cbbRange.Enabled = !AObj.IsON;
			if (this.SameDevFunc(AObj))
			{
				this.GetResult(AObj);
			}
		}
		
		/// <summary>
		/// Writes in a fixed order: range, current, rate 1, rate 2, trigger type, trigger voltage,
		/// end voltage. The first failed write shows a message and returns false, and writes
		/// already made stay on the device. A range that is neither L nor H returns false before
		/// anything is written. Values are saved locally only after every write has succeeded.
		/// </summary>
		public override bool PutCmd()
		{
			bool result = false;
			int regSetI = 0;
			int regRate1 = 0;
			int regRate2 = 0;
			TDevCCRange range = FrameCustomMF.GetRangeFormStrB(this.cbbRange.Text);
			switch (range)
			{
				case TDevCCRange.L:
					regSetI = 222;
					regRate1 = 226;
					regRate2 = 227;
					break;
				default:
					if (range != TDevCCRange.H)
					{
						return result;
					}
					regSetI = 221;
					regRate1 = 224;
					regRate2 = 225;
					break;
			}
			if (this.cbbRange.Enabled)
			{
				if (!base.WriteInt(223, NAPIConst.DevCCRangeToInt(range)))
				{
					this._ChkRet(base.GetLabelHint(this.lblRange) + PubTypes.NewLines);
					return result;
				}
			}
			string errText;
			if (!base.WriteFloat(regSetI, base.GetEdtValue(this.edtSetI), out errText))
			{
				this._ChkRet(base.GetLabelHint(this.lblSetI) + PubTypes.NewLines + errText);
				return result;
			}
			if (!base.WriteFloat(regRate1, base.GetEdtValue(this.edtRate1Val), out errText))
			{
				this._ChkRet(base.GetLabelHint(this.lblRate1Val) + PubTypes.NewLines);
				return result;
			}
			if (!base.WriteFloat(regRate2, base.GetEdtValue(this.edtRate2Val), out errText))
			{
				this._ChkRet(base.GetLabelHint(this.lblRate2Val) + PubTypes.NewLines);
				return result;
			}
			// The trigger type is written before the trigger voltage, which is written only while
			// its edit is enabled, that is, while the type is "Voltage".
			if (!base.WriteInt(232, this.cbbTriggerLX.SelectedIndex))
			{
				this._ChkRet(base.GetLabelHint(this.lblTriggerLX) + PubTypes.NewLines);
				return result;
			}
			if (this.edtTriggerV.Enabled)
			{
				if (!base.WriteFloat(228, base.GetEdtValue(this.edtTriggerV), out errText))
				{
					this._ChkRet(base.GetLabelHint(this.lblTriggerV) + PubTypes.NewLines + errText);
					return result;
				}
			}
			if (!base.WriteFloat(229, base.GetEdtValue(this.edtEndV), out errText))
			{
				this._ChkRet(base.GetLabelHint(this.llbEndV) + PubTypes.NewLines + errText);
				return result;
			}
			this.MgrData(false);
			return true;
		}
		
		/// <summary>
		/// Shows the text in an information message box.
		/// </summary>
		private void _ChkRet(string A1)
		{
			PublicSys.InfMsg(A1);
		}
		
		/// <summary>
		/// Checks the fields in the same order PutCmd writes them and stops at the first failure.
		/// On failure it puts the label and limit text in AHint and returns false; on success it
		/// leaves AHint unchanged. The current limit depends on the range, both rates use the slew
		/// limits for that range, and both voltages use limits that ignore the range. The trigger
		/// voltage is checked only while its edit is enabled.
		/// </summary>
		public override bool TryCheckTJ(ref string AHint)
		{
			bool result = false;
			if (this.cbbRange.SelectedIndex < 0)
			{
				AHint = string.Format("{0},{1}", base.GetLabelHint(this.lblRange), TAppPublic.C_Error);
				return result;
			}
			TDevCCRange range = FrameCustomMF.GetRangeFormStrB(this.cbbRange.Text);
			double edtValue = base.GetEdtValue(this.edtSetI);
			string rangeHint;
			if (!RangeConfig.InRangeA(range, edtValue, out rangeHint))
			{
				AHint = G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetI), rangeHint);
				return result;
			}
			edtValue = base.GetEdtValue(this.edtRate1Val);
			if (!RangeConfig.InRangeASLEW(range, edtValue, out rangeHint))
			{
				AHint = G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblRate1Val), rangeHint);
				return result;
			}
			edtValue = base.GetEdtValue(this.edtRate2Val);
			if (!RangeConfig.InRangeASLEW(range, edtValue, out rangeHint))
			{
				AHint = G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblRate2Val), rangeHint);
				return result;
			}
			if (this.edtTriggerV.Enabled)
			{
				edtValue = base.GetEdtValue(this.edtTriggerV);
				if (!RangeConfig.InRangeRPv(edtValue, out rangeHint))
				{
					AHint = G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblTriggerV), rangeHint);
					return result;
				}
			}
			edtValue = base.GetEdtValue(this.edtEndV);
			if (!RangeConfig.InRangeRPv(edtValue, out rangeHint))
			{
				AHint = G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.llbEndV), rangeHint);
				return result;
			}
			return true;
		}
		
		public override void PutVisiblePutBtn(bool AValue)
		{
			this.pnlBtn.Visible = AValue;
		}
		
		public override void PutVisibleZHRet(bool AValue)
		{
			this.edtTestResult.Visible = AValue;
			this.lblTestResult.Visible = AValue;
		}
		
		private void cbbTriggerLX_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateEditZT();
		}
		
		/// <summary>
		/// Index 0 ("Voltage") enables the trigger voltage edit, and "Trigger" or no selection
		/// disables it.
		/// </summary>
		private void UpdateEditZT()
		{
			this.edtTriggerV.Enabled = this.cbbTriggerLX.SelectedIndex == 0;
		}
		
		private void ClearResult()
		{
			this.edtTestResult.Text = "";
		}
		
		/// <summary>
		/// Asks the channel for result 1, throws away the caption and shows the returned time text
		/// in the read-only result edit.
		/// </summary>
		private void GetResult(TRXTimeSlice AObj)
		{
			string caption;
			string testTime;
			this.FChl.DTRet(1, out caption, out testTime);
			this.edtTestResult.Text = testTime;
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
		/// Both combos use DisableTextEditor, so their text can only be a list item. This keeps
		/// cbbRange.Text a string that GetRangeFormStrB can parse back into a range. The button
		/// click and trigger-type change handlers are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrameMFAntipoleTest));
			this.llbEndV = new LabelControl();
			this.lblTriggerV = new LabelControl();
			this.cbbRange = new ComboBoxEdit();
			this.lblRange = new LabelControl();
			this.edtSetI = new TextEdit();
			this.lblSetI = new LabelControl();
			this.edtRate2Val = new TextEdit();
			this.lblRate2Val = new LabelControl();
			this.edtRate1Val = new TextEdit();
			this.lblRate1Val = new LabelControl();
			this.edtTriggerV = new TextEdit();
			this.edtEndV = new TextEdit();
			this.edtTestResult = new TextEdit();
			this.lblTestResult = new LabelControl();
			this.pnlBtn = new Panel();
			this.btnVI_Put = new SimpleButton();
			this.lblTriggerLX = new LabelControl();
			this.cbbTriggerLX = new ComboBoxEdit();
			((ISupportInitialize)this.cbbRange.Properties).BeginInit();
			((ISupportInitialize)this.edtSetI.Properties).BeginInit();
			((ISupportInitialize)this.edtRate2Val.Properties).BeginInit();
			((ISupportInitialize)this.edtRate1Val.Properties).BeginInit();
			((ISupportInitialize)this.edtTriggerV.Properties).BeginInit();
			((ISupportInitialize)this.edtEndV.Properties).BeginInit();
			((ISupportInitialize)this.edtTestResult.Properties).BeginInit();
			this.pnlBtn.SuspendLayout();
			((ISupportInitialize)this.cbbTriggerLX.Properties).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.llbEndV, "llbEndV");
			this.llbEndV.Name = "llbEndV";
			resources.ApplyResources(this.lblTriggerV, "lblTriggerV");
			this.lblTriggerV.Name = "lblTriggerV";
			resources.ApplyResources(this.cbbRange, "cbbRange");
			this.cbbRange.Name = "cbbRange";
			this.cbbRange.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("cbbRange.Properties.Buttons"))});
			this.cbbRange.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			resources.ApplyResources(this.lblRange, "lblRange");
			this.lblRange.Name = "lblRange";
			resources.ApplyResources(this.edtSetI, "edtSetI");
			this.edtSetI.Name = "edtSetI";
			resources.ApplyResources(this.lblSetI, "lblSetI");
			this.lblSetI.Name = "lblSetI";
			resources.ApplyResources(this.edtRate2Val, "edtRate2Val");
			this.edtRate2Val.Name = "edtRate2Val";
			resources.ApplyResources(this.lblRate2Val, "lblRate2Val");
			this.lblRate2Val.Name = "lblRate2Val";
			resources.ApplyResources(this.edtRate1Val, "edtRate1Val");
			this.edtRate1Val.Name = "edtRate1Val";
			resources.ApplyResources(this.lblRate1Val, "lblRate1Val");
			this.lblRate1Val.Name = "lblRate1Val";
			resources.ApplyResources(this.edtTriggerV, "edtTriggerV");
			this.edtTriggerV.Name = "edtTriggerV";
			resources.ApplyResources(this.edtEndV, "edtEndV");
			this.edtEndV.Name = "edtEndV";
			resources.ApplyResources(this.edtTestResult, "edtTestResult");
			this.edtTestResult.Name = "edtTestResult";
			resources.ApplyResources(this.lblTestResult, "lblTestResult");
			this.lblTestResult.Name = "lblTestResult";
			this.pnlBtn.Controls.Add(this.btnVI_Put);
			resources.ApplyResources(this.pnlBtn, "pnlBtn");
			this.pnlBtn.Name = "pnlBtn";
			resources.ApplyResources(this.btnVI_Put, "btnVI_Put");
			this.btnVI_Put.Name = "btnVI_Put";
			this.btnVI_Put.Click += new EventHandler(this.btnVI_Put_Click);
			resources.ApplyResources(this.lblTriggerLX, "lblTriggerLX");
			this.lblTriggerLX.Name = "lblTriggerLX";
			resources.ApplyResources(this.cbbTriggerLX, "cbbTriggerLX");
			this.cbbTriggerLX.Name = "cbbTriggerLX";
			this.cbbTriggerLX.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("cbbTriggerLX.Properties.Buttons"))});
			this.cbbTriggerLX.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.cbbTriggerLX.SelectedIndexChanged += new EventHandler(this.cbbTriggerLX_SelectedIndexChanged);
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.cbbTriggerLX);
			this.Controls.Add(this.lblTriggerLX);
			this.Controls.Add(this.lblRate2Val);
			this.Controls.Add(this.pnlBtn);
			this.Controls.Add(this.edtTestResult);
			this.Controls.Add(this.lblTestResult);
			this.Controls.Add(this.edtEndV);
			this.Controls.Add(this.edtTriggerV);
			this.Controls.Add(this.llbEndV);
			this.Controls.Add(this.lblTriggerV);
			this.Controls.Add(this.cbbRange);
			this.Controls.Add(this.lblRange);
			this.Controls.Add(this.edtSetI);
			this.Controls.Add(this.lblSetI);
			this.Controls.Add(this.edtRate2Val);
			this.Controls.Add(this.edtRate1Val);
			this.Controls.Add(this.lblRate1Val);
			this.Name = "FrameMFAntipoleTest";
			((ISupportInitialize)this.cbbRange.Properties).EndInit();
			((ISupportInitialize)this.edtSetI.Properties).EndInit();
			((ISupportInitialize)this.edtRate2Val.Properties).EndInit();
			((ISupportInitialize)this.edtRate1Val.Properties).EndInit();
			((ISupportInitialize)this.edtTriggerV.Properties).EndInit();
			((ISupportInitialize)this.edtEndV.Properties).EndInit();
			((ISupportInitialize)this.edtTestResult.Properties).EndInit();
			this.pnlBtn.ResumeLayout(false);
			((ISupportInitialize)this.cbbTriggerLX.Properties).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
