/*
 * A settings and results panel for one MPPT device function. It loads the mode, step voltage and
 * step time from device registers 208, 200 and 201 once, checks the entered values against
 * configured ranges, and writes them back in the same order. It also shows the result of each
 * captured time slice that belongs to this function. The constructor fills the mode list and
 * clears the result labels. PutCmd clears the results again before writing, so figures from an
 * earlier run do not stay on screen next to new settings.
 */
namespace N69200.UIHost.MF
{
	using System.Windows.Forms;

	using FenveDor;

	using N69200.Host;
	using N69200.APIInstrument;

	internal partial class FrameMFMPPT : FrameCustomMF
	{
		public FrameMFMPPT ()
			: base()
		{
			InitializeComponent();

			this.PutLabelHint();

			// Clearing first keeps Scan at index 0 and Trace at index 1, because this index is
			// stored in and read from register 208 as is.
			this.cbbMode.Properties.Items.Clear();
			this.cbbMode.Properties.Items.Add("Scan");  // 0
			this.cbbMode.Properties.Items.Add("Trace");  // 1

			this.ClearResult();
		}


		/// <summary>
		/// 改变指标项函数
		/// </summary>
		/// <param name="AValue"></param>
		public override void PutModeFunc(TDevModeFunc AValue)
		{
			// The base handler runs first, then the step captions get their unit tags, voltage and
			// time-step.
			base.PutModeFunc(AValue);

			this.lblStepV.Text = PubTypes.PutReplaceDWCaption(this.lblStepV.Text, "([V])");
			this.lblStepTime.Text = PubTypes.PutReplaceDWCaption(this.lblStepTime.Text, "([TS])");
		}

		public override void MgrData(bool ARead)
		{
		}

		public override void ReadValueRange()
		{
			// Set only after all three reads succeed, so later calls skip the device round trip.
			if (this.FInitValueRange)
			{
				// 已读取过
				return;
			}
			if (!this.EnabledInitDevValue)
			{
				return;
			}

			int iIntVal;
			this.ReadInt(208, out iIntVal);
			this.cbbMode.SelectedIndex = iIntVal;

			double fVal;
			this.ReadFloat(200, out fVal);
			// Step voltage is shown with 2 decimals and step time with 1.
			this.PutEditValue(fVal, this.edtStepV, 2);

			this.ReadFloat(201, out fVal);
			this.PutEditValue(fVal, this.edtStepTime, 1);

			this.FInitValueRange = true;
		}

		public override void DoCapData(TRXTimeSlice AObj)
		{
			base.DoCapData(AObj);

			// 当前仪器的启用功能
			if (!this.SameDevFunc(AObj))
			{
				return;
			}

			this.GetResult(AObj);
		}

		public override bool PutCmd()
		{
			bool iChange = false;
			string iHint;

			this.ClearResult();

			// Writes stop at the first register the device rejects. The user sees that field's
			// label and the device message, the method returns false, and registers written before
			// it keep their new values.
			if (!this.WriteInt(208, this.cbbMode.SelectedIndex, out iHint))  // Mode
			{
				this._ChkRet(this.GetLabelHint(this.lblMode) + PubTypes.NewLines + iHint);
				return iChange;
			}

			if (!this.WriteFloat(200, this.GetEdtValue(this.edtStepV), out iHint))  // Step V
			{
				this._ChkRet(this.GetLabelHint(this.lblStepV) + PubTypes.NewLines + iHint);
				return iChange;
			}

			if (!this.WriteFloat(201, this.GetEdtValue(this.edtStepTime), out iHint))  // Step Time
			{
				this._ChkRet(this.GetLabelHint(this.lblStepTime) + PubTypes.NewLines + iHint);
				return iChange;
			}

			MgrData(false);

			return true;
		}

		private void _ChkRet(string A1)
		{
			PublicSys.InfMsg(A1);
		}


		public override void PutVisibleZHRet(bool AValue)
		{
			this.grpZHRet.Visible = AValue;
		}

		public override bool TryCheckTJ(ref string AHint)
		{
			bool iRet = false;

			// An index of -1 means no mode is chosen.
			if (this.cbbMode.SelectedIndex < 0)
			{
				AHint = GetLabelHint(this.lblMode) + "," + CPub.TAppPublic.C_Error;
				return iRet;
			}

			// The checks follow the write order, so the first invalid field is the one reported in
			// AHint.
			double iValue = this.GetEdtValue(this.edtStepV);
			string iHint;
			if (!RangeConfig.InRangeV(iValue, out iHint))
			{
				AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblStepV), iHint);
				return iRet;
			}

			iValue = this.GetEdtValue(this.edtStepTime);
			if (!RangeConfig.InRangeMPPTStepTime(iValue, out iHint))
			{
				AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblStepTime), iHint);
				return iRet;
			}

			iRet = true;
			return iRet;
		}

		private void ClearResult()
		{
			this.lblZHRet1.Text = "";
			this.lblZHRet1B.Text = "";

			this.lblZHRet2.Text = "";
			this.lblZHRet2B.Text = "";

			this.lblZHRet3.Text = "";
			this.lblZHRet3B.Text = "";

			this.lblZHRet4.Text = "";
			this.lblZHRet4B.Text = "";

			this.lblZHRet5.Text = "";
			this.lblZHRet5B.Text = "";
		}

		//---------------------------------(*MPPT*)------------------------------------
		// 获取结果
		private void GetResult(TRXTimeSlice AObj)
		{
			bool iIsValid, iRetAbort;

			// A slice with no result leaves the labels unchanged.
			TZHRetSlice iZHRet = AObj.ZHRetOCP;

			if (iZHRet == null)
			{
				return;
			}

			// Mode : Scan=1, Track=2
			if (iZHRet.Mode == 1)
			{
				// Scan
				iIsValid = false;  // Valid
				// In Scan mode both flags stay false, so nothing is displayed.
				iRetAbort = false;
			}
			else
			{
				// Track
				iIsValid = TjcFuncWinEx.CmpFlag(iZHRet.State, 1);  // Valid
				iRetAbort = TjcFuncWinEx.CmpFlag(iZHRet.State, 2);  // RetAbort
			}

			if (iRetAbort)
			{
				// An abort outranks a valid result. Only the first caption shows the failure text.
				this.lblZHRet1.Text = LangMRs.DTRet_Failed;
				return;
			}

			if (iIsValid)
			{
				// MPP: W
				string iSx = PubTypes.ShowNoneData(iZHRet.Value3, iZHRet.Xsw3) + "W";
				// The result fields map out of order. MPP uses field 3, Vmp field 1, Imp field 2,
				// Voc field 5 and Isc field 4, each formatted with its own decimal count.
				this.lblZHRet1.Text = LangMRs.C_MPPT_Ret_MPP;
				this.lblZHRet1B.Text = iSx;

				// Vmp: V
				iSx = PubTypes.ShowNoneData(iZHRet.Value1, iZHRet.Xsw1) + "V";
				this.lblZHRet2.Text = LangMRs.C_MPPT_Ret_Vmp;
				this.lblZHRet2B.Text = iSx;

				// Imp: A
				iSx = PubTypes.ShowNoneData(iZHRet.Value2, iZHRet.Xsw2) + "A";
				this.lblZHRet3.Text = LangMRs.C_MPPT_Ret_Imp;
				this.lblZHRet3B.Text = iSx;

				// Voc: V
				iSx = PubTypes.ShowNoneData(iZHRet.Value5, iZHRet.Xsw5) + "V";
				this.lblZHRet4.Text = LangMRs.C_MPPT_Ret_Voc;
				this.lblZHRet4B.Text = iSx;

				// Isc: A
				iSx = PubTypes.ShowNoneData(iZHRet.Value4, iZHRet.Xsw4) + "A";
				this.lblZHRet5.Text = LangMRs.C_MPPT_Ret_Isc;
				this.lblZHRet5B.Text = iSx;
			}
		}

	}
}
