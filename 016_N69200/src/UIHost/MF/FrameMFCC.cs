/*
 * Edits a set value, two rate values and, in CV mode, a sleep value for one of the H, M or L
 * ranges, and moves them to and from device registers. PutModeFunc sets the captions for the mode
 * and picks the register numbers that ReadValueRange and PutCmd use, so it has to run before
 * either of them. ReadValueRange reads the stored range first, then that range's registers, into
 * the editors, and does so only once. The Put button runs CheckTJ and then PutCmd, which writes
 * the range, set value, rates and sleep in that order. DoCapData locks the range combo while
 * AObj.IsON, and PutCmd then skips writing the range.
 */
using System;
using System.Windows.Forms;
using N69200.APIInstrument;
using N69200.Host;
using FenveDor;
using CPub;

namespace N69200.UIHost.MF {
    internal partial class FrameMFCC : FrameCustomMF {
        #region Reg
        /// <summary>
        /// Register numbers for the range selector and for the set value and two rates of each
        /// range. All are 0 until PutModeFunc assigns them for CC, CV, CR or CP, and ReadValueRange
        /// does nothing while FRegRange is 0.
        /// </summary>
        private int FRegRange;
        private int FRegHSetValue;
        private int FRegHRate1;
        private int FRegHRate2;
        private int FRegLSetValue;
        private int FRegLRate1;
        private int FRegLRate2;
        private int FRegMSetValue;
        private int FRegMRate1;
        private int FRegMRate2;
        #endregion

        public FrameMFCC() {
            InitializeComponent();

            // The sleep row starts hidden; PutModeFunc shows it only for CV.
            lblCVSleep.Visible = false;
            edtCVSleep.Visible = false;

            // The combo holds only the LoadRangeStrList strings, because PutCmd and TryCheckTJ
            // turn the chosen text back into a range with GetRangeFormStrB.
            cbbRange.Properties.Items.Clear();
            TStringList sl = new TStringList();
            FrameCustomMF.LoadRangeStrList(sl);
            for (int n = 0; n < sl.Count; ++n) {
                cbbRange.Properties.Items.Add(sl[n]);
            }
        }

        /// <summary>
        /// The switches below read MF after base.PutModeFunc has run. A mode other than CC, CV, CR
        /// or CP matches no case, so the captions and registers keep their previous values.
        /// </summary>
        public override void PutModeFunc(TDevModeFunc AValue) {
            base.PutModeFunc(AValue);

            switch (MF) {
                case TDevModeFunc.CC: lblSetVal.Text = LangMRs.FrameMFCC_CC; break;
                case TDevModeFunc.CV: lblSetVal.Text = LangMRs.FrameMFCC_CV; break;
                case TDevModeFunc.CR: lblSetVal.Text = LangMRs.FrameMFCC_CR; break;
                case TDevModeFunc.CP: lblSetVal.Text = LangMRs.FrameMFCC_CP; break;
            }
            // The unit replacements below work on the caption set by the first switch and on the
            // rate labels' current text.
            PutLabelHint();
            //[A][V][R][W]
            switch (MF) {
                case TDevModeFunc.CC: lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([A])"); break;
                case TDevModeFunc.CV: lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([V])"); break;
                case TDevModeFunc.CR: lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([R])"); break;
                case TDevModeFunc.CP: lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([W])"); break;
            }
            // CV rate captions use the [V] unit, while CC, CR and CP all use [A].
            switch (MF) {
                case TDevModeFunc.CC:
                case TDevModeFunc.CR:
                case TDevModeFunc.CP:
                    lblRate1Val.Text = PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "([A]/[TMS])");
                    lblRate2Val.Text = PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "([A]/[TMS])");
                    break;
                case TDevModeFunc.CV:
                    lblRate1Val.Text = PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "([V]/[TMS])");
                    lblRate2Val.Text = PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "([V]/[TMS])");
                    break;
            }

            // Each mode has its own set of ten registers. For example, CV reads its range at 27,
            // its H set value at 25, M at 212 and L at 26.
            switch (MF) {
                case TDevModeFunc.CC:
                    FRegRange = 22;
                    FRegHSetValue = 20;
                    FRegHRate1 = 23;
                    FRegHRate2 = 24;
                    FRegMSetValue = 209;
                    FRegMRate1 = 210;
                    FRegMRate2 = 211;
                    FRegLSetValue = 21;
                    FRegLRate1 = 160;
                    FRegLRate2 = 161;
                    break;
                case TDevModeFunc.CV:
                    FRegRange = 27;
                    FRegHSetValue = 25;
                    FRegHRate1 = 30;
                    FRegHRate2 = 31;
                    FRegMSetValue = 212;
                    FRegMRate1 = 213;
                    FRegMRate2 = 214;
                    FRegLSetValue = 26;
                    FRegLRate1 = 162;
                    FRegLRate2 = 163;
                    break;
                case TDevModeFunc.CR:
                    FRegRange = 34;
                    FRegHSetValue = 32;
                    FRegHRate1 = 35;
                    FRegHRate2 = 36;
                    FRegMSetValue = 235;
                    FRegMRate1 = 236;
                    FRegMRate2 = 237;
                    FRegLSetValue = 33;
                    FRegLRate1 = 164;
                    FRegLRate2 = 165;
                    break;
                case TDevModeFunc.CP:
                    FRegRange = 215;
                    FRegHSetValue = 37;
                    FRegHRate1 = 38;
                    FRegHRate2 = 39;
                    FRegMSetValue = 232;
                    FRegMRate1 = 233;
                    FRegMRate2 = 234;
                    FRegLSetValue = 216;
                    FRegLRate1 = 217;
                    FRegLRate2 = 218;
                    break;
            }

            // In CV the two rate rows are hidden, so PutCmd and TryCheckTJ skip them. The sleep
            // row takes the place of the first rate row by copying its Top.
            if (MF == TDevModeFunc.CV) {
                lblRate1Val.Visible = false;
                edtRate1Val.Visible = false;
                lblRate2Val.Visible = false;
                edtRate2Val.Visible = false;

                lblCVSleep.Visible = true;
                edtCVSleep.Visible = true;
                lblCVSleep.Top = lblRate1Val.Top;
                edtCVSleep.Top = edtRate1Val.Top;
            }
        }

        private void btnVI_Put_Click(object sender, EventArgs e) {
            // The device is written only when CheckTJ returns true.
            if (!CheckTJ()) return;
            PutCmd();
        }

        /// <summary>
        /// The body is empty, so the MgrData(false) call at the end of PutCmd has no effect here.
        /// </summary>
        public override void MgrData(bool ARead) {
        }

        /// <summary>
        /// Each guard makes the method return without reading anything. FInitValueRange is set only
        /// after a full read, so later calls return at once.
        /// </summary>
        public override void ReadValueRange() {
            if (FInitValueRange) return;
            if (!EnabledInitDevValue) return;
            if (FRegRange <= 0) return;
            double setVal = 0, rate1Val = 0, rate2Val = 0;
            int v;
            // The range is read first because it decides which group of three registers to read.
            // In CC mode, a value mapping to M reads 209, 210 and 211. A range that matches no
            // case leaves all three values at 0, and those zeros are still shown.
            FChl.HostChl.ReadInt(FRegRange, out v);
            TDevCCRange range = NAPIConst.IntToDevCCRange(v);
            switch (range) {
                case TDevCCRange.H:
                    ReadFloat(FRegHSetValue, out setVal);
                    ReadFloat(FRegHRate1, out rate1Val);
                    ReadFloat(FRegHRate2, out rate2Val);
                    break;
                case TDevCCRange.M:
                    ReadFloat(FRegMSetValue, out setVal);
                    ReadFloat(FRegMRate1, out rate1Val);
                    ReadFloat(FRegMRate2, out rate2Val);
                    break;
                case TDevCCRange.L:
                    ReadFloat(FRegLSetValue, out setVal);
                    ReadFloat(FRegLRate1, out rate1Val);
                    ReadFloat(FRegLRate2, out rate2Val);
                    break;
            }
            cbbRange.Text = GetTextFromRange(range);
            PutEditValue(setVal, edtSetVal, 2);
            PutEditValue(rate1Val, edtRate1Val, 2);
            PutEditValue(rate2Val, edtRate2Val, 2);
            // The CV sleep register depends on the range: H uses 370, M uses 372 and L uses 371.
            // This is the same mapping PutCmd writes to.
            if (MF == TDevModeFunc.CV) {
                v = 0;
                switch (range) {
                    case TDevCCRange.H:
                        ReadInt(370, out v);
                        break;
                    case TDevCCRange.M:
                        ReadInt(372, out v);
                        break;
                    case TDevCCRange.L:
                        ReadInt(371, out v);
                        break;
                }
                PutEditValue(v, edtCVSleep, -1);
            }
            FInitValueRange = true;
        }

        public override void DoCapData(TRXTimeSlice AObj) {
            // While AObj.IsON the range cannot be changed, and PutCmd checks Enabled to skip the
            // range write.
            cbbRange.Enabled = !AObj.IsON;
        }

        /// <summary>
        /// Writes stop at the first failure, which is reported through _ChkRet and returns false.
        /// Writes already made are not undone.
        /// </summary>
        public override bool PutCmd() {
            bool result = false;
            string hint;
            int regSet, regRate1, regRate2;
            double v;
            int vi;
            // Text that maps to no range reaches the default case and returns false before
            // anything is written.
            TDevCCRange range = GetRangeFormStrB(cbbRange.Text);
            switch (range) {
                case TDevCCRange.H:
                    regSet = FRegHSetValue;
                    regRate1 = FRegHRate1;
                    regRate2 = FRegHRate2;
                    break;
                case TDevCCRange.M:
                    regSet = FRegMSetValue;
                    regRate1 = FRegMRate1;
                    regRate2 = FRegMRate2;
                    break;
                case TDevCCRange.L:
                    regSet = FRegLSetValue;
                    regRate1 = FRegLRate1;
                    regRate2 = FRegLRate2;
                    break;
                default:
                    return result;
            }

            // With the combo disabled, the range register is left alone, but the set value still
            // goes to the registers of the range shown in the combo.
            if (cbbRange.Enabled) {
                if (!WriteDevRange(FRegRange, range)) {
                    _ChkRet(GetLabelHint(lblRange));
                    return result;
                }
            }

            if (!WriteFloat(regSet, GetEdtValue(edtSetVal), out hint)) {
                _ChkRet(GetLabelHint(lblSetVal) + PubTypes.NewLines + hint);
                return result;
            }

            // A rate is written only when its row is visible and its value is above 0. Entering 0
            // or a negative number skips the write without a message.
            if (edtRate1Val.Visible) {
                v = GetEdtValue(edtRate1Val);
                if (v > 0) {
                    if (!WriteFloat(regRate1, v, out hint)) {
                        _ChkRet(GetLabelHint(lblRate1Val) + PubTypes.NewLines + hint);
                        return result;
                    }
                }
            }
            if (edtRate2Val.Visible) {
                v = GetEdtValue(edtRate2Val);
                if (v > 0) {
                    if (!WriteFloat(regRate2, v, out hint)) {
                        _ChkRet(GetLabelHint(lblRate2Val) + PubTypes.NewLines + hint);
                        return result;
                    }
                }
            }
            // regSleep starts at 370, and the switch changes it only for M and L.
            if (MF == TDevModeFunc.CV && edtCVSleep.Visible) {
                int regSleep = 370;
                switch (range) {
                    case TDevCCRange.H: regSleep = 370; break;
                    case TDevCCRange.M: regSleep = 372; break;
                    case TDevCCRange.L: regSleep = 371; break;
                }
                vi = GetEdtValueInt(edtCVSleep);
                if (!WriteInt(regSleep, vi)) {
                    _ChkRet(GetLabelHint(lblCVSleep) + PubTypes.NewLines + TAppPublic.C_Error);
                    return result;
                }
            }

            // MNObj is updated only after every write has succeeded. CC and CV set both UValue and
            // IValue, one of them from the set value and the other from a fixed number. CR and CP
            // set a single field.
            switch (MF) {
                case TDevModeFunc.CC: FChl.HostChl.MNObj.UValue = 60; FChl.HostChl.MNObj.IValue = GetEdtValue(edtSetVal); break;
                case TDevModeFunc.CV: FChl.HostChl.MNObj.UValue = GetEdtValue(edtSetVal); FChl.HostChl.MNObj.IValue = 10; break;
                case TDevModeFunc.CR: FChl.HostChl.MNObj.RValue = GetEdtValue(edtSetVal); break;
                case TDevModeFunc.CP: FChl.HostChl.MNObj.PValue = GetEdtValue(edtSetVal); break;
            }
            MgrData(false);
            result = true;
            return result;
        }

        /// <summary>
        /// Shows A1 through PublicSys.InfMsg. PutCmd uses it for every failed write.
        /// </summary>
        private void _ChkRet(string A1) {
            PublicSys.InfMsg(A1);
        }

        /// <summary>
        /// Checks the fields in the same order PutCmd writes them and stops at the first failure,
        /// putting the message in AHint. Visible rates are checked whatever their sign, while
        /// PutCmd later writes only rates above 0.
        /// </summary>
        public override bool TryCheckTJ(ref string AHint) {
            bool result = false;
            // A SelectedIndex below 0 means no range item is chosen, so nothing else is checked.
            if (cbbRange.SelectedIndex < 0) {
                AHint = GetLabelHint(lblRange) + "," + TAppPublic.C_Error;
                return result;
            }

            double v;
            string strErrMsg;
            TDevCCRange range = GetRangeFormStrB(cbbRange.Text);

            v = GetEdtValue(edtSetVal);
            if (!RangeConfig.InRangeCCValue(MF, range, v, out strErrMsg)) {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal), strErrMsg);
                return result;
            }

            if (edtRate1Val.Visible) {
                v = GetEdtValue(edtRate1Val);
                if (!RangeConfig.InRangeCCSLEW(MF, range, v, out strErrMsg)) {
                    AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), strErrMsg);
                    return result;
                }
            }
            if (edtRate2Val.Visible) {
                v = GetEdtValue(edtRate2Val);
                if (!RangeConfig.InRangeCCSLEW(MF, range, v, out strErrMsg)) {
                    AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), strErrMsg);
                    return result;
                }
            }
            // The sleep value is checked as an integer, matching the WriteInt call in PutCmd.
            if (MF == TDevModeFunc.CV && edtCVSleep.Visible) {
                int iv = GetEdtValueInt(edtCVSleep);
                if (!RangeConfig.InRangeCVSleep(iv, out strErrMsg)) {
                    AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCVSleep), strErrMsg);
                    return result;
                }
            }

            result = true;
            return result;
        }

        /// <summary>
        /// Shows or hides the Put button, which is the only trigger for PutCmd in this class.
        /// </summary>
        public override void PutVisiblePutBtn(bool AValue) {
            btnVI_Put.Visible = AValue;
        }
    }
}
