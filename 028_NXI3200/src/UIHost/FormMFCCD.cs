/*
 * Dialog for editing one mode's settings on instrument channels: two set values, two rates, two
 * times with their units, a range, and in CV mode a sleep value. PutMF chooses the mode, adds
 * units to the labels and loads that mode's register numbers into the FReg fields, which every
 * later step reads. ReadValueRange and ReadSetValue pull live values from the channel's HostChl
 * and use the range to choose between the high and low registers. MgrData saves and restores the
 * edit texts through the channel's INIMgr. CheckTJ validates the entries and PutCmd writes them to
 * the device, so PutMF must run before any of these.
 */
using CPubN611;
using FenveDor;
using NXI3200.Host;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NXI3200.UIHost
{
	internal class FormMFCCD : FormCustomMF
	{
		/// <summary>
		/// Register numbers for the current mode, all 0 until PutMF assigns them. Wherever the code
		/// checks one (FRegRange, FRegT1DW, FRegH_CVSleep, FRegRunMode_n), a value above 0 means
		/// the mode has that register.
		/// </summary>
		private int FRegRange;

		private int FRegRunMode_n;

		private int FRegRunCount_n;

		/// <summary>
		/// The H and L fields address the same setting in the high and low range. ReadSetValue and
		/// PutCmd choose one set from the selected range, while MgrData only ever uses the H
		/// numbers as keys.
		/// </summary>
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

		/// <summary>
		/// These registers hold the selected index of cbbT1DW and cbbT2DW, where index 0 is "ms"
		/// and index 1 is "s".
		/// </summary>
		private int FRegT1DW;

		private int FRegT2DW;

		/// <summary>
		/// PutMF assigns these only in CV mode (86 and 87). Every sleep read, write and check is
		/// guarded by FRegH_CVSleep &gt; 0.
		/// </summary>
		private int FRegH_CVSleep;

		private int FRegL_CVSleep;

		private IContainer components = null;

		private DevExpress.XtraEditors.SimpleButton btnOK;

		private DevExpress.XtraEditors.SimpleButton btnCancel;

		private DevExpress.XtraEditors.PanelControl pnlWork;

		private DevExpress.XtraEditors.LabelControl lblRate1Val;

		private DevExpress.XtraEditors.LabelControl lblSetVal1;

		private DevExpress.XtraEditors.SimpleButton btnApply;

		private DevExpress.XtraEditors.TextEdit edtSetVal1;

		private DevExpress.XtraEditors.TextEdit edtRate1Val;

		private DevExpress.XtraEditors.TextEdit edtRate2Val;

		private DevExpress.XtraEditors.LabelControl lblRate2Val;

		private DevExpress.XtraEditors.TextEdit edtRunCount;

		private DevExpress.XtraEditors.LabelControl lblRunCount;

		private DevExpress.XtraEditors.TextEdit edtT2;

		private DevExpress.XtraEditors.LabelControl lblT2;

		private DevExpress.XtraEditors.TextEdit edtT1;

		private DevExpress.XtraEditors.LabelControl lblT1;

		private DevExpress.XtraEditors.TextEdit edtSetVal2;

		private DevExpress.XtraEditors.LabelControl lblSetVal2;

		private DevExpress.XtraEditors.TextEdit edtCVSleep;

		private DevExpress.XtraEditors.LabelControl lblCVSleep;

		private DevExpress.XtraEditors.ComboBoxEdit cbbRange;

		private DevExpress.XtraEditors.LabelControl lblRange;

		private DevExpress.XtraEditors.ComboBoxEdit cbbT2DW;

		private DevExpress.XtraEditors.ComboBoxEdit cbbT1DW;

		/// <summary>
		/// Hides the sleep and run-count controls until PutMF decides their visibility. It then
		/// fills cbbRange from the shared range list and gives both time-unit combos the same
		/// "ms"/"s" items, with index 0 selected.
		/// </summary>
		public FormMFCCD()
		{
			this.InitializeComponent();
			this.btnCancel.Click += btnCancel_Click;
			this.btnOK.Click += btnOK_Click;
			this.btnApply.Click += btnApply_Click;
			this.lblCVSleep.Visible = false;
			this.edtCVSleep.Visible = false;
			this.lblRunCount.Visible = false;
			this.edtRunCount.Visible = false;
			this.cbbRange.Properties.Items.Clear();
			TStringList tStringList = new TStringList();
			FormCustomMF.LoadRangeStrList(tStringList);
			for (int i = 0; i < tStringList.Count; i++)
			{
				this.cbbRange.Properties.Items.Add(tStringList[i]);
			}
			this.cbbT1DW.Properties.Items.Clear();
			this.cbbT1DW.Properties.Items.Add("ms");
			this.cbbT1DW.Properties.Items.Add("s");
			this.cbbT1DW.SelectedIndex = 0;
			this.cbbT2DW.Properties.Items.Clear();
			// Copies the two items just added to cbbT1DW, so the same index means the same unit
			// for T1 and T2.
			this.cbbT2DW.Properties.Items.AddRange(this.cbbT1DW.Properties.Items);
			this.cbbT2DW.SelectedIndex = 0;
		}

		/// <summary>
		/// Sets up the form for one mode in several passes: label text with a suffix of 1 or 2,
		/// unit suffixes added after base.PutLabelHint, rate unit suffixes, then the register map.
		/// For tdmCC, lblSetVal1 becomes FrameMFCCD_CC plus "1" plus GetDWA(true), the high set
		/// values point at 113/114 and the low ones at 70/71. A mode outside the four cases leaves
		/// the labels and registers as they were.
		/// </summary>
		public override void PutMF(APIInstrument.TDevModeFunc AMF)
		{
			base.PutMF(AMF);
			switch (AMF)
			{
			case APIInstrument.TDevModeFunc.tdmCC:
				this.lblSetVal1.Text = $"{LangMRs.FrameMFCCD_CC}1";
				this.lblSetVal2.Text = $"{LangMRs.FrameMFCCD_CC}2";
				break;
			case APIInstrument.TDevModeFunc.tdmCV:
				this.lblSetVal1.Text = $"{LangMRs.FrameMFCCD_CV}1";
				this.lblSetVal2.Text = $"{LangMRs.FrameMFCCD_CV}2";
				break;
			case APIInstrument.TDevModeFunc.tdmCR:
				this.lblSetVal1.Text = $"{LangMRs.FrameMFCCD_CR}1";
				this.lblSetVal2.Text = $"{LangMRs.FrameMFCCD_CR}2";
				break;
			case APIInstrument.TDevModeFunc.tdmCP:
				this.lblSetVal1.Text = $"{LangMRs.FrameMFCCD_CP}1";
				this.lblSetVal2.Text = $"{LangMRs.FrameMFCCD_CP}2";
				break;
			}
			base.PutLabelHint();
			switch (AMF)
			{
			case APIInstrument.TDevModeFunc.tdmCC:
				this.lblSetVal1.Text += G_AppGlobal.GetDWA(AWithBracket: true);
				this.lblSetVal2.Text += G_AppGlobal.GetDWA(AWithBracket: true);
				break;
			case APIInstrument.TDevModeFunc.tdmCV:
				this.lblSetVal1.Text += G_AppGlobal.GetDWV(AWithBracket: true);
				this.lblSetVal2.Text += G_AppGlobal.GetDWV(AWithBracket: true);
				break;
			case APIInstrument.TDevModeFunc.tdmCR:
				this.lblSetVal1.Text += G_AppGlobal.GetDWR(AWithBracket: true);
				this.lblSetVal2.Text += G_AppGlobal.GetDWR(AWithBracket: true);
				break;
			case APIInstrument.TDevModeFunc.tdmCP:
				this.lblSetVal1.Text += G_AppGlobal.GetDWP(AWithBracket: true);
				this.lblSetVal2.Text += G_AppGlobal.GetDWP(AWithBracket: true);
				break;
			}
			switch (AMF)
			{
			case APIInstrument.TDevModeFunc.tdmCC:
			case APIInstrument.TDevModeFunc.tdmCP:
			case APIInstrument.TDevModeFunc.tdmCR:
				// CC, CR and CP share the GetRateA suffix; only CV uses GetRateV.
				this.lblRate1Val.Text += G_AppGlobal.GetRateA(AWithBracket: true);
				this.lblRate2Val.Text += G_AppGlobal.GetRateA(AWithBracket: true);
				break;
			case APIInstrument.TDevModeFunc.tdmCV:
				this.lblRate1Val.Text += G_AppGlobal.GetRateV(AWithBracket: true);
				this.lblRate2Val.Text += G_AppGlobal.GetRateV(AWithBracket: true);
				break;
			}
			switch (AMF)
			{
			case APIInstrument.TDevModeFunc.tdmCC:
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
			case APIInstrument.TDevModeFunc.tdmCV:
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
			case APIInstrument.TDevModeFunc.tdmCR:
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
			case APIInstrument.TDevModeFunc.tdmCP:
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
			// The run-count label and edit are shown only when FRegRunCount_n is above 0, and the
			// edit always follows the label.
			this.lblRunCount.Visible = this.FRegRunCount_n > 0;
			this.edtRunCount.Visible = this.lblRunCount.Visible;
			if (AMF == APIInstrument.TDevModeFunc.tdmCV)
			{
				this.FRegH_CVSleep = 86;
				this.FRegL_CVSleep = 87;
				this.lblRate1Val.Visible = false;
				this.edtRate1Val.Visible = false;
				this.lblRate2Val.Visible = false;
				this.edtRate2Val.Visible = false;
				this.lblCVSleep.Visible = true;
				this.edtCVSleep.Visible = true;
				// CV has no rate fields, so the sleep controls move up into the first rate row.
				// CheckTJ and PutCmd test Visible, so they then skip the rates.
				this.lblCVSleep.Top = this.lblRate1Val.Top;
				this.edtCVSleep.Top = this.edtRate1Val.Top;
			}
		}

		/// <summary>
		/// Saves the form's entries to the channel's INIMgr when ARead is false, and restores them
		/// when ARead is true. The keys are the same register numbers used on the device, but only
		/// the high-range ones, whatever range is selected. Each text read falls back to "0", and
		/// the range index falls back to 0.
		/// </summary>
		protected override void MgrData(bool ARead, TChlPage AChl)
		{
			if (this.FRegRange > 0)
			{
				if (ARead)
				{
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
				AChl.INIMgr.WriteRegValue(this.FRegRunCount_n, this.edtRunCount.Text);
			}
			if (this.FRegH_CVSleep > 0)
			{
				if (ARead)
				{
					this.edtCVSleep.Text = AChl.INIMgr.ReadRegValue(this.FRegH_CVSleep, "0");
				}
				else
				{
					AChl.INIMgr.WriteRegValue(this.FRegH_CVSleep, this.edtCVSleep.Text);
				}
			}
		}

		/// <summary>
		/// FLockCtrl stays set for the whole read so that assigning cbbRange.Text does not make
		/// cbbRange_EditValueChanged start a second ReadSetValue. The finally block clears it even
		/// if a read throws.
		/// </summary>
		protected override void ReadValueRange(TChlPage AChl)
		{
			this.FLockCtrl = true;
			try
			{
				// tdHigh is used when the mode has no range register, so the high registers are
				// read in that case.
				APIInstrument.TDevCCRange aDevRange = APIInstrument.TDevCCRange.tdHigh;
				if (this.FRegRange > 0)
				{
					// A failed read keeps the saved range in its box.
					aDevRange = FormCustomMF.GetRangeFormStrB(this.cbbRange.Text);
					if (AChl.HostChl.ReadIntLock(this.FRegRange, out var AValue))
						aDevRange = APIInstrument.NAPIConst.IntToDevCCRange(AValue);
				}
				// The chosen range is written back into the box before the values are read, so the
				// box matches the registers that ReadSetValue uses.
				this.cbbRange.Text = FormCustomMF.GetTextFromRange(aDevRange);
				this.ReadSetValue(AChl, aDevRange);
			}
			finally
			{
				this.FLockCtrl = false;
			}
		}

		/// <summary>
		/// Reads the set values, rates, times, time units and CV sleep for ARange under one port
		/// lock, which the finally block releases. In tdmCC the two set values pass through
		/// G_AppGlobal.ATomA before they are shown. Set values and times are shown with 3 as the
		/// PutEditValue argument, rates with 1, and the count and sleep with -1.0.
		/// </summary>
		private void ReadSetValue(TChlPage AChl, APIInstrument.TDevCCRange ARange)
		{
			double aValue = 0.0;
			double aValue2 = 0.0;
			double aValue3 = 0.0;
			double aValue4 = 0.0;
			// A failed read keeps the saved value in its edit.
			bool aValueOk = true, aValue2Ok = true, aValue3Ok = true, aValue4Ok = true, cvSleepOk = true;
			AChl.HostChl.LockPort();
			try
			{
				switch (ARange)
				{
				case APIInstrument.TDevCCRange.tdHigh:
					aValueOk = AChl.HostChl.ReadFloat(this.FRegHSetValue1_f, out aValue);
					aValue2Ok = AChl.HostChl.ReadFloat(this.FRegHSetValue2_f, out aValue2);
					aValue3Ok = AChl.HostChl.ReadFloat(this.FRegHRate1_f, out aValue3);
					aValue4Ok = AChl.HostChl.ReadFloat(this.FRegHRate2_f, out aValue4);
					break;
				case APIInstrument.TDevCCRange.tdLow:
					aValueOk = AChl.HostChl.ReadFloat(this.FRegLSetValue1_f, out aValue);
					aValue2Ok = AChl.HostChl.ReadFloat(this.FRegLSetValue2_f, out aValue2);
					aValue3Ok = AChl.HostChl.ReadFloat(this.FRegLRate1_f, out aValue3);
					aValue4Ok = AChl.HostChl.ReadFloat(this.FRegLRate2_f, out aValue4);
					break;
				}
				if (base.MF == APIInstrument.TDevModeFunc.tdmCC)
				{
					aValue = G_AppGlobal.ATomA(aValue);
					aValue2 = G_AppGlobal.ATomA(aValue2);
				}
				if (aValueOk) PutEditValue(aValue, this.edtSetVal1, 3);
				if (aValue2Ok) PutEditValue(aValue2, this.edtSetVal2, 3);
				if (aValue3Ok) PutEditValue(aValue3, this.edtRate1Val, 1);
				if (aValue4Ok) PutEditValue(aValue4, this.edtRate2Val, 1);
				if (this.FRegRunCount_n > 0)
				{
					if (AChl.HostChl.ReadInt(this.FRegRunCount_n, out var AValue2))
						PutEditValue(AValue2, this.edtRunCount, -1.0);
				}
				// Starts at 0, so when FRegT1DW is 0 no read happens and "ms" is selected.
				int AValue3 = 0;
				if (this.FRegT1DW > 0)
				{
					AChl.HostChl.ReadInt(this.FRegT1DW, out AValue3);
				}
				double aValue5;
				if (AChl.HostChl.ReadFloat(this.FRegT1_f, out aValue5))
					PutEditValue(aValue5, this.edtT1, 3);
				// The unit index is applied whether or not the T1 value read succeeded.
				this.cbbT1DW.SelectedIndex = AValue3;
				// Reset so that T2 does not take T1's unit when FRegT2DW is 0.
				AValue3 = 0;
				if (this.FRegT2DW > 0)
				{
					AChl.HostChl.ReadInt(this.FRegT2DW, out AValue3);
				}
				if (AChl.HostChl.ReadFloat(this.FRegT2_f, out aValue5))
					PutEditValue(aValue5, this.edtT2, 3);
				this.cbbT2DW.SelectedIndex = AValue3;
				if (this.FRegH_CVSleep > 0)
				{
					int AValue4 = 0;
					// The sleep register follows the range in the same way as the set values:
					// tdLow reads the L register and tdHigh the H one.
					switch (ARange)
					{
					case APIInstrument.TDevCCRange.tdLow:
						cvSleepOk = AChl.HostChl.ReadInt(this.FRegL_CVSleep, out AValue4);
						break;
					case APIInstrument.TDevCCRange.tdHigh:
						cvSleepOk = AChl.HostChl.ReadInt(this.FRegH_CVSleep, out AValue4);
						break;
					}
					if (cvSleepOk) PutEditValue(AValue4, this.edtCVSleep, -1.0);
				}
			}
			finally
			{
				AChl.HostChl.UnlockPort();
			}
		}

		/// <summary>
		/// When the range changes, reloads the values for the new range from the first channel in
		/// ChlList. Nothing happens while ReadValueRange holds FLockCtrl or when no channel is
		/// listed.
		/// </summary>
		private void cbbRange_EditValueChanged(object sender, EventArgs e)
		{
			if (!this.FLockCtrl && this.ChlList.Count > 0)
			{
				APIInstrument.TDevCCRange aDevRange = FormCustomMF.GetRangeFormStrB(this.cbbRange.Text);
				this.ReadSetValue(this.ChlList[0], aDevRange);
			}
		}

		/// <summary>
		/// Checks the entries in screen order and stops at the first failure, showing a message
		/// built from that field's label hint and the error text. It returns true only if every
		/// check passes. Hidden fields are skipped, so in CV mode the rates are not checked.
		/// Set-value and slew limits are looked up for the range currently shown in cbbRange.
		/// </summary>
		protected override bool CheckTJ()
		{
			bool result = false;
			// A visible range box with nothing selected fails before any value is parsed.
			if (this.cbbRange.Visible && this.cbbRange.SelectedIndex < 0)
			{
				PublicSys.InfMsg(base.GetLabelHint(this.lblRange) + "," + CPub.TAppPublic.C_Error);
				return result;
			}
			double value;
			string AErr;
			APIInstrument.TDevCCRange devRange = FormCustomMF.GetRangeFormStrB(this.cbbRange.Text);
			value = CPub.TAppDevExpress.GetEdtValue(this.edtSetVal1, -99.0);
			if (!this.InRangeSetValue(devRange, value, out AErr))
			{
				PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetVal1), AErr));
				return result;
			}
			value = CPub.TAppDevExpress.GetEdtValue(this.edtSetVal2, -99.0);
			if (!this.InRangeSetValue(devRange, value, out AErr))
			{
				PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetVal2), AErr));
				return result;
			}
			if (this.edtT1.Visible)
			{
				value = CPub.TAppDevExpress.GetEdtValue(this.edtT1, -99.0);
				if (!this.InRangeTT(value, out AErr))
				{
					PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblT1), AErr));
					return result;
				}
			}
			if (this.edtT2.Visible)
			{
				value = CPub.TAppDevExpress.GetEdtValue(this.edtT2, -99.0);
				if (!this.InRangeTT(value, out AErr))
				{
					PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblT2), AErr));
					return result;
				}
			}
			if (this.edtRate1Val.Visible)
			{
				value = CPub.TAppDevExpress.GetEdtValue(this.edtRate1Val, -99.0);
				if (!this.InRangeSlew(devRange, value, out AErr))
				{
					PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblRate1Val), AErr));
					return result;
				}
			}
			if (this.edtRate2Val.Visible)
			{
				value = CPub.TAppDevExpress.GetEdtValue(this.edtRate2Val, -99.0);
				if (!this.InRangeSlew(devRange, value, out AErr))
				{
					PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblRate2Val), AErr));
					return result;
				}
			}
			if (this.edtRunCount.Visible)
			{
				value = CPub.TAppDevExpress.GetEdtValue(this.edtRunCount, -99.0);
				PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblRunCount), ""));
				return result;
			}
			// Sleep is checked as an integer, which matches the WriteInt that PutCmd uses for it.
			if (this.FRegH_CVSleep > 0 && this.edtCVSleep.Visible && !TPubCustomHostChlRange.InRangeCVSleep((double)CPub.TAppDevExpress.GetEdtValueInt(this.edtCVSleep, -99.0), ref AErr))
			{
				PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblCVSleep), AErr));
				return result;
			}
			return true;
		}

		/// <summary>
		/// tdmCC uses the CCD time limits; every other mode uses the CVD limits.
		/// </summary>
		private bool InRangeTT(double AValue, out string AErr)
		{
			if (base.MF == APIInstrument.TDevModeFunc.tdmCC)
			{
				return TPubCustomHostChlRange.InRangeCCDTime(AValue, out AErr);
			}
			return TPubCustomHostChlRange.InRangeCVDTime(AValue, out AErr);
		}

		/// <summary>
		/// Picks RangeConfig's A, V, R or P check by mode. A mode outside those four passes with an
		/// empty AErr.
		/// </summary>
		private bool InRangeSetValue(APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
		{
			AErr = "";
			bool result = true;
			if (base.MF == APIInstrument.TDevModeFunc.tdmCC)
			{
				result = this.RangeConfig.InRangeA(ADevRange, AValue, out AErr);
			}
			else if (base.MF == APIInstrument.TDevModeFunc.tdmCV)
			{
				result = this.RangeConfig.InRangeV(ADevRange, AValue, out AErr);
			}
			else if (base.MF == APIInstrument.TDevModeFunc.tdmCR)
			{
				result = this.RangeConfig.InRangeR(ADevRange, AValue, out AErr);
			}
			else if (base.MF == APIInstrument.TDevModeFunc.tdmCP)
			{
				result = this.RangeConfig.InRangeP(ADevRange, AValue, out AErr);
			}
			return result;
		}

		/// <summary>
		/// CC, CR and CP all use the ASLEW limits. Any other mode passes with an empty AErr; in CV
		/// the rate edits are hidden, so CheckTJ does not call this there.
		/// </summary>
		private bool InRangeSlew(APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
		{
			AErr = "";
			bool result = true;
			if (base.MF == APIInstrument.TDevModeFunc.tdmCC)
			{
				result = this.RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
			}
			else if (base.MF == APIInstrument.TDevModeFunc.tdmCR)
			{
				result = this.RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
			}
			else if (base.MF == APIInstrument.TDevModeFunc.tdmCP)
			{
				result = this.RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
			}
			return result;
		}

		/// <summary>
		/// Writes the form to one channel's device under a port lock, in this order: range, set
		/// values, T1 and its unit, T2 and its unit, rates, run mode, run count, CV sleep. The
		/// first failing write returns false and sets AErrStr to that field's label hint, a line
		/// break and the write's log text; writes already done remain on the device. tdLow selects
		/// the L registers, and any other range uses the H ones.
		/// </summary>
		protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
		{
			bool result = false;
			AErrStr = "";
			APIInstrument.TDevCCRange devRange = FormCustomMF.GetRangeFormStrB(this.cbbRange.Text);
			int reg;
			int reg2;
			int reg3;
			int reg4;
			if (devRange == APIInstrument.TDevCCRange.tdLow)
			{
				reg = this.FRegLSetValue1_f;
				reg2 = this.FRegLSetValue2_f;
				reg3 = this.FRegLRate1_f;
				reg4 = this.FRegLRate2_f;
			}
			else
			{
				reg = this.FRegHSetValue1_f;
				reg2 = this.FRegHSetValue2_f;
				reg3 = this.FRegHRate1_f;
				reg4 = this.FRegHRate2_f;
			}
			AChl.HostChl.LockPort();
			try
			{
				// The range is written only when its box is shown and enabled. Otherwise the
				// registers are still chosen from cbbRange's text, but no range write is sent.
				if (this.cbbRange.Visible && this.cbbRange.Enabled)
				{
					result = FormCustomMF.WriteDevRange(AChl, this.FRegRange, devRange);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblRange) + PubTypes.NewLines + CPub.TAppPublic.C_Error;
						return result;
					}
				}
				string ALogStr;
				double AValue = CPub.TAppDevExpress.GetEdtValue(this.edtSetVal1, -99.0);
				double AValue2 = CPub.TAppDevExpress.GetEdtValue(this.edtSetVal2, -99.0);
				// In tdmCC the set values go through mAToA before writing, the counterpart of the
				// ATomA step in ReadSetValue.
				if (base.MF == APIInstrument.TDevModeFunc.tdmCC)
				{
					AValue = G_AppGlobal.mAToA(AValue);
					AValue2 = G_AppGlobal.mAToA(AValue2);
				}
				result = AChl.HostChl.WriteFloat(reg, AValue, out ALogStr);
				if (!result)
				{
					AErrStr = base.GetLabelHint(this.lblSetVal1) + PubTypes.NewLines + ALogStr;
					return result;
				}
				result = AChl.HostChl.WriteFloat(reg2, AValue2, out ALogStr);
				if (!result)
				{
					AErrStr = base.GetLabelHint(this.lblSetVal2) + PubTypes.NewLines + ALogStr;
					return result;
				}
				if (this.edtT1.Visible)
				{
					result = AChl.HostChl.WriteFloat(this.FRegT1_f, CPub.TAppDevExpress.GetEdtValue(this.edtT1, -99.0), out ALogStr);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblT1) + PubTypes.NewLines + ALogStr;
						return result;
					}
				}
				// Writes the unit index (0 for "ms", 1 for "s") as an int; a failure is reported
				// under lblT1's hint.
				if (this.cbbT1DW.Visible)
				{
					result = AChl.HostChl.WriteInt(this.FRegT1DW, this.cbbT1DW.SelectedIndex, out ALogStr);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblT1) + PubTypes.NewLines + ALogStr;
						return result;
					}
				}
				if (this.edtT2.Visible)
				{
					result = AChl.HostChl.WriteFloat(this.FRegT2_f, CPub.TAppDevExpress.GetEdtValue(this.edtT2, -99.0), out ALogStr);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblT2) + PubTypes.NewLines + ALogStr;
						return result;
					}
				}
				if (this.cbbT2DW.Visible)
				{
					result = AChl.HostChl.WriteInt(this.FRegT2DW, this.cbbT2DW.SelectedIndex, out ALogStr);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblT2) + PubTypes.NewLines + ALogStr;
						return result;
					}
				}
				if (this.edtRate1Val.Visible)
				{
					result = AChl.HostChl.WriteFloat(reg3, CPub.TAppDevExpress.GetEdtValue(this.edtRate1Val, -99.0), out ALogStr);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblRate1Val) + PubTypes.NewLines + ALogStr;
						return result;
					}
				}
				if (this.edtRate2Val.Visible)
				{
					result = AChl.HostChl.WriteFloat(reg4, CPub.TAppDevExpress.GetEdtValue(this.edtRate2Val, -99.0), out ALogStr);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblRate2Val) + PubTypes.NewLines + ALogStr;
						return result;
					}
				}
				// Writes 0 to the run-mode register on every apply when the mode has one.
				if (this.FRegRunMode_n > 0)
				{
					result = AChl.HostChl.WriteInt(this.FRegRunMode_n, 0, out ALogStr);
				}
				if (this.FRegRunCount_n > 0 && this.edtRunCount.Visible)
				{
					result = AChl.HostChl.WriteInt(this.FRegRunCount_n, CPub.TAppDevExpress.GetEdtValueInt(this.edtRunCount, -99.0), out ALogStr);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblRunCount) + PubTypes.NewLines + ALogStr;
						return result;
					}
				}
				if (this.FRegH_CVSleep > 0)
				{
					// Low range writes the L sleep register and any other range the H one,
					// matching ReadSetValue.
					int aReg = ((devRange == APIInstrument.TDevCCRange.tdLow) ? this.FRegL_CVSleep : this.FRegH_CVSleep);
					result = AChl.HostChl.WriteInt(aReg, CPub.TAppDevExpress.GetEdtValueInt(this.edtCVSleep, -99.0), out ALogStr);
					if (!result)
					{
						AErrStr = base.GetLabelHint(this.lblCVSleep) + PubTypes.NewLines + ALogStr;
						return result;
					}
				}
				// Reached only when every attempted write has succeeded.
				result = true;
			}
			finally
			{
				AChl.HostChl.UnlockPort();
			}
			return result;
		}

		/// <summary>
		/// Disposes the designer components, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls and lays them out from resources. The three combos use
		/// DisableTextEditor, so a value can only be picked from the list.
		/// cbbRange_EditValueChanged is attached here, not in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFCCD));
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.pnlWork = new DevExpress.XtraEditors.PanelControl();
			this.cbbT2DW = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbbT1DW = new DevExpress.XtraEditors.ComboBoxEdit();
			this.edtCVSleep = new DevExpress.XtraEditors.TextEdit();
			this.lblCVSleep = new DevExpress.XtraEditors.LabelControl();
			this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblRange = new DevExpress.XtraEditors.LabelControl();
			this.edtRunCount = new DevExpress.XtraEditors.TextEdit();
			this.lblRunCount = new DevExpress.XtraEditors.LabelControl();
			this.edtT2 = new DevExpress.XtraEditors.TextEdit();
			this.lblT2 = new DevExpress.XtraEditors.LabelControl();
			this.edtT1 = new DevExpress.XtraEditors.TextEdit();
			this.lblT1 = new DevExpress.XtraEditors.LabelControl();
			this.edtSetVal2 = new DevExpress.XtraEditors.TextEdit();
			this.lblSetVal2 = new DevExpress.XtraEditors.LabelControl();
			this.edtRate2Val = new DevExpress.XtraEditors.TextEdit();
			this.lblRate2Val = new DevExpress.XtraEditors.LabelControl();
			this.edtRate1Val = new DevExpress.XtraEditors.TextEdit();
			this.edtSetVal1 = new DevExpress.XtraEditors.TextEdit();
			this.lblRate1Val = new DevExpress.XtraEditors.LabelControl();
			this.lblSetVal1 = new DevExpress.XtraEditors.LabelControl();
			this.btnApply = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)this.pnlWork).BeginInit();
			this.pnlWork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.cbbT2DW.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.cbbT1DW.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtCVSleep.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.cbbRange.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtRunCount.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtT2.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtT1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtSetVal2.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtRate2Val.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtRate1Val.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtSetVal1.Properties).BeginInit();
			base.SuspendLayout();
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			resources.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.Controls.Add(this.cbbT2DW);
			this.pnlWork.Controls.Add(this.cbbT1DW);
			this.pnlWork.Controls.Add(this.edtCVSleep);
			this.pnlWork.Controls.Add(this.lblCVSleep);
			this.pnlWork.Controls.Add(this.cbbRange);
			this.pnlWork.Controls.Add(this.lblRange);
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
			resources.ApplyResources(this.cbbT2DW, "cbbT2DW");
			this.cbbT2DW.Name = "cbbT2DW";
			this.cbbT2DW.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbbT2DW.Properties.Buttons"))
			});
			this.cbbT2DW.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			resources.ApplyResources(this.cbbT1DW, "cbbT1DW");
			this.cbbT1DW.Name = "cbbT1DW";
			this.cbbT1DW.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbbT1DW.Properties.Buttons"))
			});
			this.cbbT1DW.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			resources.ApplyResources(this.edtCVSleep, "edtCVSleep");
			this.edtCVSleep.Name = "edtCVSleep";
			resources.ApplyResources(this.lblCVSleep, "lblCVSleep");
			this.lblCVSleep.Name = "lblCVSleep";
			resources.ApplyResources(this.cbbRange, "cbbRange");
			this.cbbRange.Name = "cbbRange";
			this.cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbbRange.Properties.Buttons"))
			});
			this.cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbbRange.EditValueChanged += new System.EventHandler(cbbRange_EditValueChanged);
			resources.ApplyResources(this.lblRange, "lblRange");
			this.lblRange.Name = "lblRange";
			resources.ApplyResources(this.edtRunCount, "edtRunCount");
			this.edtRunCount.Name = "edtRunCount";
			resources.ApplyResources(this.lblRunCount, "lblRunCount");
			this.lblRunCount.Name = "lblRunCount";
			resources.ApplyResources(this.edtT2, "edtT2");
			this.edtT2.Name = "edtT2";
			resources.ApplyResources(this.lblT2, "lblT2");
			this.lblT2.Name = "lblT2";
			resources.ApplyResources(this.edtT1, "edtT1");
			this.edtT1.Name = "edtT1";
			resources.ApplyResources(this.lblT1, "lblT1");
			this.lblT1.Name = "lblT1";
			resources.ApplyResources(this.edtSetVal2, "edtSetVal2");
			this.edtSetVal2.Name = "edtSetVal2";
			resources.ApplyResources(this.lblSetVal2, "lblSetVal2");
			this.lblSetVal2.Name = "lblSetVal2";
			resources.ApplyResources(this.edtRate2Val, "edtRate2Val");
			this.edtRate2Val.Name = "edtRate2Val";
			resources.ApplyResources(this.lblRate2Val, "lblRate2Val");
			this.lblRate2Val.Name = "lblRate2Val";
			resources.ApplyResources(this.edtRate1Val, "edtRate1Val");
			this.edtRate1Val.Name = "edtRate1Val";
			resources.ApplyResources(this.edtSetVal1, "edtSetVal1");
			this.edtSetVal1.Name = "edtSetVal1";
			resources.ApplyResources(this.lblRate1Val, "lblRate1Val");
			this.lblRate1Val.Name = "lblRate1Val";
			resources.ApplyResources(this.lblSetVal1, "lblSetVal1");
			this.lblSetVal1.Name = "lblSetVal1";
			resources.ApplyResources(this.btnApply, "btnApply");
			this.btnApply.Name = "btnApply";
			base.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			base.Controls.Add(this.btnApply);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.pnlWork);
			base.IconOptions.ShowIcon = false;
			base.Name = "FormMFCCD";
			((System.ComponentModel.ISupportInitialize)this.pnlWork).EndInit();
			this.pnlWork.ResumeLayout(false);
			this.pnlWork.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.cbbT2DW.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cbbT1DW.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtCVSleep.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cbbRange.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtRunCount.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtT2.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtT1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtSetVal2.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtRate2Val.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtRate1Val.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtSetVal1.Properties).EndInit();
			base.ResumeLayout(false);
		}
	}
}
