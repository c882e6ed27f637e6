/*
 * Edits one step of a sequence as a panel of editors: a set value, an on-time with a time-unit
 * choice, two optional rate fields and an optional CV sleep field. The owner sets Chl and MF,
 * switches the optional groups on with VisibleRate and VisibleCVSleep, appends unit suffixes to
 * the labels, and then calls InitShow so the layout matches. Numbers move in and out through
 * properties that format or parse the editor text. TryCheckTJ validates the step against the
 * channel's range configuration, picking the quantity and high or low band from MF; ChkRate does
 * the same for the rate fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FenveDor;
using CPub;
using N61100.Host;
using CPubN611;
using CPubN611.APIInstrument;

namespace N61100.UIHost.SEQ
{
    internal class FramePnlSEQItem : UserControl
    {
        /// <summary>
        /// Returns the hint that FLabelHint recorded for ACtrl when the constructor called
        /// PutLabelHint(this); TryCheckTJ uses it to name the field that failed.
        /// </summary>
        protected string GetLabelHint(Control ACtrl) 
        { 
            return FLabelHint.GetLabelHint(ACtrl);
        }

        /// <summary>
        /// Built and filled once in the constructor and only read after that.
        /// </summary>
        private TPubLabelHint FLabelHint;

        public FramePnlSEQItem()
        {
            // The controls must exist before PutLabelHint(this) reads their labels.
            this.InitializeComponent();

            FLabelHint = new TPubLabelHint();
            FLabelHint.PutLabelHint(this);

            // FTimeDWList and the combo items are filled in step, so item i shows the text for
            // code FTimeDWList[i]. Add to both together.
            FTimeDWList = new List<int>();
            cbbOnTimeDW.Properties.Items.Clear();
            FTimeDWList.Add(0); cbbOnTimeDW.Properties.Items.Add(TPubTimeValue.GetDWText(0));
            FTimeDWList.Add(1); cbbOnTimeDW.Properties.Items.Add(TPubTimeValue.GetDWText(1));
            FTimeDWList.Add(2); cbbOnTimeDW.Properties.Items.Add(TPubTimeValue.GetDWText(2));
            FTimeDWList.Add(3); cbbOnTimeDW.Properties.Items.Add(TPubTimeValue.GetDWText(3));
            cbbOnTimeDW.SelectedIndex = 0;

            // These defaults pass the rate checks: a rate of 0 is never range-checked by ChkRate,
            // and CVSleep reads 0 while hidden.
            edtSetVal.Text = "1";
            edtRate1Val.Text = "0";
            edtRate2Val.Text = "0";
            edtOnTime.Text = "1";
            edtCVSleep.Text = "0";

            // Both optional groups start hidden; the owner turns them on and then calls InitShow.
            VisibleCVSleep = false;
            VisibleRate = false;
        }

        /// <summary>
        /// Read only by TryCheckTJ and ChkRate, which go through Chl.HostChl.RangeConfig; an unset
        /// Chl fails there with a null reference.
        /// </summary>
        public TChlPage Chl { get; set; }

        //对外接口
        public void InitShow()
        {
            // Only the CVSleep position depends on the visibility flags, so call this after they
            // are set.
            _UpdateLayout();
        }

        /// <summary>
        /// Moves the CVSleep fields onto the Rate1 row. Nothing moves them back if VisibleCVSleep
        /// is cleared later.
        /// </summary>
        private void _UpdateLayout()
        {
            //CVSleep
            if (VisibleCVSleep) 
            {
                // Only Top is copied; each control keeps the Left it was given at design time.
                lblCVSleep.Top = lblRate1Val.Top;			
                edtCVSleep.Top = edtRate1Val.Top;
            }

        }

        #region 量纲
        /// <summary>
        /// Appends to the current label text, so each further call adds another "(unit)" suffix.
        /// </summary>
        public void PutValueDW(string AValue)
        {
            // For example, a label reading "Value" becomes "Value(A)" after PutValueDW("A"), and
            // "Value(A)(A)" after a second call.
            lblSetVal.Text = lblSetVal.Text + "("+AValue+")";
        }

        /// <summary>
        /// Both rate labels take the same unit.
        /// </summary>
        public void PutRateDW(string AValue)
        {
            lblRate1Val.Text = lblRate1Val.Text + "(" + AValue + ")";
            lblRate2Val.Text = lblRate2Val.Text + "(" + AValue + ")";
        }
        #endregion

        #region 属性
        /// <summary>
        /// Chooses the range family and band for both TryCheckTJ and ChkRate; until it is set it
        /// holds the enum's default value.
        /// </summary>
        public TSEQ_MF MF
        {
            get; set;
        }

        /// <summary>
        /// A value that does not parse comes back as -99 rather than throwing, and reaches the
        /// range checks as that number.
        /// </summary>
        public double SetOnTime
        {
            get 
            { return PublicSys.StrToFloatDef(edtOnTime.Text, -99d); }
            set 
            { edtOnTime.Text = value.ToString(); }
        }

        /// <summary>
        /// Maps the combo's position to a time-unit code through FTimeDWList. The constructor
        /// selects 0; with no selection the index is -1 and the lookup throws.
        /// </summary>
        public int SetOnTimeDW
        {
            get
            {
                return FTimeDWList[cbbOnTimeDW.SelectedIndex];
            }
            set
            {
                // A code not in the list is ignored and the current selection stays.
                int i = FTimeDWList.IndexOf(value);
                // IndexOf gives -1 for a missing code, and an index of -1 would clear the
                // selection and break the getter.
                if (i >= 0)
                {
                    cbbOnTimeDW.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// While the rate fields are hidden this reads 0 whatever the editor holds, so a hidden
        /// rate never fails ChkRate.
        /// </summary>
        public double SetRate1
        {
            get 
            {
                if (VisibleRate)
                {
                    return PublicSys.StrToFloatDef(edtRate1Val.Text, -99d);
                }
                return 0d;
            }
            // Writes the editor even while the rate group is hidden, so the value shows once
            // VisibleRate is turned on.
            set { edtRate1Val.Text = value.ToString(); }
        }
        /// <summary>
        /// Behaves like SetRate1 but for the second rate editor.
        /// </summary>
        public double SetRate2
        {
            get 
            {
                if (VisibleRate)
                {
                    return PublicSys.StrToFloatDef(edtRate2Val.Text, -99d);
                }
                return 0d;
            }
            set { edtRate2Val.Text = value.ToString(); }
        }

        /// <summary>
        /// Has no visibility gate, so it is always parsed and always checked by TryCheckTJ.
        /// </summary>
        public double SetValue
        {
            get 
            { return PublicSys.StrToFloatDef(edtSetVal.Text, -99d); }
            set 
            { edtSetVal.Text = value.ToString(); }
        }

        /// <summary>
        /// Reads 0 while hidden; a value that does not parse reads -99.
        /// </summary>
        public int CVSleep
        {
            get 
            {
                if (VisibleCVSleep)
                {
                    // Parsed as an integer, with the same -99 fallback as the other fields.
                    return PublicSys.StrToIntDef(edtCVSleep.Text, -99);
                }
                return 0;
            }
            set 
            { edtCVSleep.Text = value.ToString(); }
        }

        /// <summary>
        /// Backs VisibleRate; the SetRate getters test this flag, not the editors' Visible state.
        /// </summary>
        private bool FVisibleRate;
        public bool VisibleRate 
        {
            get { return FVisibleRate; }
            // One switch for all four rate controls, so the labels and editors are always shown or
            // hidden together.
            set 
            { 
                FVisibleRate = value;
                lblRate1Val.Visible = value;
                edtRate1Val.Visible = value;
                lblRate2Val.Visible = value;
                edtRate2Val.Visible = value;
            }
        }

        /// <summary>
        /// Backs VisibleCVSleep; the CVSleep getter tests this flag.
        /// </summary>
        private bool FVisibleCVSleep;
        public bool VisibleCVSleep 
        { 
            get { return FVisibleCVSleep; } 
            set 
            { FVisibleCVSleep = value;
                lblCVSleep.Visible = value;
                edtCVSleep.Visible = value;
            }
        }
        #endregion

        /// <summary>
        /// Time-unit codes in the same order as the cbbOnTimeDW items; the combo index is the list
        /// index.
        /// </summary>
        private List<int> FTimeDWList;

        #region 合法性检查
        /// <summary>
        /// Checks the step's fields in display order and stops at the first failure, so AHint names
        /// only that field's label. AHint is written only on failure. Chl must be set first, and
        /// its RangeConfig must be a THostChlRange.
        /// </summary>
        public bool TryCheckTJ(ref string AHint)
        {
            // Stays false, so every early return below reports failure.
            bool RetVal = false;
            bool V;
            string FHint;
            // Throws an invalid-cast exception if RangeConfig is some other range type.
            THostChlRange R = (THostChlRange)Chl.HostChl.RangeConfig;

            #region 设定值
            //set value
            switch (MF)
            {
                case TSEQ_MF.CCH:
                    // Each pair of cases checks SetValue against one quantity (A, V, R or P) in
                    // the band named by the H or L suffix of MF.
                    V = R.InRangeA(TDevCCRange.H, SetValue, out FHint);
                    break;
                case TSEQ_MF.CCL:
                    V = R.InRangeA(TDevCCRange.L, SetValue, out FHint);
                    break;
                case TSEQ_MF.CVH:
                    V = R.InRangeV(TDevCCRange.H, SetValue, out FHint);
                    break;
                case TSEQ_MF.CVL:
                    V = R.InRangeV(TDevCCRange.L, SetValue, out FHint);
                    break;
                case TSEQ_MF.CRH:
                    V = R.InRangeR(TDevCCRange.H, SetValue, out FHint);
                    break;
                case TSEQ_MF.CRL:
                    V = R.InRangeR(TDevCCRange.L, SetValue, out FHint);
                    break;
                case TSEQ_MF.CPH:
                    V = R.InRangeP(TDevCCRange.H, SetValue, out FHint);
                    break;
                case TSEQ_MF.CPL:
                    V = R.InRangeP(TDevCCRange.L, SetValue, out FHint);
                    break;
                // A mode without a case here skips the set-value check.
                default:
                    FHint = "";
                    V = true;
                    break;
            }

            if (!V)
            {
                // FHint here is the text from the range check that just failed, prefixed with the
                // label's hint.
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal), FHint);
                return RetVal;
            }
            #endregion === 设定值 ===

            #region OnTime
            // The on-time is checked as typed, without regard to the unit selected in cbbOnTimeDW.
            V = TPubCustomHostChlRange.InRangeSEQStepTime(SetOnTime, out FHint);
            if (!V)
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblOnTime), FHint);
                return RetVal;
            }
            #endregion === OnTime ===

            #region Rate1
            // Gated on the editor's own visibility rather than on VisibleRate.
            if (edtRate1Val.Visible)
            {
                V = ChkRate(SetRate1, ref FHint);
                if (!V)
                {
                    AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), FHint);
                    return RetVal;
                }
            }
            #endregion === Rate1 ===

            #region Rate2
            // In Windows Forms, Visible also reads false while any parent control is hidden, so
            // this and the other visibility gates skip their checks when the panel itself is not
            // shown.
            if (edtRate2Val.Visible)
            {
                V = ChkRate(SetRate2, ref FHint);
                if (!V)
                {
                    AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), FHint);
                    return RetVal;
                }
            }
            #endregion === Rate2 ===

            #region CVSleep
            // As with the rate fields, the check follows the editor's Visible state, while CVSleep
            // itself reads the VisibleCVSleep flag.
            if (edtCVSleep.Visible)
            {
                V = TPubCustomHostChlRange.InRangeCVSleep(CVSleep, out FHint);
                if (!V)
                {
                    AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCVSleep), FHint);
                    return RetVal;
                }
            }
            #endregion === CVSleep ===

            // AHint keeps whatever the caller passed in when every check passes.
            return true;
        }

        /// <summary>
        /// Validates one rate for the current MF and writes the range check's message to AErr; on
        /// success AErr is an empty string.
        /// </summary>
        private bool ChkRate(double AValue, ref string AErr)
        {
            bool RetVal = true;
            // Cleared first so a passing or skipped rate always hands back an empty hint.
            AErr = "";
            // The cast runs even when AValue is zero or below and no range check follows.
            THostChlRange R = (THostChlRange)Chl.HostChl.RangeConfig;
            // Only a positive rate is range-checked. Zero or below returns true with an empty
            // hint.
            if (AValue > 0)
            {
                //范围检查
                switch (MF)
                {
                    // Constant current, power and resistance modes all use the current slew range;
                    // only the CV modes use the voltage slew range.
                    case TSEQ_MF.CCH:
                    case TSEQ_MF.CPH:
                    case TSEQ_MF.CRH:
                        RetVal = R.InRangeASLEW(TDevCCRange.H, AValue, out AErr);
                        break;
                    case TSEQ_MF.CCL:
                    case TSEQ_MF.CPL:
                    case TSEQ_MF.CRL:
                        RetVal = R.InRangeASLEW(TDevCCRange.L, AValue, out AErr);
                        break;
                    case TSEQ_MF.CVH:
                        RetVal = R.InRangeVSLEW(TDevCCRange.H, AValue, out AErr);
                        break;
                    case TSEQ_MF.CVL:
                        RetVal = R.InRangeVSLEW(TDevCCRange.L, AValue, out AErr);
                        break;
                    // A mode not listed here leaves RetVal true, so its rates pass unchecked.
                    default:
                        break;
                }
            }
            return RetVal;
        }
        #endregion

        #region 设计器
        private IContainer components = null;

        private DevExpress.XtraEditors.TextEdit edtSetVal;
        private DevExpress.XtraEditors.LabelControl lblSetVal;
        private DevExpress.XtraEditors.TextEdit edtRate2Val;
        private DevExpress.XtraEditors.LabelControl lblRate2Val;
        private DevExpress.XtraEditors.TextEdit edtRate1Val;
        private DevExpress.XtraEditors.LabelControl lblRate1Val;
        private DevExpress.XtraEditors.TextEdit edtOnTime;
        private DevExpress.XtraEditors.LabelControl lblOnTime;
        private DevExpress.XtraEditors.ComboBoxEdit cbbOnTimeDW;
        private DevExpress.XtraEditors.TextEdit edtCVSleep;
        private DevExpress.XtraEditors.LabelControl lblCVSleep;

        /// <summary>
        /// Disposes components when it was created, then the base control and its child editors.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control's size, position and text are applied from the form's resources by name;
        /// BeginInit/EndInit wrap the editor property setup and SuspendLayout/ResumeLayout batch
        /// the layout until all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FramePnlSEQItem));
            this.edtSetVal = new DevExpress.XtraEditors.TextEdit();
            this.lblSetVal = new DevExpress.XtraEditors.LabelControl();
            this.edtRate2Val = new DevExpress.XtraEditors.TextEdit();
            this.lblRate2Val = new DevExpress.XtraEditors.LabelControl();
            this.edtRate1Val = new DevExpress.XtraEditors.TextEdit();
            this.lblRate1Val = new DevExpress.XtraEditors.LabelControl();
            this.edtOnTime = new DevExpress.XtraEditors.TextEdit();
            this.lblOnTime = new DevExpress.XtraEditors.LabelControl();
            this.cbbOnTimeDW = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtCVSleep = new DevExpress.XtraEditors.TextEdit();
            this.lblCVSleep = new DevExpress.XtraEditors.LabelControl();
            ((ISupportInitialize)(this.edtSetVal.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtRate2Val.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtRate1Val.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtOnTime.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbbOnTimeDW.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtCVSleep.Properties)).BeginInit();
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
            // cbbOnTimeDW
            // 
            resources.ApplyResources(this.cbbOnTimeDW, "cbbOnTimeDW");
            this.cbbOnTimeDW.Name = "cbbOnTimeDW";
            this.cbbOnTimeDW.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbOnTimeDW.Properties.Buttons"))))});
            this.cbbOnTimeDW.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // edtCVSleep
            // 
            resources.ApplyResources(this.edtCVSleep, "edtCVSleep");
            this.edtCVSleep.Name = "edtCVSleep";
            // 
            // lblCVSleep
            // 
            resources.ApplyResources(this.lblCVSleep, "lblCVSleep");
            this.lblCVSleep.Name = "lblCVSleep";
            // 
            // FramePnlSEQItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.edtCVSleep);
            this.Controls.Add(this.lblCVSleep);
            this.Controls.Add(this.cbbOnTimeDW);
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
            ((ISupportInitialize)(this.cbbOnTimeDW.Properties)).EndInit();
            ((ISupportInitialize)(this.edtCVSleep.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
