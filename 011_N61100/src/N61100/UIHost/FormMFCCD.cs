/*
 * Form for a two-level setting of one instrument channel in the CC, CV, CR or CP mode function:
 * two set values, two times with ms/s units, two rates, a run mode, a range and, in CV only, a
 * sleep value. PutMF must run first, because it labels the fields and fills the register-number
 * fields that every later step uses. ReadValueRange and ReadSetValue pull values from the device
 * while the channel port is locked. MgrData copies the same fields to or from the channel's INI
 * store. CheckTJ validates the edits, and PutCmd writes them back register by register, with the
 * range box choosing whether the H or L register set is used.
 */
using CPub;
using CPubN611;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenveDor;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using N61100.Host;
using APIInstrument = CPubN611.APIInstrument;

namespace N61100.UIHost
{
	/// <summary>
	/// Overrides the FormCustomMF hooks (PutMF, MgrData, ReadValueRange, CheckTJ, PutCmd) for one
	/// page whose register map depends on the mode function.
	/// </summary>
	internal class FormMFCCD : FormCustomMF
	{
		private IContainer components;

		private SimpleButton btnOK;

		private SimpleButton btnCancel;

		private PanelControl pnlWork;

		private LabelControl lblRate1Val;

		private LabelControl lblSetVal1;

		private SimpleButton btnApply;

		private TextEdit edtSetVal1;

		private TextEdit edtRate1Val;

		private TextEdit edtRate2Val;

		private LabelControl lblRate2Val;

		private ComboBoxEdit cbbRunMode;

		private LabelControl lblRunMode;

		private TextEdit edtRunCount;

		private LabelControl lblRunCount;

		private TextEdit edtT2;

		private LabelControl lblT2;

		private TextEdit edtT1;

		private LabelControl lblT1;

		private TextEdit edtSetVal2;

		private LabelControl lblSetVal2;

		private TextEdit edtCVSleep;

		private LabelControl lblCVSleep;

		private ComboBoxEdit cbbRange;

		private LabelControl lblRange;

		private ComboBoxEdit cbbT2DW;

		private ComboBoxEdit cbbT1DW;

		/// <summary>
		/// Register numbers for the current mode function, assigned by PutMF; a value of 0 means
		/// "not used", and guards such as FRegRange &gt; 0 skip that register. The _f registers are
		/// read and written as floats, the _n and DW ones as ints, and the H/L pairs hold the
		/// high-range and low-range copies.
		/// </summary>
		private int FRegRange;

		private int FRegRunMode_n;

		private int FRegRunCount_n;

		private int FRegHSetValue1_f;

		private int FRegHSetValue2_f;

		private int FRegHRate1_f;

		private int FRegHRate2_f;

		private int FRegLSetValue1_f;

		private int FRegLSetValue2_f;

		private int FRegLRate1_f;

		private int FRegLRate2_f;

		private int FRegT1_f;

		private int FRegT2_f;

		private int FRegT1DW;

		private int FRegT2DW;

		private int FRegH_CVSleep;

		private int FRegL_CVSleep;

		/// <summary>
		/// Wires the buttons, hides the CV sleep and run count rows until PutMF decides on them,
		/// and fills the fixed lists whose item index is what gets stored in the device.
		/// </summary>
		public FormMFCCD()
		{
			this.InitializeComponent();
			((Control)this.btnCancel).Click += new EventHandler(this.btnCancel_Click);
			((Control)this.btnOK).Click += new EventHandler(this.btnOK_Click);
			((Control)this.btnApply).Click += new EventHandler(this.btnApply_Click);
			((Control)this.lblCVSleep).Visible = false;
			((Control)this.edtCVSleep).Visible = false;
			((Control)this.lblRunCount).Visible = false;
			((Control)this.edtRunCount).Visible = false;
			// Range texts come from FormCustomMF so that GetRangeFormStrB and GetTextFromRange can
			// map them back and forth.
			this.cbbRange.Properties.Items.Clear();
			TStringList tStringList = new TStringList();
			FormCustomMF.LoadRangeStrList(tStringList);
			for (int i = 0; i < tStringList.Count; i++)
			{
				this.cbbRange.Properties.Items.Add(tStringList[i]);
			}
			// The unit index is written as is to the T1DW/T2DW registers, so "ms" must stay at 0
			// and "s" at 1.
			this.cbbT1DW.Properties.Items.Clear();
			this.cbbT1DW.Properties.Items.Add("ms");
			this.cbbT1DW.Properties.Items.Add("s");
			this.cbbT1DW.SelectedIndex = 0;
			this.cbbT2DW.Properties.Items.Clear();
			// T2 copies T1's items so both unit boxes share the same index-to-unit order.
			this.cbbT2DW.Properties.Items.AddRange(this.cbbT1DW.Properties.Items);
			this.cbbT2DW.SelectedIndex = 0;
			// The run mode's SelectedIndex is the value stored in the run mode register: CONT = 0,
			// PULSE = 1, TOGGLE = 2.
			this.cbbRunMode.Properties.Items.Clear();
			this.cbbRunMode.Properties.Items.Add("CONT");
			this.cbbRunMode.Properties.Items.Add("PULSE");
			this.cbbRunMode.Properties.Items.Add("TOGGLE");
			this.cbbRunMode.SelectedIndex = 0;
		}

		/// <summary>
		/// Sets the labels and the register map for the given function. Any of the four cases
		/// leaves the register fields at their current values when AMF is none of them.
		/// </summary>
		public override void PutMF(APIInstrument.TDevModeFunc AMF)
		{
			base.PutMF(AMF);
			switch (AMF)
			{
			case APIInstrument.TDevModeFunc.CCD:
				// Each set-value label is the function's name followed by 1 or 2; the unit suffix
				// is added only after PutLabelHint has run.
				this.lblSetVal1.Text = string.Format("{0}1", LangMRs.FrameMFCCD_CC);
				this.lblSetVal2.Text = string.Format("{0}2", LangMRs.FrameMFCCD_CC);
				break;
			case APIInstrument.TDevModeFunc.CVD:
				this.lblSetVal1.Text = string.Format("{0}1", LangMRs.FrameMFCCD_CV);
				this.lblSetVal2.Text = string.Format("{0}2", LangMRs.FrameMFCCD_CV);
				break;
			case APIInstrument.TDevModeFunc.CRD:
				this.lblSetVal1.Text = string.Format("{0}1", LangMRs.FrameMFCCD_CR);
				this.lblSetVal2.Text = string.Format("{0}2", LangMRs.FrameMFCCD_CR);
				break;
			case APIInstrument.TDevModeFunc.CPD:
				this.lblSetVal1.Text = string.Format("{0}1", LangMRs.FrameMFCCD_CP);
				this.lblSetVal2.Text = string.Format("{0}2", LangMRs.FrameMFCCD_CP);
				break;
			}
			base.PutLabelHint();
			switch (AMF)
			{
			case APIInstrument.TDevModeFunc.CCD:
				this.lblSetVal1.Text = this.lblSetVal1.Text + G_AppGlobal.GetDWA(true);
				this.lblSetVal2.Text = this.lblSetVal2.Text + G_AppGlobal.GetDWA(true);
				break;
			case APIInstrument.TDevModeFunc.CVD:
				this.lblSetVal1.Text = this.lblSetVal1.Text + G_AppGlobal.GetDWV(true);
				this.lblSetVal2.Text = this.lblSetVal2.Text + G_AppGlobal.GetDWV(true);
				break;
			case APIInstrument.TDevModeFunc.CRD:
				this.lblSetVal1.Text = this.lblSetVal1.Text + G_AppGlobal.GetDWR(true);
				this.lblSetVal2.Text = this.lblSetVal2.Text + G_AppGlobal.GetDWR(true);
				break;
			case APIInstrument.TDevModeFunc.CPD:
				this.lblSetVal1.Text = this.lblSetVal1.Text + G_AppGlobal.GetDWP(true);
				this.lblSetVal2.Text = this.lblSetVal2.Text + G_AppGlobal.GetDWP(true);
				break;
			}
			// The rate labels get the current-rate suffix for CC, CR and CP, and the voltage-rate
			// suffix for CV.
			switch (AMF)
			{
			case APIInstrument.TDevModeFunc.CCD:
			case APIInstrument.TDevModeFunc.CRD:
			case APIInstrument.TDevModeFunc.CPD:
				this.lblRate1Val.Text = this.lblRate1Val.Text + G_AppGlobal.GetRateA(true);
				this.lblRate2Val.Text = this.lblRate2Val.Text + G_AppGlobal.GetRateA(true);
				break;
			case APIInstrument.TDevModeFunc.CVD:
				this.lblRate1Val.Text = this.lblRate1Val.Text + G_AppGlobal.GetRateV(true);
				this.lblRate2Val.Text = this.lblRate2Val.Text + G_AppGlobal.GetRateV(true);
				break;
			}
			// Each function has its own register block, and the blocks are offset from one another
			// by 10 in the order CC, CV, CP, CR. For example, high set value 1 is 113 for CC, 123
			// for CV, 133 for CP and 143 for CR, and low set value 1 is 70, 80, 90 and 100.
			switch (AMF)
			{
			case APIInstrument.TDevModeFunc.CCD:
				this.FRegRange = 110;
				this.FRegRunMode_n = 111;
				this.FRegT1_f = 115;
				this.FRegT2_f = 116;
				this.FRegT1DW = 74;
				this.FRegT2DW = 75;
				this.FRegHSetValue1_f = 113;
				this.FRegHSetValue2_f = 114;
				this.FRegHRate1_f = 118;
				this.FRegHRate2_f = 119;
				this.FRegLSetValue1_f = 70;
				this.FRegLSetValue2_f = 71;
				this.FRegLRate1_f = 72;
				this.FRegLRate2_f = 73;
				break;
			case APIInstrument.TDevModeFunc.CVD:
				this.FRegRange = 120;
				this.FRegRunMode_n = 121;
				this.FRegT1_f = 125;
				this.FRegT2_f = 126;
				this.FRegT1DW = 84;
				this.FRegT2DW = 85;
				this.FRegHSetValue1_f = 123;
				this.FRegHSetValue2_f = 124;
				this.FRegHRate1_f = 128;
				this.FRegHRate2_f = 129;
				this.FRegLSetValue1_f = 80;
				this.FRegLSetValue2_f = 81;
				this.FRegLRate1_f = 82;
				this.FRegLRate2_f = 83;
				break;
			case APIInstrument.TDevModeFunc.CRD:
				this.FRegRange = 140;
				this.FRegRunMode_n = 141;
				this.FRegT1_f = 145;
				this.FRegT2_f = 146;
				this.FRegT1DW = 104;
				this.FRegT2DW = 105;
				this.FRegHSetValue1_f = 143;
				this.FRegHSetValue2_f = 144;
				this.FRegHRate1_f = 148;
				this.FRegHRate2_f = 149;
				this.FRegLSetValue1_f = 100;
				this.FRegLSetValue2_f = 101;
				this.FRegLRate1_f = 102;
				this.FRegLRate2_f = 103;
				break;
			case APIInstrument.TDevModeFunc.CPD:
				this.FRegRange = 130;
				this.FRegRunMode_n = 131;
				this.FRegT1_f = 135;
				this.FRegT2_f = 136;
				this.FRegT1DW = 94;
				this.FRegT2DW = 95;
				this.FRegHSetValue1_f = 133;
				this.FRegHSetValue2_f = 134;
				this.FRegHRate1_f = 138;
				this.FRegHRate2_f = 139;
				this.FRegLSetValue1_f = 90;
				this.FRegLSetValue2_f = 91;
				this.FRegLRate1_f = 92;
				this.FRegLRate2_f = 93;
				break;
			}
			// The run count row is shown only when a run count register number is positive; the
			// same row visibility later decides whether CheckTJ and PutCmd touch it.
			this.lblRunCount.Visible = (this.FRegRunCount_n > 0);
			this.edtRunCount.Visible = this.lblRunCount.Visible;
			// In CV the rate rows are replaced by the sleep row, which takes the position of rate
			// row 1. Because of this, CheckTJ and PutCmd skip the rates and handle the sleep value
			// instead.
			if (AMF == APIInstrument.TDevModeFunc.CVD)
			{
				this.FRegH_CVSleep = 86;
				this.FRegL_CVSleep = 87;
				this.lblRate1Val.Visible = false;
				this.edtRate1Val.Visible = false;
				this.lblRate2Val.Visible = false;
				this.edtRate2Val.Visible = false;
				this.lblCVSleep.Visible = true;
				this.edtCVSleep.Visible = true;
				this.lblCVSleep.Top = this.lblRate1Val.Top;
				this.edtCVSleep.Top = this.edtRate1Val.Top;
			}
		}

		/// <summary>
		/// ARead true loads the edits from the channel's INI store, and false saves them. The keys
		/// are the H register numbers whatever the selected range, so the INI holds a single copy
		/// of each value.
		/// </summary>
		protected override void MgrData(bool ARead, TChlPage AChl)
		{
			if (this.FRegRange > 0)
			{
				if (ARead)
				{
					// The range and the run mode are stored as combo indexes, and 0 is the default
					// when the key is missing.
					this.cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(this.FRegRange, 0);
				}
				else
				{
					AChl.INIMgr.WriteRegValue(this.FRegRange, this.cbbRange.SelectedIndex);
				}
			}
			if (ARead)
			{
				this.edtSetVal1.Text = AChl.INIMgr.ReadRegValue(this.FRegHSetValue1_f, "0");
				this.edtSetVal2.Text = AChl.INIMgr.ReadRegValue(this.FRegHSetValue2_f, "0");
				this.edtT1.Text = AChl.INIMgr.ReadRegValue(this.FRegT1_f, "0");
				this.edtT2.Text = AChl.INIMgr.ReadRegValue(this.FRegT2_f, "0");
				this.edtRate1Val.Text = AChl.INIMgr.ReadRegValue(this.FRegHRate1_f, "0");
				this.edtRate2Val.Text = AChl.INIMgr.ReadRegValue(this.FRegHRate2_f, "0");
				this.cbbRunMode.SelectedIndex = AChl.INIMgr.ReadRegValueInt(this.FRegRunMode_n, 0);
				this.edtRunCount.Text = AChl.INIMgr.ReadRegValue(this.FRegRunCount_n, "0");
			}
			else
			{
				AChl.INIMgr.WriteRegValue(this.FRegHSetValue1_f, this.edtSetVal1.Text);
				AChl.INIMgr.WriteRegValue(this.FRegHSetValue2_f, this.edtSetVal2.Text);
				AChl.INIMgr.WriteRegValue(this.FRegT1_f, this.edtT1.Text);
				AChl.INIMgr.WriteRegValue(this.FRegT2_f, this.edtT2.Text);
				AChl.INIMgr.WriteRegValue(this.FRegHRate1_f, this.edtRate1Val.Text);
				AChl.INIMgr.WriteRegValue(this.FRegHRate2_f, this.edtRate2Val.Text);
				AChl.INIMgr.WriteRegValue(this.FRegRunMode_n, this.cbbRunMode.SelectedIndex);
				AChl.INIMgr.WriteRegValue(this.FRegRunCount_n, this.edtRunCount.Text);
			}
			// The sleep value is stored only when PutMF has set a sleep register, which happens in
			// CV.
			if (this.FRegH_CVSleep > 0)
			{
				if (ARead)
				{
					this.edtCVSleep.Text = AChl.INIMgr.ReadRegValue(this.FRegH_CVSleep, "0");
					return;
				}
				AChl.INIMgr.WriteRegValue(this.FRegH_CVSleep, this.edtCVSleep.Text);
			}
		}

		/// <summary>
		/// Shows the device's current range and then loads the set values that belong to that
		/// range.
		/// </summary>
		protected override void ReadValueRange(TChlPage AChl)
		{
			// While FLockCtrl is set, cbbRange_EditValueChanged does nothing. Without it, setting
			// cbbRange.Text below would start a second ReadSetValue.
			this.FLockCtrl = true;
			try
			{
				// When the function has no range register, the H register set is used.
				APIInstrument.TDevCCRange aRange = APIInstrument.TDevCCRange.H;
				if (this.FRegRange > 0)
				{
					// A failed read keeps the saved range in its box.
					aRange = FormCustomMF.GetRangeFormStrB(this.cbbRange.Text);
					if (AChl.HostChl.ReadIntLock(this.FRegRange, out int rangeValue))
						aRange = APIInstrument.NAPIConst.IntToDevCCRange(rangeValue);
				}
				// Putting the resolved range back into the box keeps the box and the registers
				// read by ReadSetValue consistent.
				this.cbbRange.Text = FormCustomMF.GetTextFromRange(aRange);
				this.ReadSetValue(AChl, aRange);
			}
			finally
			{
				this.FLockCtrl = false;
			}
		}

		/// <summary>
		/// Reads the set values, rates, run mode, run count, times with their units and the CV
		/// sleep value from the register set of ARange. All reads run inside one port lock, which
		/// the finally block releases even when a read throws.
		/// </summary>
		private void ReadSetValue(TChlPage AChl, APIInstrument.TDevCCRange ARange)
		{
			double aVal = 0.0;
			double aVal2 = 0.0;
			double aVal3 = 0.0;
			double aVal4 = 0.0;
			// A failed read keeps the saved value in its edit.
			bool aValOk = true, aVal2Ok = true, aVal3Ok = true, aVal4Ok = true, aVal7Ok = true;
			AChl.HostChl.LockPort();
			try
			{
				switch (ARange)
				{
				case APIInstrument.TDevCCRange.H:
					aValOk = AChl.HostChl.ReadFloat(this.FRegHSetValue1_f, out aVal);
					aVal2Ok = AChl.HostChl.ReadFloat(this.FRegHSetValue2_f, out aVal2);
					aVal3Ok = AChl.HostChl.ReadFloat(this.FRegHRate1_f, out aVal3);
					aVal4Ok = AChl.HostChl.ReadFloat(this.FRegHRate2_f, out aVal4);
					break;
				case APIInstrument.TDevCCRange.L:
					aValOk = AChl.HostChl.ReadFloat(this.FRegLSetValue1_f, out aVal);
					aVal2Ok = AChl.HostChl.ReadFloat(this.FRegLSetValue2_f, out aVal2);
					aVal3Ok = AChl.HostChl.ReadFloat(this.FRegLRate1_f, out aVal3);
					aVal4Ok = AChl.HostChl.ReadFloat(this.FRegLRate2_f, out aVal4);
					break;
				}
				// CC set values are shown in the display unit (mA on NXI3200), see G_AppGlobal.ATomA.
				if (this.MF == APIInstrument.TDevModeFunc.CCD)
				{
					aVal = G_AppGlobal.ATomA(aVal);
					aVal2 = G_AppGlobal.ATomA(aVal2);
				}
				// Two decimals are shown for set values and rates, three for times, and -1 is
				// passed for integer values.
				if (aValOk) this.PutEditValue(aVal, this.edtSetVal1, 2);
				if (aVal2Ok) this.PutEditValue(aVal2, this.edtSetVal2, 2);
				if (aVal3Ok) this.PutEditValue(aVal3, this.edtRate1Val, 2);
				if (aVal4Ok) this.PutEditValue(aVal4, this.edtRate2Val, 2);
				// Run mode and run count are read only when their register numbers are positive; a
				// failed read leaves the current selection.
				if (this.FRegRunMode_n > 0)
				{
					if (AChl.HostChl.ReadInt(this.FRegRunMode_n, out int selectedIndex))
						this.cbbRunMode.SelectedIndex = selectedIndex;
				}
				if (this.FRegRunCount_n > 0)
				{
					if (AChl.HostChl.ReadInt(this.FRegRunCount_n, out int aVal5))
						this.PutEditValue(aVal5, this.edtRunCount, -1);
				}
				// The unit index defaults to 0 (ms) when there is no unit register. It is applied
				// after the time value so that both rows are refreshed together.
				int selectedIndex2 = 0;
				if (this.FRegT1DW > 0)
				{
					AChl.HostChl.ReadInt(this.FRegT1DW, out selectedIndex2);
				}
				if (AChl.HostChl.ReadFloat(this.FRegT1_f, out double aVal6))
					this.PutEditValue(aVal6, this.edtT1, 3);
				this.cbbT1DW.SelectedIndex = selectedIndex2;
				selectedIndex2 = 0;
				if (this.FRegT2DW > 0)
				{
					AChl.HostChl.ReadInt(this.FRegT2DW, out selectedIndex2);
				}
				if (AChl.HostChl.ReadFloat(this.FRegT2_f, out aVal6))
					this.PutEditValue(aVal6, this.edtT2, 3);
				this.cbbT2DW.SelectedIndex = selectedIndex2;
				// The sleep value uses the H or L sleep register according to the range, in the
				// same way as the set values.
				if (this.FRegH_CVSleep > 0)
				{
					int aVal7 = 0;
					switch (ARange)
					{
					case APIInstrument.TDevCCRange.H:
						aVal7Ok = AChl.HostChl.ReadInt(this.FRegH_CVSleep, out aVal7);
						break;
					case APIInstrument.TDevCCRange.L:
						aVal7Ok = AChl.HostChl.ReadInt(this.FRegL_CVSleep, out aVal7);
						break;
					}
					if (aVal7Ok) this.PutEditValue(aVal7, this.edtCVSleep, -1);
				}
			}
			finally
			{
				AChl.HostChl.UnlockPort();
			}
		}

		/// <summary>
		/// When the user picks another range, this reloads the edits from that range's registers of
		/// the first channel in ChlList. It is skipped while ReadValueRange holds FLockCtrl and
		/// when no channel is listed.
		/// </summary>
		private void cbbRange_EditValueChanged(object sender, EventArgs e)
		{
			if (!this.FLockCtrl)
			{
				if (base.ChlList.Count > 0)
				{
					APIInstrument.TDevCCRange aRange = FormCustomMF.GetRangeFormStrB(this.cbbRange.Text);
					this.ReadSetValue(base.ChlList[0], aRange);
				}
			}
		}

		/// <summary>
		/// Checks the fields in on-screen order and shows a message for the first one that fails,
		/// then returns false. Only when every check passes does it return true.
		/// </summary>
		protected override bool CheckTJ()
		{
			bool result = false;
			// A visible range box with no selection fails at once; otherwise its text decides
			// which range limits the later checks use.
			if (this.cbbRange.Visible && this.cbbRange.SelectedIndex < 0)
			{
				PublicSys.InfMsg(base.GetLabelHint(this.lblRange) + "," + TAppPublic.C_Error);
			}
			else
			{
				APIInstrument.TDevCCRange aDevRange = FormCustomMF.GetRangeFormStrB(this.cbbRange.Text);
				double aValue;
				string errText;
				aValue = TAppDevExpress.GetEdtValue(this.edtSetVal1, -99);
				if (!this.InRangeSetValue(aDevRange, aValue, out errText))
				{
					PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetVal1), errText));
				}
				else
				{
					aValue = TAppDevExpress.GetEdtValue(this.edtSetVal2, -99);
					if (!this.InRangeSetValue(aDevRange, aValue, out errText))
					{
						PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetVal2), errText));
					}
					else
					{
						// Hidden rows are not checked, so in CV the rate limits are never applied
						// and the sleep check runs instead.
						if (this.edtT1.Visible)
						{
							aValue = TAppDevExpress.GetEdtValue(this.edtT1, -99);
							if (!this.InRangeTT(aValue, out errText))
							{
								PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblT1), errText));
								return result;
							}
						}
						if (this.edtT2.Visible)
						{
							aValue = TAppDevExpress.GetEdtValue(this.edtT2, -99);
							if (!this.InRangeTT(aValue, out errText))
							{
								PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblT2), errText));
								return result;
							}
						}
						if (this.edtRate1Val.Visible)
						{
							aValue = TAppDevExpress.GetEdtValue(this.edtRate1Val, -99);
							if (!this.InRangeSlew(aDevRange, aValue, out errText))
							{
								PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblRate1Val), errText));
								return result;
							}
						}
						if (this.edtRate2Val.Visible)
						{
							aValue = TAppDevExpress.GetEdtValue(this.edtRate2Val, -99);
							if (!this.InRangeSlew(aDevRange, aValue, out errText))
							{
								PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblRate2Val), errText));
								return result;
							}
						}
						if (this.cbbRunMode.Visible && this.cbbRunMode.SelectedIndex < 0)
						{
							PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblRunMode), ""));
						}
						else
						{
							if (this.edtRunCount.Visible)
							{
								aValue = TAppDevExpress.GetEdtValue(this.edtRunCount, -99);
								PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblRunCount), ""));
								return result;
							}
							// The sleep check passes when there is no sleep register or the row is
							// hidden; otherwise the integer sleep value must pass InRangeCVSleep.
							if (this.FRegH_CVSleep <= 0 || !this.edtCVSleep.Visible || TPubCustomHostChlRange.InRangeCVSleep(TAppDevExpress.GetEdtValueInt(this.edtCVSleep, -99), out errText))
							{
								return true;
							}
							PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblCVSleep), errText));
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// CC uses the CC time limits; CV, CR and CP all use the CV time limits.
		/// </summary>
		private bool InRangeTT(double AValue, out string AErr)
		{
			bool result;
			if (this.MF == APIInstrument.TDevModeFunc.CCD)
			{
				result = TPubCustomHostChlRange.InRangeCCDTime(AValue, out AErr);
			}
			else
			{
				result = TPubCustomHostChlRange.InRangeCVDTime(AValue, out AErr);
			}
			return result;
		}

		/// <summary>
		/// Chooses the limit check by mode function; for any other function the value is accepted
		/// with an empty error.
		/// </summary>
		private bool InRangeSetValue(APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
		{
			AErr = "";
			bool result = true;
			if (this.MF == APIInstrument.TDevModeFunc.CCD)
			{
				result = RangeConfig.InRangeA(ADevRange, AValue, out AErr);
			}
			else if (this.MF == APIInstrument.TDevModeFunc.CVD)
			{
				result = RangeConfig.InRangeV(ADevRange, AValue, out AErr);
			}
			else if (this.MF == APIInstrument.TDevModeFunc.CRD)
			{
				result = RangeConfig.InRangeR(ADevRange, AValue, out AErr);
			}
			else if (this.MF == APIInstrument.TDevModeFunc.CPD)
			{
				result = RangeConfig.InRangeP(ADevRange, AValue, out AErr);
			}
			return result;
		}

		/// <summary>
		/// CC, CR and CP share the current-slew limit check, and CV returns true with an empty
		/// error, which matches its hidden rate rows.
		/// </summary>
		private bool InRangeSlew(APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
		{
			AErr = "";
			bool result = true;
			if (this.MF == APIInstrument.TDevModeFunc.CCD)
			{
				result = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
			}
			else if (this.MF == APIInstrument.TDevModeFunc.CRD)
			{
				result = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
			}
			else if (this.MF == APIInstrument.TDevModeFunc.CPD)
			{
				result = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
			}
			return result;
		}

		/// <summary>
		/// Writes the edits to the device in a fixed order under one port lock and stops at the
		/// first failed write. On failure it fills AErrStr with the field's label hint, a new line
		/// and the error text.
		/// </summary>
		protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
		{
			bool result = false;
			AErrStr = "";
			APIInstrument.TDevCCRange aDevRange = FormCustomMF.GetRangeFormStrB(this.cbbRange.Text);
			int regSet1;
			int regSet2;
			int regRate1;
			int regRate2;
			// Any range other than L uses the H register set. For example, in CC with range L, set
			// value 1 goes to 70 instead of 113.
			if (aDevRange == APIInstrument.TDevCCRange.L)
			{
				regSet1 = this.FRegLSetValue1_f;
				regSet2 = this.FRegLSetValue2_f;
				regRate1 = this.FRegLRate1_f;
				regRate2 = this.FRegLRate2_f;
			}
			else
			{
				regSet1 = this.FRegHSetValue1_f;
				regSet2 = this.FRegHSetValue2_f;
				regRate1 = this.FRegHRate1_f;
				regRate2 = this.FRegHRate2_f;
			}
			AChl.HostChl.LockPort();
			try
			{
				// The range is written first, and only when its box is visible and enabled, so
				// that the device is in that range before its set values arrive.
				if (this.cbbRange.Visible && this.cbbRange.Enabled)
				{
					result = FormCustomMF.WriteDevRange(AChl, this.FRegRange, aDevRange);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblRange) + PubTypes.NewLines + TAppPublic.C_Error;
						return result;
					}
				}
				string errText;
				double set1 = TAppDevExpress.GetEdtValue(this.edtSetVal1, -99);
				double set2 = TAppDevExpress.GetEdtValue(this.edtSetVal2, -99);
				// In CC the edits hold the display unit, and mAToA converts them back. This
				// mirrors the ATomA call in ReadSetValue, so a value read and then written
				// unchanged stays the same.
				if (this.MF == APIInstrument.TDevModeFunc.CCD)
				{
					set1 = G_AppGlobal.mAToA(set1);
					set2 = G_AppGlobal.mAToA(set2);
				}
				result = AChl.HostChl.WriteFloat(regSet1, set1, out errText);
				if (!result)
				{
					AErrStr = base.GetLabelHint(this.lblSetVal1) + PubTypes.NewLines + errText;
					return result;
				}
				result = AChl.HostChl.WriteFloat(regSet2, set2, out errText);
				if (!result)
				{
					AErrStr = base.GetLabelHint(this.lblSetVal2) + PubTypes.NewLines + errText;
					return result;
				}
				if (this.edtT1.Visible)
				{
					result = AChl.HostChl.WriteFloat(this.FRegT1_f, TAppDevExpress.GetEdtValue(this.edtT1, -99), out errText);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblT1) + PubTypes.NewLines + errText;
						return result;
					}
				}
				// Unit index errors are reported under the time label of the same row.
				if (this.cbbT1DW.Visible)
				{
					result = AChl.HostChl.WriteInt(this.FRegT1DW, this.cbbT1DW.SelectedIndex, out errText);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblT1) + PubTypes.NewLines + errText;
						return result;
					}
				}
				if (this.edtT2.Visible)
				{
					result = AChl.HostChl.WriteFloat(this.FRegT2_f, TAppDevExpress.GetEdtValue(this.edtT2, -99), out errText);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblT2) + PubTypes.NewLines + errText;
						return result;
					}
				}
				if (this.cbbT2DW.Visible)
				{
					result = AChl.HostChl.WriteInt(this.FRegT2DW, this.cbbT2DW.SelectedIndex, out errText);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblT2) + PubTypes.NewLines + errText;
						return result;
					}
				}
				if (this.edtRate1Val.Visible)
				{
					result = AChl.HostChl.WriteFloat(regRate1, TAppDevExpress.GetEdtValue(this.edtRate1Val, -99), out errText);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblRate1Val) + PubTypes.NewLines + errText;
						return result;
					}
				}
				if (this.edtRate2Val.Visible)
				{
					result = AChl.HostChl.WriteFloat(regRate2, TAppDevExpress.GetEdtValue(this.edtRate2Val, -99), out errText);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblRate2Val) + PubTypes.NewLines + errText;
						return result;
					}
				}
				// Run mode is written only when its box is enabled; run count only when its row is
				// visible.
				if (this.FRegRunMode_n > 0 && this.cbbRunMode.Enabled)
				{
					result = AChl.HostChl.WriteInt(this.FRegRunMode_n, this.cbbRunMode.SelectedIndex, out errText);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblRunMode) + PubTypes.NewLines + errText;
						return result;
					}
				}
				if (this.FRegRunCount_n > 0 && this.edtRunCount.Visible)
				{
					result = AChl.HostChl.WriteInt(this.FRegRunCount_n, TAppDevExpress.GetEdtValueInt(this.edtRunCount, -99), out errText);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblRunCount) + PubTypes.NewLines + errText;
						return result;
					}
				}
				// The sleep value goes to the L or H sleep register by the same range rule as the
				// set values.
				if (this.FRegH_CVSleep > 0)
				{
					int aValue;
					if (aDevRange == APIInstrument.TDevCCRange.L)
					{
						aValue = this.FRegL_CVSleep;
					}
					else
					{
						aValue = this.FRegH_CVSleep;
					}
					result = AChl.HostChl.WriteInt(aValue, TAppDevExpress.GetEdtValueInt(this.edtCVSleep, -99), out errText);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblCVSleep) + PubTypes.NewLines + errText;
						return result;
					}
				}
				// Reaching this point means every write for the visible fields succeeded.
				result = true;
			}
			finally
			{
				AChl.HostChl.UnlockPort();
			}
			return result;
		}

		/// <summary>
		/// Disposes the designer's component container before the base form.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls from the form's resources. Layout and property initialisation are
		/// suspended while resource sizes and positions are applied. The range box's
		/// EditValueChanged handler is wired here, while the button Click handlers are wired in the
		/// constructor.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			ComponentResourceManager res = new ComponentResourceManager(typeof(FormMFCCD));
			this.btnOK = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.pnlWork = new PanelControl();
			this.cbbT2DW = new ComboBoxEdit();
			this.cbbT1DW = new ComboBoxEdit();
			this.edtCVSleep = new TextEdit();
			this.lblCVSleep = new LabelControl();
			this.cbbRange = new ComboBoxEdit();
			this.lblRange = new LabelControl();
			this.cbbRunMode = new ComboBoxEdit();
			this.lblRunMode = new LabelControl();
			this.edtRunCount = new TextEdit();
			this.lblRunCount = new LabelControl();
			this.edtT2 = new TextEdit();
			this.lblT2 = new LabelControl();
			this.edtT1 = new TextEdit();
			this.lblT1 = new LabelControl();
			this.edtSetVal2 = new TextEdit();
			this.lblSetVal2 = new LabelControl();
			this.edtRate2Val = new TextEdit();
			this.lblRate2Val = new LabelControl();
			this.edtRate1Val = new TextEdit();
			this.edtSetVal1 = new TextEdit();
			this.lblRate1Val = new LabelControl();
			this.lblSetVal1 = new LabelControl();
			this.btnApply = new SimpleButton();
			((ISupportInitialize)this.pnlWork).BeginInit();
			this.pnlWork.SuspendLayout();
			((ISupportInitialize)this.cbbT2DW.Properties).BeginInit();
			((ISupportInitialize)this.cbbT1DW.Properties).BeginInit();
			((ISupportInitialize)this.edtCVSleep.Properties).BeginInit();
			((ISupportInitialize)this.cbbRange.Properties).BeginInit();
			((ISupportInitialize)this.cbbRunMode.Properties).BeginInit();
			((ISupportInitialize)this.edtRunCount.Properties).BeginInit();
			((ISupportInitialize)this.edtT2.Properties).BeginInit();
			((ISupportInitialize)this.edtT1.Properties).BeginInit();
			((ISupportInitialize)this.edtSetVal2.Properties).BeginInit();
			((ISupportInitialize)this.edtRate2Val.Properties).BeginInit();
			((ISupportInitialize)this.edtRate1Val.Properties).BeginInit();
			((ISupportInitialize)this.edtSetVal1.Properties).BeginInit();
			base.SuspendLayout();
			res.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			res.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			res.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.Controls.Add(this.cbbT2DW);
			this.pnlWork.Controls.Add(this.cbbT1DW);
			this.pnlWork.Controls.Add(this.edtCVSleep);
			this.pnlWork.Controls.Add(this.lblCVSleep);
			this.pnlWork.Controls.Add(this.cbbRange);
			this.pnlWork.Controls.Add(this.lblRange);
			this.pnlWork.Controls.Add(this.cbbRunMode);
			this.pnlWork.Controls.Add(this.lblRunMode);
			this.pnlWork.Controls.Add(this.edtRunCount);
			this.pnlWork.Controls.Add(this.lblRunCount);
			this.pnlWork.Controls.Add(this.edtT2);
			this.pnlWork.Controls.Add(this.lblT2);
			this.pnlWork.Controls.Add(this.edtT1);
			this.pnlWork.Controls.Add(this.lblT1);
			this.pnlWork.Controls.Add(this.edtSetVal2);
			this.pnlWork.Controls.Add(this.lblSetVal2);
			this.pnlWork.Controls.Add(this.edtRate2Val);
			this.pnlWork.Controls.Add(this.lblRate2Val);
			this.pnlWork.Controls.Add(this.edtRate1Val);
			this.pnlWork.Controls.Add(this.edtSetVal1);
			this.pnlWork.Controls.Add(this.lblRate1Val);
			this.pnlWork.Controls.Add(this.lblSetVal1);
			this.pnlWork.Name = "pnlWork";
			res.ApplyResources(this.cbbT2DW, "cbbT2DW");
			this.cbbT2DW.Name = "cbbT2DW";
			this.cbbT2DW.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)res.GetObject("cbbT2DW.Properties.Buttons"))
			});
			this.cbbT2DW.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			res.ApplyResources(this.cbbT1DW, "cbbT1DW");
			this.cbbT1DW.Name = "cbbT1DW";
			this.cbbT1DW.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)res.GetObject("cbbT1DW.Properties.Buttons"))
			});
			this.cbbT1DW.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			res.ApplyResources(this.edtCVSleep, "edtCVSleep");
			this.edtCVSleep.Name = "edtCVSleep";
			res.ApplyResources(this.lblCVSleep, "lblCVSleep");
			this.lblCVSleep.Name = "lblCVSleep";
			res.ApplyResources(this.cbbRange, "cbbRange");
			this.cbbRange.Name = "cbbRange";
			this.cbbRange.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)res.GetObject("cbbRange.Properties.Buttons"))
			});
			this.cbbRange.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.cbbRange.EditValueChanged += new EventHandler(this.cbbRange_EditValueChanged);
			res.ApplyResources(this.lblRange, "lblRange");
			this.lblRange.Name = "lblRange";
			res.ApplyResources(this.cbbRunMode, "cbbRunMode");
			this.cbbRunMode.Name = "cbbRunMode";
			this.cbbRunMode.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)res.GetObject("cbbRunMode.Properties.Buttons"))
			});
			this.cbbRunMode.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			res.ApplyResources(this.lblRunMode, "lblRunMode");
			this.lblRunMode.Name = "lblRunMode";
			res.ApplyResources(this.edtRunCount, "edtRunCount");
			this.edtRunCount.Name = "edtRunCount";
			res.ApplyResources(this.lblRunCount, "lblRunCount");
			this.lblRunCount.Name = "lblRunCount";
			res.ApplyResources(this.edtT2, "edtT2");
			this.edtT2.Name = "edtT2";
			res.ApplyResources(this.lblT2, "lblT2");
			this.lblT2.Name = "lblT2";
			res.ApplyResources(this.edtT1, "edtT1");
			this.edtT1.Name = "edtT1";
			res.ApplyResources(this.lblT1, "lblT1");
			this.lblT1.Name = "lblT1";
			res.ApplyResources(this.edtSetVal2, "edtSetVal2");
			this.edtSetVal2.Name = "edtSetVal2";
			res.ApplyResources(this.lblSetVal2, "lblSetVal2");
			this.lblSetVal2.Name = "lblSetVal2";
			res.ApplyResources(this.edtRate2Val, "edtRate2Val");
			this.edtRate2Val.Name = "edtRate2Val";
			res.ApplyResources(this.lblRate2Val, "lblRate2Val");
			this.lblRate2Val.Name = "lblRate2Val";
			res.ApplyResources(this.edtRate1Val, "edtRate1Val");
			this.edtRate1Val.Name = "edtRate1Val";
			res.ApplyResources(this.edtSetVal1, "edtSetVal1");
			this.edtSetVal1.Name = "edtSetVal1";
			res.ApplyResources(this.lblRate1Val, "lblRate1Val");
			this.lblRate1Val.Name = "lblRate1Val";
			res.ApplyResources(this.lblSetVal1, "lblSetVal1");
			this.lblSetVal1.Name = "lblSetVal1";
			res.ApplyResources(this.btnApply, "btnApply");
			this.btnApply.Name = "btnApply";
			base.Appearance.Options.UseFont = true;
			res.ApplyResources(this, "$this");
			base.Controls.Add(this.btnApply);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.pnlWork);
			base.IconOptions.ShowIcon = false;
			this.Name = "FormMFCCD";
			((ISupportInitialize)this.pnlWork).EndInit();
			this.pnlWork.ResumeLayout(false);
			this.pnlWork.PerformLayout();
			((ISupportInitialize)this.cbbT2DW.Properties).EndInit();
			((ISupportInitialize)this.cbbT1DW.Properties).EndInit();
			((ISupportInitialize)this.edtCVSleep.Properties).EndInit();
			((ISupportInitialize)this.cbbRange.Properties).EndInit();
			((ISupportInitialize)this.cbbRunMode.Properties).EndInit();
			((ISupportInitialize)this.edtRunCount.Properties).EndInit();
			((ISupportInitialize)this.edtT2.Properties).EndInit();
			((ISupportInitialize)this.edtT1.Properties).EndInit();
			((ISupportInitialize)this.edtSetVal2.Properties).EndInit();
			((ISupportInitialize)this.edtRate2Val.Properties).EndInit();
			((ISupportInitialize)this.edtRate1Val.Properties).EndInit();
			((ISupportInitialize)this.edtSetVal1.Properties).EndInit();
			base.ResumeLayout(false);
		}
	}
}
