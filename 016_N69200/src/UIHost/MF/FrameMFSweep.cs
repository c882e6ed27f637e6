/*
 * Lets the user edit nine sweep settings that the device holds as float values under the IDs 337
 * to 345, check them, send them back, and see one captured result in Hz. ReadValueRange fills the
 * editors from those IDs once. TryCheckTJ checks each editor against its range, and PutCmd writes
 * the editors back under the same IDs in the same order. Captured time slices arrive through
 * DoCapData, which passes only those matching this frame's device function on to GetResult. The
 * result label's starting color, kept at construction, is used for every result shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using FenveDor;

namespace N69200.UIHost.MF
{
    internal partial class FrameMFSweep : FrameCustomMF
    {
        private bool FbMeasure;
        /// <summary>
        /// Holds the result label's foreground color from the designer, so each result shown uses
        /// that same color.
        /// </summary>
        private Color dPassColor;

        public FrameMFSweep()
        {
            InitializeComponent();

            // Runs while the captions still hold their designer text, before the unit suffixes
            // below are added to them.
            PutLabelHint();

            // Current, time and rate captions get their units through PutReplaceDWCaption, while
            // the Hz and % captions get a plain suffix.
            lblCDD.Text = PubTypes.PutReplaceDWCaption(lblCDD.Text, "([A])");
            lblMainA.Text = PubTypes.PutReplaceDWCaption(lblMainA.Text, "([A])");
            lblBeginFREQ.Text = lblBeginFREQ.Text + "(Hz)";
            lblEndFREQ.Text = lblEndFREQ.Text + "(Hz)";
            lblStepFREQ.Text = lblStepFREQ.Text + "(Hz)";
            lblStepTime.Text = PubTypes.PutReplaceDWCaption(lblStepTime.Text, "([TS])");
            lblRate1.Text = PubTypes.PutReplaceDWCaption(lblRate1.Text, "([A]/[TMS])");
            lblRate2.Text = PubTypes.PutReplaceDWCaption(lblRate2.Text, "([A]/[TMS])");
            lblDuty.Text = lblDuty.Text + "(%)";

            dPassColor = this.lblZHRet.ForeColor;
            // Starts with an empty result, so no value shows until a matching slice arrives.
            ClearResult();
        }

        public override void MgrData(bool ARead)
        {
            // nothing
        }

        #region 共用程式
        public override void ReadValueRange()
        {
            // The flag makes the load run only once. When device reading is disabled, the method
            // returns before the flag is set, so a later call can still load the values.
            if (FInitValueRange) return;
            if (!EnabledInitDevValue) return;

            Double vzr;

            // Each ID is read into its editor with two decimals, except the duty at 343, which
            // uses one.
            ReadFloat(337, out vzr);
            PutEditValue(vzr, edtCDD, 2);

            ReadFloat(338, out vzr);
            PutEditValue(vzr, edtMainA, 2);

            ReadFloat(339, out vzr); PutEditValue(vzr, edtBeginFREQ, 2);

            ReadFloat(340, out vzr); PutEditValue(vzr, edtEndFREQ, 2);

            ReadFloat(341, out vzr); PutEditValue(vzr, edtStepFREQ, 2);

            ReadFloat(342, out vzr); PutEditValue(vzr, edtStepTime, 2);

            ReadFloat(343, out vzr); PutEditValue(vzr, edtDuty, 1);

            ReadFloat(344, out vzr); PutEditValue(vzr, edtRate1, 2);
            ReadFloat(345, out vzr); PutEditValue(vzr, edtRate2, 2);

            FInitValueRange = true;
        }

        public override void DoCapData(N69200.Host.TRXTimeSlice AObj)
        {
            // The base handling runs for every slice, even for slices this frame then ignores.
            base.DoCapData(AObj);

            if (!SameDevFunc(AObj)) return;

            GetResult(AObj);
        }

        public override bool PutCmd()
        {
            Boolean Result = false;

            String vOt;

            // Writing stops at the first failure: the label hint and the returned text are shown
            // in a message, false is returned, and the settings after it are not sent, while the
            // earlier ones stay written.
            if (!WriteFloat(337, GetEdtValue(edtCDD), out vOt))
            { _ChkRet(GetLabelHint(lblCDD) + PubTypes.NewLines + vOt); return Result; }

            if (!WriteFloat(338, GetEdtValue(edtMainA), out vOt))
            { _ChkRet(GetLabelHint(lblMainA) + PubTypes.NewLines + vOt); return Result; }

            if (!WriteFloat(339, GetEdtValue(edtBeginFREQ), out vOt)) { _ChkRet(GetLabelHint(lblBeginFREQ) + PubTypes.NewLines + vOt); return Result; }

            if (!WriteFloat(340, GetEdtValue(edtEndFREQ), out vOt)) { _ChkRet(GetLabelHint(lblEndFREQ) + PubTypes.NewLines + vOt); return Result; }

            if (!WriteFloat(341, GetEdtValue(edtStepFREQ), out vOt)) { _ChkRet(GetLabelHint(lblStepFREQ) + PubTypes.NewLines + vOt); return Result; }

            if (!WriteFloat(342, GetEdtValue(edtStepTime), out vOt)) { _ChkRet(GetLabelHint(lblStepTime) + PubTypes.NewLines + vOt); return Result; }

            if (!WriteFloat(343, GetEdtValue(edtDuty), out vOt)) { _ChkRet(GetLabelHint(lblDuty) + PubTypes.NewLines + vOt); return Result; }

            if (!WriteFloat(344, GetEdtValue(edtRate1), out vOt)) { _ChkRet(GetLabelHint(lblRate1) + PubTypes.NewLines + vOt); return Result; }
            if (!WriteFloat(345, GetEdtValue(edtRate2), out vOt)) { _ChkRet(GetLabelHint(lblRate2) + PubTypes.NewLines + vOt); return Result; }

            // MgrData is empty in this class, so this call does nothing here.
            MgrData(false);

            Result = true;
            return Result;
        }

        void _ChkRet(String A1)
        {
            PublicSys.InfMsg(A1);
        }

        public override bool TryCheckTJ(ref string AHint)
        {
            Boolean Result = false;

            Double vzr = GetEdtValue(edtCDD);
            String vOt;
            // The first value out of range puts its label hint and the range text into AHint and
            // returns false, and the editors after it are not checked.
            if (!RangeConfig.InRangeA(vzr, out vOt)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCDD), vOt); return Result; }

            vzr = GetEdtValue(edtMainA);
            if (!RangeConfig.InRangeA(vzr, out vOt)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblMainA), vOt); return Result; }

            vzr = GetEdtValue(edtBeginFREQ);
            // Begin, end and step frequency share one range, and both rates below share another.
            if (!RangeConfig.InRangeSweepFREQ(vzr, out vOt)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblBeginFREQ), vOt); return Result; }

            vzr = GetEdtValue(edtEndFREQ);
            if (!RangeConfig.InRangeSweepFREQ(vzr, out vOt)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblEndFREQ), vOt); return Result; }

            vzr = GetEdtValue(edtStepFREQ);
            if (!RangeConfig.InRangeSweepFREQ(vzr, out vOt)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblStepFREQ), vOt); return Result; }

            vzr = GetEdtValue(edtStepTime);
            if (!RangeConfig.InRangeSweepTime(vzr, out vOt)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblStepTime), vOt); return Result; }

            vzr = GetEdtValue(edtDuty);
            if (!RangeConfig.InRangeSweepDuty(vzr, out vOt)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblDuty), vOt); return Result; }

            vzr = GetEdtValue(edtRate1);
            if (!RangeConfig.InRangeASLEW(vzr, out vOt)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1), vOt); return Result; }

            vzr = GetEdtValue(edtRate2);
            if (!RangeConfig.InRangeASLEW(vzr, out vOt)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2), vOt); return Result; }

            Result = true;
            return Result;
        }

        public override void PutVisibleZHRet(Boolean AValue)
        {
            grpZHRet.Visible = AValue;
        }

        void ClearResult()
        {
            lblZHRet.Text = "";
        }

        void GetResult(N69200.Host.TRXTimeSlice ASlice)
        {
            var vData = ASlice.ZHRetOCP;
            // A slice without this result leaves the label showing whatever it showed before.
            if (Object.ReferenceEquals(vData, null)) return;
            // Value1 is formatted through ShowNoneData together with Xsw1, and an Hz suffix is
            // added.
            String vOt = PubTypes.ShowNoneData(vData.Value1, vData.Xsw1) + "Hz";
            _SetLbl(vOt, dPassColor);
        }

        void _SetLbl(String ACaption, Color AFontColor)
        {
            lblZHRet.ForeColor = AFontColor;
            lblZHRet.Text = ACaption;
        }

        #endregion
    }
};
