/*
 * A WinForms user control for editing one sequence item: a set value, an on-time and two rate
 * values, read and written as doubles through properties that parse the text editors. The owner
 * assigns Chl and MF before calling TryCheckTJ, since both the range configuration and the choice
 * of checks come from them. TryCheckTJ checks the fields in a fixed order against the channel's
 * range configuration and stops at the first failure, building AHint from the failing label's hint
 * and the range error. PutValueDW and PutRateDW rewrite the label captions through
 * PutReplaceDWCaption.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace N6900.UIHost.SEQ
{
  internal class FramePnlSEQItem : UserControl
  {
    /// <summary>
    /// Filled in the constructor from this control's children; GetLabelHint reads it to name the
    /// field that failed validation.
    /// </summary>
    CPub.TPubLabelHint FLabelHint;
    private IContainer components;
    private TextEdit edtSetVal;
    private LabelControl lblSetVal;
    private TextEdit edtRate2Val;
    private LabelControl lblRate2Val;
    private TextEdit edtRate1Val;
    private LabelControl lblRate1Val;
    private TextEdit edtOnTime;
    private LabelControl lblOnTime;

    public FramePnlSEQItem()
    {
      InitializeComponent();
      FLabelHint = new CPub.TPubLabelHint();
      // Runs after InitializeComponent so the labels and editors already exist when hints are
      // gathered.
      FLabelHint.PutLabelHint(this);
      lblOnTime.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblOnTime.Text, "([TS])");
    }

    protected string GetLabelHint(Control ACtrl)
    {
      return FLabelHint.GetLabelHint(ACtrl);
    }

    public N6900.Host.TChlPage Chl { get; set; }

    public void PutValueDW(string AValue)
    {
      // The caller's text is wrapped in parentheses, so passing "V" hands "(V)" to
      // PutReplaceDWCaption.
      lblSetVal.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblSetVal.Text, "(" + AValue + ")");
    }

    public void PutRateDW(string AValue)
    {
      // Both rate labels get the same caption text.
      lblRate1Val.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "(" + AValue + ")");
      lblRate2Val.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "(" + AValue + ")");
    }

    public TSEQ_MF MF { get; set; }

    public double SetValue
    {
      // Unparsable or empty text yields -99.0 instead of throwing, and that value then goes
      // through the range checks.
      get { return FenveDor.PublicSys.StrToFloatDef(edtSetVal.Text, -99.0); }
      // Concatenation formats the double with the current culture's default formatting.
      set { edtSetVal.Text = ("" + value); }
    }

    public double SetOnTime
    {
      get { return FenveDor.PublicSys.StrToFloatDef(edtOnTime.Text, -99.0); }
      set { edtOnTime.Text = ("" + value); }
    }

    public double SetRate1
    {
      get { return FenveDor.PublicSys.StrToFloatDef(edtRate1Val.Text, -99.0); }
      set { edtRate1Val.Text = ("" + value); }
    }

    public double SetRate2
    {
      get { return FenveDor.PublicSys.StrToFloatDef(edtRate2Val.Text, -99.0); }
      set { edtRate2Val.Text = ("" + value); }
    }

    /// <summary>
    /// Returns true only when every check passes; on success AHint is left unchanged.
    /// </summary>
    public bool TryCheckTJ(ref string AHint)
    {
      bool RetBo = false;
      bool R = false;
      String err;
      N6900.Host.THostChlRange CRange;

      CRange = Chl.HostChl.RangeConfig;

      // MF selects both the range method and the H or L range; CP is always checked against H, and
      // any unlisted mode skips this check.
      switch (MF)
      {
        case TSEQ_MF.CCH: R = CRange.InRangeA(APIInstrument.TDevCCRange.H, this.SetValue, out err); break;
        case TSEQ_MF.CCL: R = CRange.InRangeA(APIInstrument.TDevCCRange.L, this.SetValue, out err); break;
        case TSEQ_MF.CVH: R = CRange.InRangeV(APIInstrument.TDevCCRange.H, this.SetValue, out err); break;
        case TSEQ_MF.CVL: R = CRange.InRangeV(APIInstrument.TDevCCRange.L, this.SetValue, out err); break;
        case TSEQ_MF.CVBH: R = CRange.InRangeV(APIInstrument.TDevCCRange.H, this.SetValue, out err); break;
        case TSEQ_MF.CVBL: R = CRange.InRangeV(APIInstrument.TDevCCRange.L, this.SetValue, out err); break;
        case TSEQ_MF.CRH: R = CRange.InRangeR(APIInstrument.TDevCCRange.H, this.SetValue, out err); break;
        case TSEQ_MF.CRL: R = CRange.InRangeR(APIInstrument.TDevCCRange.L, this.SetValue, out err); break;
        case TSEQ_MF.CP: R = CRange.InRangeP(APIInstrument.TDevCCRange.H, this.SetValue, out err); break;
        default: err = ""; R = true; break;
      }

      if (!R) {
        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal), err);
        return RetBo;
      }

      // Rate editors that are hidden are not validated at all.
      if (edtRate1Val.Visible)  {
        R = ChkRate(this.SetRate1, out err);
        if (!R)  {
          AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), err);
          return RetBo;
        }
      }

      if (edtRate2Val.Visible)  {
        R = ChkRate(this.SetRate2, out err);
        if (!R)  {
          AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), err);
          return RetBo;
        }
      }

      // The on-time is checked in every mode, after the set value and rates.
      R = CRange.InRangeAutoStepTime(this.SetOnTime, out err);
      if (!R)
      {
        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblOnTime), err);
        return RetBo;
      }

      RetBo = true;
      return RetBo;
    }

    /// <summary>
    /// Values of zero or below are accepted without a range call, as are modes not listed; for
    /// example 0.5 in mode CVL goes to InRangeVSLEW with range L.
    /// </summary>
    private bool ChkRate(double AValue, out string AErr)
    {
      bool RetBo = true;
      AErr = "";
      N6900.Host.THostChlRange CRange = Chl.HostChl.RangeConfig;
      if (AValue > 0.0)
      {
        switch (this.MF) {
          case TSEQ_MF.CCH: 
          case TSEQ_MF.CRH: 
          case TSEQ_MF.CP: RetBo = CRange.InRangeASLEW(APIInstrument.TDevCCRange.H, AValue, out AErr); break;
          case TSEQ_MF.CCL: 
          case TSEQ_MF.CRL: RetBo = CRange.InRangeASLEW(APIInstrument.TDevCCRange.L, AValue, out AErr); break;
          case TSEQ_MF.CVH: 
          case TSEQ_MF.CVBH: RetBo = CRange.InRangeVSLEW(APIInstrument.TDevCCRange.H, AValue, out AErr); break;
          case TSEQ_MF.CVL: 
          case TSEQ_MF.CVBL: RetBo = CRange.InRangeVSLEW(APIInstrument.TDevCCRange.L, AValue, out AErr); break;
        }
      }
      return RetBo;
    }

    /// <summary>
    /// Disposes designer components before the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FramePnlSEQItem));
      this.edtSetVal = new TextEdit();
      this.lblSetVal = new LabelControl();
      this.edtRate2Val = new TextEdit();
      this.lblRate2Val = new LabelControl();
      this.edtRate1Val = new TextEdit();
      this.lblRate1Val = new LabelControl();
      this.edtOnTime = new TextEdit();
      this.lblOnTime = new LabelControl();
      ((ISupportInitialize)(this.edtSetVal.Properties)).BeginInit();
      ((ISupportInitialize)(this.edtRate2Val.Properties)).BeginInit();
      ((ISupportInitialize)(this.edtRate1Val.Properties)).BeginInit();
      ((ISupportInitialize)(this.edtOnTime.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // edtSetVal
      // 
      resources.ApplyResources(this.edtSetVal, "edtSetVal");
      this.edtSetVal.Name = "edtSetVal";
      // 
      // lblSetVal
      // 
      resources.ApplyResources(this.lblSetVal, "lblSetVal");
      this.lblSetVal.Name = "lblSetVal";
      // 
      // edtRate2Val
      // 
      resources.ApplyResources(this.edtRate2Val, "edtRate2Val");
      this.edtRate2Val.Name = "edtRate2Val";
      // 
      // lblRate2Val
      // 
      resources.ApplyResources(this.lblRate2Val, "lblRate2Val");
      this.lblRate2Val.Name = "lblRate2Val";
      // 
      // edtRate1Val
      // 
      resources.ApplyResources(this.edtRate1Val, "edtRate1Val");
      this.edtRate1Val.Name = "edtRate1Val";
      // 
      // lblRate1Val
      // 
      resources.ApplyResources(this.lblRate1Val, "lblRate1Val");
      this.lblRate1Val.Name = "lblRate1Val";
      // 
      // edtOnTime
      // 
      resources.ApplyResources(this.edtOnTime, "edtOnTime");
      this.edtOnTime.Name = "edtOnTime";
      // 
      // lblOnTime
      // 
      resources.ApplyResources(this.lblOnTime, "lblOnTime");
      this.lblOnTime.Name = "lblOnTime";
      // 
      // FramePnlSEQItem
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.edtOnTime);
      this.Controls.Add(this.lblOnTime);
      this.Controls.Add(this.edtSetVal);
      this.Controls.Add(this.lblSetVal);
      this.Controls.Add(this.edtRate2Val);
      this.Controls.Add(this.lblRate2Val);
      this.Controls.Add(this.edtRate1Val);
      this.Controls.Add(this.lblRate1Val);
      this.Name = "FramePnlSEQItem";
      ((ISupportInitialize)(this.edtSetVal.Properties)).EndInit();
      ((ISupportInitialize)(this.edtRate2Val.Properties)).EndInit();
      ((ISupportInitialize)(this.edtRate1Val.Properties)).EndInit();
      ((ISupportInitialize)(this.edtOnTime.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

  }
}
