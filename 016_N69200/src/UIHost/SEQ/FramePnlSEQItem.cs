/*
 * A panel that edits one sequence step: a set value, an on-time, two rate values, and a CV-sleep
 * field that can replace the two rates. Before validating, callers set Chl and MF, and PutCVSleep
 * decides which fields are visible. TryCheckTJ then checks the visible fields against the
 * channel's range configuration in a fixed order and stops at the first failure. The numeric
 * properties convert text to numbers, and text that does not parse becomes the fallback -99.
 */
using N69200.APIInstrument;
using N69200.Host;
using System.Windows.Forms;


namespace N69200.UIHost.SEQ
{
    internal partial class FramePnlSEQItem : UserControl
    {
        /// <summary>
        /// Hint text for the labels. TryCheckTJ reads it back through GetLabelHint to name the
        /// failing field in its message.
        /// </summary>
        private CPub.TPubLabelHint FLabelHint;

        public FramePnlSEQItem()
        {
            InitializeComponent();

            FLabelHint = new CPub.TPubLabelHint();
            // Runs after InitializeComponent, because it is given the panel with all its labels
            // already created.
            FLabelHint.PutLabelHint(this);

            // The rate fields are shown by default and the CV-sleep field is hidden until
            // PutCVSleep(true).
            this.lblCVSleep.Visible = false;
            this.edtCVSleep.Visible = false;

            // The on-time caption gets "([TS])" through the same caption helper that PutValueDW
            // and PutRateDW use for their unit text.
            lblOnTime.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblOnTime.Text, "([TS])");
        }

        protected string GetLabelHint(Control ACtrl)
        {
            return FLabelHint.GetLabelHint(ACtrl);
        }

        /// <summary>
        /// Must be set before TryCheckTJ or ChkRate runs, since both read Chl.HostChl.RangeConfig.
        /// </summary>
        public TChlPage Chl { get; set; }

        public void PutValueDW(string AValue)
        {
            // For example, AValue "A" passes "(A)" to the helper for the set-value caption.
            lblSetVal.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblSetVal.Text, "(" + AValue + ")");
        }

        public void PutRateDW(string AValue)
        {
          // Both rate captions receive the same unit text.
          lblRate1Val.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "(" + AValue + ")");
          lblRate2Val.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "(" + AValue + ")");
        }

        /// <summary>
        /// Chooses which quantity's range check applies to SetValue and which of the H, M or L
        /// levels is used.
        /// </summary>
        public TSEQ_MF MF { get; set; }

        public void PutCVSleep(bool AValue)
        {
            // These Visible flags also act as switches in TryCheckTJ, which checks only the fields
            // that are visible.
            lblRate1Val.Visible = !AValue;
            edtRate1Val.Visible = !AValue;
            lblRate2Val.Visible = !AValue;
            edtRate2Val.Visible = !AValue;

            lblCVSleep.Visible = AValue;
            edtCVSleep.Visible = AValue;

            if (AValue)
            {
                // Puts the CV-sleep pair in the first rate field's place so no gap is left. When
                // AValue is false, the Top values are left unchanged.
                lblCVSleep.Top = lblRate1Val.Top;
                edtCVSleep.Top = edtRate1Val.Top;
            }
        }

        public double SetValue
        {
            // Text that does not parse becomes -99, and that number goes on to the range check
            // instead of being reported as a separate parse error.
            get { return FenveDor.PublicSys.StrToFloatDef(edtSetVal.Text, -99); }
            set { edtSetVal.Text = value.ToString(); }
        }

        public double SetOnTime
        {
            get { return FenveDor.PublicSys.StrToFloatDef(edtOnTime.Text, -99); }
            set { edtOnTime.Text = value.ToString(); }
        }

        public double SetRate1
        {
            get { return FenveDor.PublicSys.StrToFloatDef(edtRate1Val.Text, -99); }
            set { edtRate1Val.Text = value.ToString(); }
        }

        public double SetRate2
        {
            get { return FenveDor.PublicSys.StrToFloatDef(edtRate2Val.Text, -99); }
            set { edtRate2Val.Text = value.ToString(); }
        }

        public int CVSleep
        {
            // Parsed as an integer, so text such as "1.5" falls back to -99.
            get { return FenveDor.PublicSys.StrToIntDef(edtCVSleep.Text, -99); }
            set { edtCVSleep.Text = value.ToString(); }
        }

        
        /// <summary>
        /// Checks the set value, rate 1, rate 2, CV sleep and then on-time. On the first failure it
        /// writes the field's label hint and the range error into AHint and returns false. On
        /// success AHint is left as it was.
        /// </summary>
        public bool TryCheckTJ(ref string AHint)
        {
            bool vRet = false;
            bool vIs;
            string vErr;

            THostChlRange vRangeConfig = this.Chl.HostChl.RangeConfig;
            switch (this.MF)
            {
                case TSEQ_MF.CCH:
                    vIs = vRangeConfig.InRangeA(TDevCCRange.H, this.SetValue, out vErr);
                    break;
                case TSEQ_MF.CCM:
                    vIs = vRangeConfig.InRangeA(TDevCCRange.M, this.SetValue, out vErr);
                    break;
                case TSEQ_MF.CCL:
                    vIs = vRangeConfig.InRangeA(TDevCCRange.L, this.SetValue, out vErr);
                    break;
                case TSEQ_MF.CVH:
                    vIs = vRangeConfig.InRangeV(TDevCCRange.H, this.SetValue, out vErr);
                    break;
                case TSEQ_MF.CVM:
                    vIs = vRangeConfig.InRangeV(TDevCCRange.M, this.SetValue, out vErr);
                    break;
                case TSEQ_MF.CVL:
                    vIs = vRangeConfig.InRangeV(TDevCCRange.L, this.SetValue, out vErr);
                    break;
                case TSEQ_MF.CRH:
                    vIs = vRangeConfig.InRangeR(TDevCCRange.H, this.SetValue, out vErr);
                    break;
                case TSEQ_MF.CRM:
                    vIs = vRangeConfig.InRangeR(TDevCCRange.M, this.SetValue, out vErr);
                    break;
                case TSEQ_MF.CRL:
                    vIs = vRangeConfig.InRangeR(TDevCCRange.L, this.SetValue, out vErr);
                    break;
                case TSEQ_MF.CPH:
                    vIs = vRangeConfig.InRangeP(TDevCCRange.H, this.SetValue, out vErr);
                    break;
                case TSEQ_MF.CPM:
                    vIs = vRangeConfig.InRangeP(TDevCCRange.M, this.SetValue, out vErr);
                    break;
                case TSEQ_MF.CPL:
                    vIs = vRangeConfig.InRangeP(TDevCCRange.L, this.SetValue, out vErr);
                    break;

                // Any MF outside the twelve listed cases passes the set-value check with an empty
                // error.
                default:
                    vErr = "";
                    vIs = true;
                    break;
            }

            if (!vIs)
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal), vErr);
                return vRet;
            }

            // After PutCVSleep(true) both rate checks are skipped because their editors are
            // hidden.
            if (edtRate1Val.Visible)
            {
                vIs = this.ChkRate(this.SetRate1, ref vErr);
                if (!vIs)
                {
                    AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), vErr);
                    return vRet;
                }
            }

            if (edtRate2Val.Visible)
            {
                vIs = this.ChkRate(this.SetRate2, ref vErr);
                if (!vIs)
                {
                    AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), vErr);
                    return vRet;
                }
            }

            if (edtCVSleep.Visible)
            {
                vIs = vRangeConfig.InRangeCVSleep(this.CVSleep, out vErr);
                if (!vIs)
                {
                    AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCVSleep), vErr);
                    return vRet;
                }
            }

            // The on-time is checked in every mode, whichever fields are visible.
            vIs = vRangeConfig.InRangeAutoStepTime(SetOnTime, out vErr);
            if (!vIs)
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblOnTime), vErr);
                return vRet;

            }

            return true;
        }

        /// <summary>
        /// Only rates greater than zero are range-checked; zero or a negative value, including the
        /// -99 fallback, passes. CC, CR and CP modes share the current slew limit of their level,
        /// while CV modes use the voltage slew limit. For example, MF = CRM with rate 2.5 calls
        /// InRangeASLEW(M, 2.5).
        /// </summary>
        private bool ChkRate(double AValue, ref string AErr)
        {
            bool vRet = true;
            // Cleared first, so the caller gets an empty error whenever no check runs.
            AErr = "";

            THostChlRange vRangeConfig = this.Chl.HostChl.RangeConfig;
            if (AValue > 0)
            {
                switch (this.MF)
                {
                    case TSEQ_MF.CCH:
                    case TSEQ_MF.CRH:
                    case TSEQ_MF.CPH:
                        vRet = vRangeConfig.InRangeASLEW(TDevCCRange.H, AValue, out AErr);
                        break;

                    case TSEQ_MF.CCM:
                    case TSEQ_MF.CRM:
                    case TSEQ_MF.CPM:
                        vRet = vRangeConfig.InRangeASLEW(TDevCCRange.M, AValue, out AErr);
                        break;

                    case TSEQ_MF.CCL:
                    case TSEQ_MF.CRL:
                    case TSEQ_MF.CPL:
                        vRet = vRangeConfig.InRangeASLEW(TDevCCRange.L, AValue, out AErr);
                        break;

                    case TSEQ_MF.CVH:
                        vRet = vRangeConfig.InRangeVSLEW(TDevCCRange.H, AValue, out AErr);
                        break;

                    case TSEQ_MF.CVM:
                        vRet = vRangeConfig.InRangeVSLEW(TDevCCRange.M, AValue, out AErr);
                        break;

                    case TSEQ_MF.CVL:
                        vRet = vRangeConfig.InRangeVSLEW(TDevCCRange.L, AValue, out AErr);
                        break;

                }
            }

            return vRet;
        }
    }
}
