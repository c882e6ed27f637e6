/*
 * A panel for entering a lower and upper check limit: assigning MF picks the unit (A, V or W) and
 * tags both labels with it, and TryCheckTJ later reads both edit boxes and validates them against
 * the channel's range. Chl must be set before TryCheckTJ runs, because the range comes from
 * Chl.HostChl.RangeConfig.
 */
using System.Windows.Forms;
using CPub;
using N6900.Host;
using FenveDor;
namespace N6900.UIHost.SEQ
{
    partial class FramePnlSEQChkItem : UserControl
    {
        TPubLabelHint FLabelHint;
        /// <summary>
        /// 比较值类型
        /// </summary>
        TSEQ_CheckLB FMF;
        public FramePnlSEQChkItem()
        {
            InitializeComponent();
            FLabelHint = new TPubLabelHint();
            // Hints are registered only after InitializeComponent, once the labels exist.
            FLabelHint.PutLabelHint(this);
        }
        // 获取Hint
        protected string GetLabelHint(Control ACtrl) { return FLabelHint.GetLabelHint(ACtrl); }

        public TChlPage Chl { get; set; }
        /// <summary>
        /// 比较值类型
        /// </summary>
        public TSEQ_CheckLB MF
        {
            get { return FMF; }
            set
            {
                FMF = value;
                string S = "";
                // Any other value leaves S empty, so the label text stays unchanged.
                switch (FMF)
                {
                    case TSEQ_CheckLB.ChkA:
                        S = "([A])".PutReplaceDWCaption("");
                        break;
                    case TSEQ_CheckLB.ChkV: S = "([V])".PutReplaceDWCaption(""); break;
                    case TSEQ_CheckLB.ChkW: S = "([W])".PutReplaceDWCaption(""); break;
                }
                // The unit suffix is added to the label's current text.
                lblCheckMax.Text = lblCheckMax.Text + S;
                lblCheckMin.Text = lblCheckMin.Text + S;
            }
        }
        /// <summary>
        /// 判断上下限
        /// </summary>
        public double SetMax { get { return PublicSys.StrToFloatDef(edtCheckMax.Text, -99d); } set { edtCheckMax.Text = value.ToString(); } }
        /// <summary>
        /// Text that does not parse reads as -99, so two empty boxes give -99 and -99.
        /// </summary>
        public double SetMin { get { return PublicSys.StrToFloatDef(edtCheckMin.Text, -99d); } set { edtCheckMin.Text = value.ToString(); } }
        #region 判断上下限数据有效性
        public bool TryCheckTJ(ref string AHint)
        {
            bool Result = false;
            string SVaild;

            double AMax = SetMax;
            double AMin = SetMin;
            // Equal limits fail too: min 5 with max 5 is rejected, as are two unparseable boxes.
            if (AMin >= AMax) { AHint = LangMRs.FrameSEQChkCheckTJ; return Result; }

            THostChlRange VR = Chl.HostChl.RangeConfig;
            switch (FMF)
            {
                case TSEQ_CheckLB.ChkA:
                    // The maximum is checked before the minimum, so only the first out-of-range
                    // box is reported, with its label's hint in the message.
                    if (VR.InRangeA(AMax, out SVaild) == false) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMax), SVaild); return Result; }
                    if (VR.InRangeA(AMin, out SVaild) == false) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMin), SVaild); return Result; }
                    break;
                case TSEQ_CheckLB.ChkV:
                    if (VR.InRangeV(AMax, out SVaild) == false) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMax), SVaild); return Result; }
                    if (VR.InRangeV(AMin, out SVaild) == false) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMin), SVaild); return Result; }
                    break;
                case TSEQ_CheckLB.ChkW:
                    if (VR.InRangeP(AMax, out SVaild) == false) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMax), SVaild); return Result; }
                    if (VR.InRangeP(AMin, out SVaild) == false) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCheckMin), SVaild); return Result; }
                    break;
            }

            // Reached when the limits are ordered and in range, or when FMF matches none of the
            // three units.
            Result = true;
            return Result;
        }
        #endregion
    }
}
