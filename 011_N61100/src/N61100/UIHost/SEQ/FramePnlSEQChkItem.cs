/*
 * Lets the user edit an upper and a lower check limit and validates both against the current
 * channel's range configuration. The designer creates the two text edits and their labels. The
 * constructor then registers label hints, which later name the failing field in error messages.
 * Callers assign Chl and MF before calling TryCheckTJ, because MF selects which range test is
 * applied to both limits.
 */
using FenveDor;
using N61100.Host;
using DevExpress.XtraBars;
using System.Windows.Forms;

using CPub;
using DevExpress.XtraEditors;

namespace N61100.UIHost.SEQ
{
    internal partial class FramePnlSEQChkItem : UserControl
    {
        TPubLabelHint FLabelHint;

        public FramePnlSEQChkItem()
        {
            // InitializeComponent must run first so the child controls already exist when
            // PutLabelHint is given this control.
            InitializeComponent();
            FLabelHint = new CPub.TPubLabelHint();
            FLabelHint.PutLabelHint(this);
        }

        protected string GetLabelHint(Control ACtrl)
        {
            return FLabelHint.GetLabelHint(ACtrl);
        }

        public N61100.Host.TChlPage Chl { get; set; }

        /// <summary>
        /// Appends to the current caption, so each call adds another suffix: with AValue "V", "Max"
        /// becomes "Max(V)", and a second call gives "Max(V)(V)".
        /// </summary>
        public void PutValueDW(string AValue)
        {
            lblCheckMax.Text = lblCheckMax.Text + "(" + AValue + ")";
            lblCheckMin.Text = lblCheckMin.Text + "(" + AValue + ")";
        }

        public TSEQ_CheckLB MF { get; set; }
 
        public double SetMax
        {
            get
            {
                // Text that does not parse yields -99, which TryCheckTJ then range-checks like any
                // entered value.
                return PublicSys.StrToFloatDef(edtCheckMax.Text, -99);
            }
            set
            {
                edtCheckMax.Text = value.ToString();
            }
        }

        public double SetMin
        {
            get
            {
                return PublicSys.StrToFloatDef(edtCheckMin.Text, -99);
            }
            set
            {
                edtCheckMin.Text = value.ToString();
            }
        }




        /// <summary>
        /// Returns true when both limits pass the test chosen by MF, or when MF matches none of the
        /// three cases. Max is tested before Min. The first failure writes that field's label hint
        /// and the range message into AHint and returns false. On success AHint is left unchanged.
        /// </summary>
        public bool TryCheckTJ(ref string AHint)
        {
            bool TryCheckTJ = false;
            string s;
            // Chl must be assigned first, because its host channel's RangeConfig supplies the
            // limits used below.
            TChlPage CHL = this.Chl;
            THostChlRange chlRange = CHL.HostChl.RangeConfig;

            switch (MF)
            {
                case TSEQ_CheckLB.ChkA:
                    if (!chlRange.InRangeA(SetMax, out s))
                    {
                        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMax), s);
                        return TryCheckTJ;
                    }
                    if (!chlRange.InRangeA(SetMin, out s))
                    {
                        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMin), s);
                        return TryCheckTJ;
                    }
                    break;
                case TSEQ_CheckLB.ChkV:
                    if (!chlRange.InRangeV(SetMax, out s))
                    {
                        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMax), s);
                        return TryCheckTJ;
                    }
                    if (!chlRange.InRangeV(SetMin, out s))
                    {
                        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMin), s);
                        return TryCheckTJ;
                    }
                    break;
                case TSEQ_CheckLB.ChkP:
                    if (!chlRange.InRangeP(SetMax, out s))
                    {
                        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMax), s);
                        return TryCheckTJ;
                    }
                    if (!chlRange.InRangeP(SetMin, out s))
                    {
                        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMin), s);
                        return TryCheckTJ;
                    }
                    break;
            }
            return true;
        }




    }
}
