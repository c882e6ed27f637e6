/*
 * Edits the config of one list-mode file item in a modal dialog. The caller first sets Chl and
 * calls PutData, which copies loop count, link, mode function, both rates, check type and check
 * limits into the controls through MgrData(true). Pressing OK runs CheckTJ, which needs Chl for
 * channel ranges, then sets FIsUpdate and closes the form. The caller then calls GetData, which
 * copies the controls back through MgrData(false). Changing the check type relabels the min/max
 * fields with a unit and shows or hides them.
 */
using System;
using System.Windows.Forms;
using CPub;
using CPubN611;
using FenveDor;

namespace N61100.UIHost.SEQ_CC
{
	internal partial class FormEditLMFileItem : CPub.TCustomDlgFormV2
	{
		/// <summary>
		/// Wraps cbbMF so items carry an integer ID (the TSEQ_MF value) and selection is read or
		/// set by that ID.
		/// </summary>
		private CPub.TPubComboBoxIDList FcbbMF;
		private CPub.TPubComboBoxIDList FcbbCheckFS;
		/// <summary>
		/// Bare captions of the min/max labels, kept so PutChkDW can add a unit suffix on every
		/// change without stacking earlier suffixes.
		/// </summary>
		private string FlblChkMinText;
		private string FlblChkMaxText;
		//-------------------------------------------------------------------
		public FormEditLMFileItem()
		{
			InitializeComponent();
			PutLabelHint();
			// Captured before any PutChkDW call, so these hold the captions without a unit.
			FlblChkMinText = lblCheckMin.Text;
			FlblChkMaxText = lblCheckMax.Text;
			// Appended once here, so both rate captions end with the current rate unit.
			lblRate1Val.Text += G_AppGlobal.GetRateA(true);
			lblRate2Val.Text += G_AppGlobal.GetRateA(true);
			FcbbMF = new CPub.TPubComboBoxIDList();
			FcbbMF.Control = cbbMF;
			FcbbCheckFS = new CPub.TPubComboBoxIDList();
			FcbbCheckFS.Control = cbbCheckFS;
			lblBName.Visible = false; edtBName.Visible = false;
			// The wrappers must be bound to their controls before items are loaded, since loading
			// goes through them.
			LoadcbbMF();
			LoadcbbChk();
		}

    /// <summary>
    /// Channel whose range configuration CheckTJ and InRangeSlew read; it must be assigned before
    /// OK is pressed.
    /// </summary>
    public N61100.Host.TChlPage Chl { get; set;  }

		//---------------------------------------------------------------------------
		private void LoadcbbMF()
		{
			FcbbMF.ClearItems();
			TSEQ_MF LP = TSEQ_MF.CCH;
			// Each item's ID is the enum value, which lets SetMF cast GetSelectedID straight back
			// to TSEQ_MF.
			FcbbMF.AddItem(TPubSEQ.CAFModeFunctionStr(LP), (int)LP);
			LP = TSEQ_MF.CCL;
			FcbbMF.AddItem(TPubSEQ.CAFModeFunctionStr(LP), (int)LP);
		}

		//---------------------------------------------------------------------------
		private void LoadcbbChk()
		{
			FcbbCheckFS.ClearItems();
			TSEQ_CheckLB LP = TSEQ_CheckLB.OFF;
			FcbbCheckFS.AddItem(TPubSEQ.CAFCheckLBStr(LP), (int)LP);
			LP = TSEQ_CheckLB.ChkV;
			FcbbCheckFS.AddItem(TPubSEQ.CAFCheckLBStr(LP), (int)LP);
			LP = TSEQ_CheckLB.ChkA;
			FcbbCheckFS.AddItem(TPubSEQ.CAFCheckLBStr(LP), (int)LP);
			LP = TSEQ_CheckLB.ChkP;
			FcbbCheckFS.AddItem(TPubSEQ.CAFCheckLBStr(LP), (int)LP);
		}

		//---------------------------------------------------------------------------
		public void PutData(TListMFile AObj)
		{
			// Adds the item number in brackets to the caption; a second call adds a second tag.
			this.Text += string.Format("[{0}]", AObj.BH.ToString());
			MgrData(true, AObj);
		}

		//---------------------------------------------------------------------------
		public void GetData(TListMFile AObj)
		{
			MgrData(false, AObj);
		}

		//---------------------------------------------------------------------------
		private void MgrData(bool ARead, TListMFile AObj)
		{
			if(ARead)
			{
				SetLoopNum = AObj.Config.RunCount;
				SetLink = AObj.Config.LinkFileBH;
			}
			else
			{
				AObj.Config.RunCount = SetLoopNum;
				AObj.Config.LinkFileBH = SetLink;
			}

			if(ARead)
			{
				// Selects the combo item whose ID matches the stored mode function; SetMF reads it
				// back the same way.
				FcbbMF.PutSelectedID(AObj.Config.GetModeFuncToInt());
				SetRate1 = AObj.Config.Rate1;
				SetRate2 = AObj.Config.Rate2;
			}
			else
			{
				AObj.Config.ModeFunc = SetMF;
				AObj.Config.Rate1 = SetRate1;
				AObj.Config.Rate2 = SetRate2;
			}

			if(ARead)
			{
				// Selecting the check type raises cbbCheckFS's EditValueChanged, which updates the
				// min/max captions and visibility.
				FcbbCheckFS.PutSelectedID(AObj.Config.GetChkLBInt());
				SetChkMin = AObj.Config.ChkMin;
				SetChkMax = AObj.Config.ChkMax;
			}
			else
			{
				AObj.Config.ChkLB = SetChkLB;
				AObj.Config.ChkMin = SetChkMin;
				AObj.Config.ChkMax = SetChkMax;
			}
		}

		//--------------------------------------------------------------------------
		private void btnOK_Click(object sender, EventArgs e)
		{
			// On a failed check the dialog stays open and FIsUpdate stays unchanged, so the caller
			// can tell a confirmed edit apart.
			if(!CheckTJ()) return;
			FIsUpdate = true;
			this.Close();
		}

		//--------------------------------------------------------------------------
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		//---------------------------------------------------------------------------
		protected bool CheckTJ()
		{
			var LR = false;
			string LS;
			if(!InRangeLoop(SetLoopNum, out LS)) { PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblLoopNum), LS)); return LR; }
			if(!InRangeLink(SetLink, out LS)) { PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblLink), LS)); return LR; }
			// Rate fields are checked only while visible.
			if(edtRate1Val.Visible)
				if(!InRangeSlew(SetRate1, out LS)) { PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), LS)); return LR; }
			if(edtRate2Val.Visible)
				if(!InRangeSlew(SetRate2, out LS)) { PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), LS)); return LR; }
			N61100.Host.THostChlRange LPR = Chl.HostChl.RangeConfig;
			// The min/max limits are checked against the voltage, current or power range matching
			// the check type; with OFF neither limit is checked.
			switch(SetChkLB)
			{
				case TSEQ_CheckLB.ChkA:
					if(!LPR.InRangeA(SetChkMax, out LS)) { PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMax), LS)); return LR; }
					if(!LPR.InRangeA(SetChkMin, out LS)) { PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMin), LS)); return LR; }
					break;
				case TSEQ_CheckLB.ChkV:
					if(!LPR.InRangeV(SetChkMax, out LS)) { PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMax), LS)); return LR; }
					if(!LPR.InRangeV(SetChkMin, out LS)) { PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMin), LS)); return LR; }
					break;
				case TSEQ_CheckLB.ChkP:
					if(!LPR.InRangeP(SetChkMax, out LS)) { PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMax), LS)); return LR; }
					if(!LPR.InRangeP(SetChkMin, out LS)) { PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMin), LS)); return LR; }
					break;
			}
			return true;
		}

		//--------------------------------------------------------------------------
		private bool InRangeSlew(double AValue, out string AErr)
		{
			AErr = "";
			bool LR = true;
			// A rate of zero or below is accepted without consulting the channel range.
			if(AValue <= 0) return LR;
			N61100.Host.THostChlRange LPR = Chl.HostChl.RangeConfig;
			// The slew range depends on the selected mode function: CCH uses range H, CCL uses
			// range L; any other value keeps LR true.
			switch(SetMF)
			{
				case TSEQ_MF.CCH: { LR = LPR.InRangeASLEW(CPubN611.APIInstrument.TDevCCRange.H, AValue, out AErr); } break;
				case TSEQ_MF.CCL: { LR = LPR.InRangeASLEW(CPubN611.APIInstrument.TDevCCRange.L, AValue, out AErr); } break;
			}
			return LR;
		}

		//--------------------------------------------------------------------------
		public bool InRangeLoop(int AValue, out string AErr)
		{
			AErr = "";
			// Accepts values between 0 and 60000; AErr receives the range message on failure.
			return TPubCustomHostChlRange.InRange(AValue, 0, 60000, ref AErr);
		}

		//--------------------------------------------------------------------------
		public bool InRangeLink(int AValue, out string AErr)
		{
			AErr = "";
			// Link values are bounded by 0 and 10.
			return TPubCustomHostChlRange.InRange(AValue, 0, 10, ref AErr);
		}

		//--------------------------------------------------------------------------
		private void cbbCheckFS_Properties_EditValueChanged(object sender, EventArgs e)
		{
			bool LR = false;
			string LDW = "";
			// Only ChkV, ChkA and ChkP set a unit and make the limits visible; OFF leaves LDW
			// empty and hides them. For example ChkV gives captions of the form "Max(" + voltage
			// unit + ")".
			switch(SetChkLB)
			{
				case TSEQ_CheckLB.ChkV: { LDW = G_AppGlobal.GetDWV(false); LR = true; } break;
				case TSEQ_CheckLB.ChkA: { LDW = G_AppGlobal.GetDWA(false); LR = true; } break;
				case TSEQ_CheckLB.ChkP: { LDW = G_AppGlobal.GetDWP(false); LR = true; } break;
			}
			PutChkDW(LDW);
			PutChkVisible(LR);
		}

		//--------------------------------------------------------------------------
		private void cbbMF_Properties_EditValueChanged(object sender, EventArgs e)
		{
		}

		//--------------------------------------------------------------------------
		public int SetLoopNum
		{
			// Returns -99 when the text is not an integer, which the loop range check then
			// rejects.
			get { return PublicSys.StrToIntDef(edtLoopNum.Text, -99); }
			set { edtLoopNum.Text = value.ToString(); }
		}

		//--------------------------------------------------------------------------
		public int SetLink
		{
			get { return PublicSys.StrToIntDef(edtLink.Text, -99); }
			set { edtLink.Text = value.ToString(); }
		}

		//--------------------------------------------------------------------------
		public TSEQ_MF SetMF
		{
			// Read-only: the mode function is set through FcbbMF.PutSelectedID in MgrData.
			get { return (TSEQ_MF)FcbbMF.GetSelectedID(); }
		}

		//--------------------------------------------------------------------------
		public double SetRate1
		{
			// Returns -99 for unparsable text; InRangeSlew accepts any value of zero or below.
			get { return PublicSys.StrToFloatDef(edtRate1Val.Text, -99); }
			set { edtRate1Val.Text = value.ToString(); }
		}

		//--------------------------------------------------------------------------
		public double SetRate2
		{
			get { return PublicSys.StrToFloatDef(edtRate2Val.Text, -99); }
			set { edtRate2Val.Text = value.ToString(); }
		}

		//--------------------------------------------------------------------------
		public void PutChkDW(string AValue)
		{
			// Always rebuilt from the saved bare captions, so switching ChkV then ChkA yields one
			// suffix, not two.
			lblCheckMax.Text = FlblChkMaxText + "(" + AValue + ")";
			lblCheckMin.Text = FlblChkMinText + "(" + AValue + ")";
		}

		//--------------------------------------------------------------------------
		public void PutChkVisible(bool AValue)
		{
			lblCheckMax.Visible = AValue; edtCheckMax.Visible = AValue;
			lblCheckMin.Visible = AValue; edtCheckMin.Visible = AValue;
		}

		//--------------------------------------------------------------------------
		public TSEQ_CheckLB SetChkLB
		{
			get { return (TSEQ_CheckLB)FcbbCheckFS.GetSelectedID(); }
		}

		//--------------------------------------------------------------------------
		public double SetChkMax
		{
			get { return PublicSys.StrToFloatDef(edtCheckMax.Text, -99); }
			set { edtCheckMax.Text = value.ToString(); }
		}

		//--------------------------------------------------------------------------
		public double SetChkMin
		{
			get { return PublicSys.StrToFloatDef(edtCheckMin.Text, -99); }
			set { edtCheckMin.Text = value.ToString(); }
		}
	}
}
