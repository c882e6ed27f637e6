/*
 * A DevExpress-based settings frame for one mode function (CC, CV, CR or CP) of a device channel:
 * a set value, two slew rates, a high/low range and, for CV, a sleep speed. PutModeFunc has to run
 * first, since it picks the captions and fills the register-number fields that every later method
 * reads. ReadValueRange pulls live values from the channel into the editors. The button path
 * validates with CheckTJ, then PutCmd writes the registers one by one and mirrors the set value
 * into the channel's MNObj. MgrData loads or saves the same fields in the channel's INI store,
 * keyed by register number.
 */
using System;
using CPub;
using N6900.APIInstrument;
using N6900.Host;
using FenveDor;

namespace N6900.UIHost
{
  partial class FrameMFCC : FrameCustomMF
  {
    #region
    /// <summary>
    /// Register numbers for the current mode; PutModeFunc assigns them. A value of 0 in FRegRange
    /// or FRegCVSleep makes MgrData and ReadValueRange skip that register. The CP case assigns only
    /// the three high-range registers.
    /// </summary>
    private int FRegRange;
    private int FRegHSetValue;
    private int FRegHRate1;
    private int FRegHRate2;
    private int FRegLSetValue;
    private int FRegLRate1;
    private int FRegLRate2;
    private int FRegCVSleep;

    /// <summary>
    /// The sleep and voltage-range combos start hidden. The order of their items matters, because
    /// PutCmd writes SelectedIndex as the register value (for example, Medium is 1 and Auto is 2).
    /// </summary>
    public FrameMFCC()
    {
      InitializeComponent();

      this.lblCVSleep.Visible = false;
      this.cbbCVSleep.Visible = false;
      this.cbbCVSleep.Properties.Items.Clear();
      this.cbbCVSleep.Properties.Items.Add("Fast");
      this.cbbCVSleep.Properties.Items.Add("Medium");
      this.cbbCVSleep.Properties.Items.Add("Slow");
      this.cbbCVSleep.SelectedIndex = 0;

      this.labVRange.Visible = false;
      this.cmbVRange.Visible = false;
      this.cmbVRange.Properties.Items.Clear();
      this.cmbVRange.Properties.Items.Add("CVH");
      this.cmbVRange.Properties.Items.Add("CVL");
      this.cmbVRange.Properties.Items.Add("Auto");
      this.cmbVRange.SelectedIndex = 0;

      this.cbbRange.Properties.Items.Clear();
      TStringList tmpL = new TStringList();
      // cbbRange holds whatever strings LoadRangeStrList returns; PutCmd and TryCheckTJ turn the
      // chosen text back into a range with GetRangeFormStrB.
      LoadRangeStrList(tmpL);
      for (int i = 0; i < tmpL.Count; i++)
        this.cbbRange.Properties.Items.Add(tmpL[i]);
    }

    /// <summary>
    /// The switches below read MF after the base call. PutLabelHint runs after the mode caption is
    /// set and before unit placeholders are replaced in the captions.
    /// </summary>
    public override void PutModeFunc(TDevModeFunc AValue)
    {
      base.PutModeFunc(AValue);

      switch (MF)
      {
      case TDevModeFunc.CC :
        lblSetVal.Text = LangMRs.FrameMFCC_CC;
        break;
      case TDevModeFunc.CV :
        lblSetVal.Text = LangMRs.FrameMFCC_CV;
        break;
      case TDevModeFunc.CR :
        lblSetVal.Text = LangMRs.FrameMFCC_CR;
        break;
      case TDevModeFunc.CP :
        lblSetVal.Text = LangMRs.FrameMFCC_CP;
        break;
      }
      PutLabelHint();

      switch (MF)
      {
      case TDevModeFunc.CC :
        lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([A])");
        break;
      case TDevModeFunc.CV :
        lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([V])");
        break;
      case TDevModeFunc.CR :
        lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([R])");
        break;
      case TDevModeFunc.CP :
        lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([W])");
        break;
      }

      // CR and CP slew labels use the same current-per-time unit as CC; only CV uses volts per
      // time.
      switch (MF)
      {
      case TDevModeFunc.CC :
      case TDevModeFunc.CR :
      case TDevModeFunc.CP :
        lblRate1Val.Text = PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "([A]/[TMS])");
        lblRate2Val.Text = PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "([A]/[TMS])");
        break;
      case TDevModeFunc.CV :
        lblRate1Val.Text = PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "([V]/[TMS])");
        lblRate2Val.Text = PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "([V]/[TMS])");
        break;
      }

      // Each mode gets separate high and low register sets. For CC, with high range the set value
      // goes to 20 and the rates to 23/24; with low range they go to 21 and 160/161. The range
      // itself is 22.
      switch (MF)
      {
      case TDevModeFunc.CC :
        FRegRange = 22;
        FRegHSetValue = 20;
        FRegHRate1 = 23;
        FRegHRate2 = 24;
        FRegLSetValue = 21;
        FRegLRate1 = 160;
        FRegLRate2 = 161;
        break;
      case TDevModeFunc.CV :
        FRegRange = 27;
        FRegHSetValue = 25;
        FRegHRate1 = 30;
        FRegHRate2 = 31;
        FRegLSetValue = 26;        
        FRegLRate1 = 162;
        FRegLRate2 = 163;

        FRegCVSleep = 28;
        break;
      case TDevModeFunc.CR :
        FRegRange = 34;
        FRegHSetValue = 32;
        FRegHRate1 = 35;
        FRegHRate2 = 36;
        FRegLSetValue = 33;
        FRegLRate1 = 164;
        FRegLRate2 = 165;        
        break;
      case TDevModeFunc.CP :
        FRegHSetValue = 37;
        FRegHRate1 = 38;
        FRegHRate2 = 39;
        break;
      }

      // CP has no range register here, so its range controls are hidden. PutCmd and TryCheckTJ
      // check visibility before using them.
      if (MF == TDevModeFunc.CP)
      {
        lblRange.Visible = false;
        cbbRange.Visible = false;
      }

      if (MF == TDevModeFunc.CV)
      {
        this.lblCVSleep.Visible = true;
        this.cbbCVSleep.Visible = true;
      }
    }

    /// <summary>
    /// Validation failures return before any write. PutCmd reports its own write errors, so its
    /// result is not used here.
    /// </summary>
    private void btnVI_Put_Click(object sender, EventArgs e)
    {
      if (!CheckTJ())
        return;
      
      PutCmd();
    }

    /// <summary>
    /// ARead true loads the editors from the INI store and false saves them. Combos are stored as
    /// indexes and editors as text, defaulting to "0". The text is always keyed by the high-range
    /// register numbers, whichever range is selected.
    /// </summary>
    public override void MgrData(bool ARead)
    {
      if (FRegRange > 0)
      {
        if (ARead)
          cbbRange.SelectedIndex = FChl.INIMgr.ReadRegValueInt(FRegRange, 0);
        else
          FChl.INIMgr.WriteRegValue(FRegRange, cbbRange.SelectedIndex);
      }

      if (ARead)
      {
        edtSetVal.Text  = FChl.INIMgr.ReadRegValue(FRegHSetValue, "0");
        edtRate1Val.Text = FChl.INIMgr.ReadRegValue(FRegHRate1, "0");
        edtRate2Val.Text = FChl.INIMgr.ReadRegValue(FRegHRate2, "0");
      }
      else
      {
        FChl.INIMgr.WriteRegValue(FRegHSetValue, edtSetVal.Text);
        FChl.INIMgr.WriteRegValue(FRegHRate1, edtRate1Val.Text);
        FChl.INIMgr.WriteRegValue(FRegHRate2, edtRate2Val.Text);
      }

      if (FRegCVSleep > 0)
      {
        if (ARead)
          this.cbbCVSleep.SelectedIndex = FChl.INIMgr.ReadRegValueInt(FRegCVSleep, 0);
        else
          FChl.INIMgr.WriteRegValue(FRegCVSleep, cbbCVSleep.SelectedIndex);
      }
    }

    public override void ReadValueRange()
    {
      double v1, v2, v3;
      v1 = 0;
      v2 = 0;
      v3 = 0;
      // A failed read keeps the saved value in its edit or combo.
      bool vRangeOk = true, vOk1 = true, vOk2 = true, vOk3 = true;
      
      int i1;
      TDevCCRange vRange = TDevCCRange.H;
      // With FRegRange at 0 (CP), vRange stays H, so the high-range registers are read.
      if (FRegRange > 0)
      {
        vRangeOk = FChl.HostChl.ReadInt(FRegRange, out i1);
        vRange = NAPIConst.IntToDevCCRange(i1);
      }
      // If the range read gives L, the low-range registers are read. For CC that means 21, 160 and
      // 161 instead of 20, 23 and 24.
      switch (vRange)
      {
      case TDevCCRange.H :
        vOk1 = ReadFloat(FRegHSetValue, out v1);
        vOk2 = ReadFloat(FRegHRate1, out v2);
        vOk3 = ReadFloat(FRegHRate2, out v3);
        break;
      case TDevCCRange.L :
        vOk1 = ReadFloat(FRegLSetValue, out v1);
        vOk2 = ReadFloat(FRegLRate1, out v2);
        vOk3 = ReadFloat(FRegLRate2, out v3);
        break;
      }

      if (vRangeOk) cbbRange.Text = GetTextFromRange(vRange);
      if (vOk1) PutEditValue(v1, edtSetVal, 2);
      if (vOk2) PutEditValue(v2, edtRate1Val, 2);
      if (vOk3) PutEditValue(v3, edtRate2Val, 2);

      // Register 220 is the one PutCmd writes the CVH/CVL/Auto index to.
      this.ReadInt(220, out i1);
      this.cmbVRange.SelectedIndex = i1;

      if (FRegCVSleep > 0)
      {
        if (FChl.HostChl.ReadInt(FRegCVSleep, out i1))
          this.cbbCVSleep.SelectedIndex = i1;
      }

      // In CC the voltage-range combo appears only when G_AppGlobal.IsFJshow is set. It is moved
      // into the place of the sleep combo, which is hidden outside CV.
      if (MF == TDevModeFunc.CC)
      {        
        this.labVRange.Visible = G_AppGlobal.IsFJshow;
        this.cmbVRange.Visible = G_AppGlobal.IsFJshow;
        if (G_AppGlobal.IsFJshow)
        {
          this.labVRange.Location = this.lblCVSleep.Location;
          this.cmbVRange.Location = this.cbbCVSleep.Location;
        }
      }
    }
 
    public override void DoCapData(TRXTimeSlice AObj)
    {
      base.DoCapData(AObj);

      // While the output is on, the range combo is disabled, and PutCmd then skips writing the
      // range.
      cbbRange.Enabled = !AObj.IsON;
    }

    /// <summary>
    /// Writes run in order: range, set value, rate 1, rate 2, sleep, voltage range. The first
    /// failure shows a message and returns false, and any earlier writes stay applied. A range text
    /// that maps to neither H nor L returns false with no message.
    /// </summary>
    public override bool PutCmd()
    {
      bool Result = false;
      string vErr;
      int iSet, iRateI, iRateV;
      double v1;
      int iTmp;

      TDevCCRange vRange = GetRangeFormStrB(cbbRange.Text);

      switch (vRange)
      {
      case TDevCCRange.H :
        iSet = FRegHSetValue;
        iRateI = FRegHRate1;
        iRateV = FRegHRate2;
        break;
      case TDevCCRange.L :
        iSet = FRegLSetValue;
        iRateI = FRegLRate1;
        iRateV = FRegLRate2;
        break;
      default :
        iSet = FRegHSetValue;
        iRateI = FRegHRate1;
        iRateV = FRegHRate2;
        return Result;
      }

      // The range is written only when it can be changed: it is hidden for CP and disabled while
      // the output is on.
      if (cbbRange.Visible && cbbRange.Enabled)
      {
        if (!WriteDevRange(FRegRange, vRange))
        {
          _ChkRet(GetLabelHint(lblRange) + "," + TAppPublic.C_Error);
          return Result;        
        }
      }

      if (!WriteFloat(iSet, GetEdtValue(edtSetVal), out vErr))
      {
        _ChkRet(GetLabelHint(lblSetVal) + "," + TAppPublic.C_Error + PubTypes.NewLines + vErr);
        return Result;
      }

      if (edtRate1Val.Visible)
      {
        v1 = GetEdtValue(edtRate1Val);
        // A rate of zero or less is not sent, so the device keeps its current rate.
        if (v1 > 0)
        {
          if (!WriteFloat(iRateI, v1, out vErr))
          {
            _ChkRet(GetLabelHint(lblRate1Val) + "," + TAppPublic.C_Error + PubTypes.NewLines + vErr);
            return Result;
          }
        }
      }
      if (edtRate2Val.Visible)
      {
        v1 = GetEdtValue(edtRate2Val);
        if (v1 > 0)
        {
          if (!WriteFloat(iRateV, v1, out vErr))
          {
            _ChkRet(GetLabelHint(lblRate2Val) + "," + TAppPublic.C_Error + PubTypes.NewLines + vErr);
            return Result;
          }
        }
      }

      // The sleep combo is visible only in CV, which is also the only mode that sets FRegCVSleep.
      if (this.cbbCVSleep.Visible)
      {
        iTmp = this.cbbCVSleep.SelectedIndex;
        if (!WriteInt(FRegCVSleep, iTmp))
        {
          _ChkRet(GetLabelHint(lblCVSleep) + "," + TAppPublic.C_Error);
          return Result;
        }
      }

      if (this.cmbVRange.Visible)
      {
        iTmp = cmbVRange.SelectedIndex;
        if (!WriteInt(220, iTmp))
        {
          _ChkRet(GetLabelHint(labVRange) + "," + TAppPublic.C_Error);
          return Result;
        }
      }

      // Updates the channel's MNObj. CC fixes UValue at 60 and CV fixes IValue at 10, while the
      // set value fills the field for the mode's own quantity.
      switch (MF)
      {
      case TDevModeFunc.CC :
        FChl.HostChl.MNObj.UValue = 60;     // Simulator
        FChl.HostChl.MNObj.IValue = GetEdtValue(edtSetVal);
        break;
      case TDevModeFunc.CV :
        FChl.HostChl.MNObj.UValue = GetEdtValue(edtSetVal);
        FChl.HostChl.MNObj.IValue = 10;
        break;
      case TDevModeFunc.CR :
        FChl.HostChl.MNObj.RValue = GetEdtValue(edtSetVal);
        break;
      case TDevModeFunc.CP :
        FChl.HostChl.MNObj.PValue = GetEdtValue(edtSetVal);
        break;
      }

      // Saves the entered values to the INI store only after every device write has succeeded.
      MgrData(false);

      Result = true;
      return Result;
    }

    /// <summary>
    /// Every PutCmd failure message goes through here to PublicSys.InfMsg.
    /// </summary>
    void _ChkRet(string A1)
    {
      PublicSys.InfMsg(A1);
    }

    /// <summary>
    /// Returns false at the first failed check, with AHint describing it. The range selection is
    /// checked only when the combo is visible. Unlike PutCmd, rates of zero or less are still
    /// passed to InRangeSlew.
    /// </summary>
    public override bool TryCheckTJ(ref string AHint)
    {
      bool Result = false;
      double v1;
      string strErr;

      if (this.cbbRange.Visible && cbbRange.SelectedIndex < 0)
      {
        AHint = GetLabelHint(lblRange) + "," + TAppPublic.C_Error;
        return Result;
      }
      TDevCCRange vRange = GetRangeFormStrB(cbbRange.Text);

      v1 = GetEdtValue(edtSetVal);
      if (!InRangeSetValue(vRange, v1, out strErr))
      {
        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal), strErr);
        return Result;
      }

      if (edtRate1Val.Visible)
      {
        v1 = GetEdtValue(edtRate1Val);
        if (!InRangeSlew(vRange, v1, out strErr))
        {
          AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), strErr);
          return Result;
        }
      }
      if (edtRate2Val.Visible)
      {
        v1 = GetEdtValue(edtRate2Val);
        if (!InRangeSlew(vRange, v1, out strErr))
        {
          AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), strErr);
          return Result;
        }
      }

      return true;
    }

    /// <summary>
    /// Hides or shows the panel with the write button, leaving the editors in place.
    /// </summary>
    public override void PutVisiblePutBtn(bool AValue)
    {
      pnlBtn.Visible = AValue;
    }

    /// <summary>
    /// Chooses the RangeConfig limit check by MF: V for CV, A for CC, R for CR, P for CP. Any other
    /// mode passes with an empty error.
    /// </summary>
    public bool InRangeSetValue(TDevCCRange ADevRange, double AValue, out string AErr)
    {
      AErr = "";

      bool Result = true;
      if (MF == TDevModeFunc.CV)
        Result = RangeConfig.InRangeV(ADevRange, AValue, out AErr);
      else
        if (MF == TDevModeFunc.CC)
          Result = RangeConfig.InRangeA(ADevRange, AValue, out AErr);
      else
        if (MF == TDevModeFunc.CR)
          Result = RangeConfig.InRangeR(ADevRange, AValue, out AErr);
      else
        if (MF == TDevModeFunc.CP)
          Result = RangeConfig.InRangeP(ADevRange, AValue, out AErr);
      return Result;
    }

    /// <summary>
    /// Only CV uses the voltage slew limits; CC, CR and CP all use the current slew limits, which
    /// matches the rate labels set in PutModeFunc.
    /// </summary>
    public bool InRangeSlew(TDevCCRange ADevRange, double AValue, out string AErr)
    {
      AErr = "";

      bool Result = true;
      if (MF == TDevModeFunc.CV)
        Result = RangeConfig.InRangeVSLEW(ADevRange, AValue, out AErr);
      else
        if (MF == TDevModeFunc.CC)
          Result = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
      else
        if (MF == TDevModeFunc.CR)
          Result = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
      else
        if (MF == TDevModeFunc.CP)
          Result = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
      return Result;
    }
    #endregion
  }
}
