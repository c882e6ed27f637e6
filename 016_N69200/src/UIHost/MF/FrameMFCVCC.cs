/*
 * Edits one constant-current group setting for the CVCC, CRCC or CPCC mode and moves it between
 * the form and device registers. PutModeFunc must run first. It sets the label captions and units
 * for the active mode and fills the register-address fields, which stay 0 until then, so
 * ReadValueRange does nothing before it. ReadValueRange reads the device's range register once and
 * loads that range's set value and rates, the CC setting and, in CVCC, the sleep value into the
 * editors. The button runs CheckTJ, then PutCmd writes the same fields back to the registers of
 * the range picked in the combo box, stopping at the first failed write.
 */
using CPub;
using N69200.APIInstrument;
using N69200.Host;
using FenveDor;
using System;
using System.Windows.Forms;
using static N69200.G_AppGlobal;

namespace N69200.UIHost.MF
{
    internal partial class FrameMFCVCC : FrameCustomMF
    {
        /// <summary>
        /// Register addresses chosen by PutModeFunc for the active mode. H, M and L each have their
        /// own set-value register and two rate registers, while the range and the CC setting have
        /// one register each. All stay 0 until PutModeFunc handles a CVCC, CRCC or CPCC mode.
        /// </summary>
        int FRegRange;
        int FRegHSetValue;
        int FRegHRate1;
        int FRegHRate2;
        int FRegLSetValue;
        int FRegLRate1;
        int FRegLRate2;
        int FRegMSetValue;
        int FRegMRate1;
        int FRegMRate2;
        int FRegCCSet;

        public FrameMFCVCC() : base()
        {
            InitializeComponent();
            // The sleep editor starts hidden. Only PutModeFunc for CVCC shows it, in place of the
            // rate editors.
            lblCVSleep.Visible = false;
            edtCVSleep.Visible = false;

            // The items come from the shared range list, and the designer disables the combo's
            // text editor. So cbbRange.Text can only be one of these strings, which
            // GetRangeFormStrB later maps back to a range.
            cbbRange.Properties.Items.Clear();
            TStringList LI1 = new TStringList();
            FrameCustomMF.LoadRangeStrList(LI1);
            for (int I = 0; I < LI1.Count; I++)
            {
                cbbRange.Properties.Items.Add(LI1[I]);
            }
        }

        public override void PutModeFunc(TDevModeFunc AValue)
        {
            base.PutModeFunc(AValue);

            // The set-value caption for the mode is taken from the language resources before
            // PutLabelHint runs. The unit token is substituted into it by the next switch.
            switch (MF)
            {
                case TDevModeFunc.CVCC:
                    {
                        lblSetVal.Text = LangMRs.FrameMFCC_CV;
                        break;
                    }
                case TDevModeFunc.CRCC:
                    {
                        lblSetVal.Text = LangMRs.FrameMFCC_CR;
                        break;
                    }
                case TDevModeFunc.CPCC:
                    {
                        lblSetVal.Text = LangMRs.FrameMFCC_CP;
                        break;
                    }
            }

            PutLabelHint();
            switch (MF)
            {
                case TDevModeFunc.CVCC:
                    {
                        lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([V])");
                        break;
                    }
                case TDevModeFunc.CRCC:
                    {
                        lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([R])");
                        break;
                    }
                case TDevModeFunc.CPCC:
                    {
                        lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([W])");
                        break;
                    }
            }

            // Rate captions take the ([V]/[TMS]) token in CVCC and ([A]/[TMS]) in CRCC and CPCC.
            // The CC setting caption below always takes ([A]).
            switch (this.MF)
            {
                case TDevModeFunc.CVCC:
                    {
                        lblRate1Val.Text = PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "([V]/[TMS])");
                        lblRate2Val.Text = PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "([V]/[TMS])");
                        break;
                    }
                case TDevModeFunc.CRCC:
                case TDevModeFunc.CPCC:
                 {
                        lblRate1Val.Text = PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "([A]/[TMS])");
                        lblRate2Val.Text = PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "([A]/[TMS])");
                        break;
                    }
            }

            lblCCSet.Text = PubTypes.PutReplaceDWCaption(lblCCSet.Text, "([A])");

            // Each mode owns a contiguous block of eleven addresses: the H, L and M set values
            // first, then the range, then the H, L and M rate pairs, and the CC setting last. For
            // example, CRCC spans 0x0111 to 0x011b. Any other mode leaves the fields as they were.
            switch (MF)
            {
                case TDevModeFunc.CVCC:
                    {
                        FRegRange = 0x0109;
                        FRegHSetValue = 0x0106;
                        FRegHRate1 = 0x010a;
                        FRegHRate2 = 0x010b;
                        FRegLSetValue = 0x0107;
                        FRegLRate1 = 0x010c;
                        FRegLRate2 = 0x010d;
                        FRegMSetValue = 0x0108;
                        FRegMRate1 = 0x010e;
                        FRegMRate2 = 0x010f;
                        FRegCCSet = 0x0110;
                        break;
                    }
                case TDevModeFunc.CRCC:
                    {
                        FRegRange = 0x0114;
                        FRegHSetValue = 0x0111;
                        FRegHRate1 = 0x0115;
                        FRegHRate2 = 0x0116;
                        FRegLSetValue = 0x0112;
                        FRegLRate1 = 0x0117;
                        FRegLRate2 = 0x0118;
                        FRegMSetValue = 0x0113;
                        FRegMRate1 = 0x0119;
                        FRegMRate2 = 0x011a;
                        FRegCCSet = 0x011b;
                        break;
                    }
                case TDevModeFunc.CPCC:
                    {
                        FRegRange = 0x011f;
                        FRegHSetValue = 0x011c;
                        FRegHRate1 = 0x0120;
                        FRegHRate2 = 0x121;
                        FRegLSetValue = 0x011d;
                        FRegLRate1 = 0x0122;
                        FRegLRate2 = 0x0123;
                        FRegMSetValue = 0x011e;
                        FRegMRate1 = 0x0124;
                        FRegMRate2 = 0x0125;
                        FRegCCSet = 0x0126;
                        break;
                    }
            }

            // CVCC has no rate inputs, so both rate rows are hidden and the sleep row moves up to
            // the first rate row's position. PutCmd and TryCheckTJ then skip the hidden rate
            // editors.
            if (MF == TDevModeFunc.CVCC)
            {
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

        private void btnVI_Put_Click(object sender, EventArgs e)
        {
            // No register is written unless the check passes.
            if (!CheckTJ()) return;
            PutCmd();
        }

        public override void MgrData(bool ARead)
        {
        }

        /// <summary>
        /// Loads device values into the editors only while FInitValueRange is clear. It also needs
        /// device reading enabled and a mode that has set FRegRange above 0.
        /// </summary>
        public override void ReadValueRange()
        {
            if (FInitValueRange)
                return;

            if (!EnabledInitDevValue)
                return;

            if (FRegRange <= 0)
                return;

            double LHSetValue = 0;
            double LHRate1 = 0;
            double LHRate2 = 0;

            // ---------------------------------
            FChl.HostChl.ReadInt(FRegRange, out int iValue);

            // The range register's integer is mapped to H, M or L, and that range picks which
            // register triple fills the set value and rate editors. For any other result the three
            // values stay 0.
            TDevCCRange LCCRange = NAPIConst.IntToDevCCRange(iValue);

            switch (LCCRange)
            {
                case TDevCCRange.H:
                    {

                        ReadFloat(FRegHSetValue, out LHSetValue);
                        ReadFloat(FRegHRate1, out LHRate1);
                        ReadFloat(FRegHRate2, out LHRate2);
                        break;
                    }
                case TDevCCRange.M:
                    {
                        ReadFloat(FRegMSetValue, out LHSetValue);
                        ReadFloat(FRegMRate1, out LHRate1);
                        ReadFloat(FRegMRate2, out LHRate2);
                        break;
                    }
                case TDevCCRange.L:
                    {

                        ReadFloat(FRegLSetValue, out LHSetValue);
                        ReadFloat(FRegLRate1, out LHRate1);
                        ReadFloat(FRegLRate2, out LHRate2);
                        break;
                    }
            }

            // The values are shown with two decimals. LHSetValue is reused for the CC setting
            // because the set value has already been put into its editor.
            cbbRange.Text = GetTextFromRange(LCCRange);
            PutEditValue(LHSetValue, edtSetVal, 2);
            PutEditValue(LHRate1, edtRate1Val, 2);
            PutEditValue(LHRate2, edtRate2Val, 2);
            ReadFloat(FRegCCSet, out LHSetValue);
            PutEditValue(LHSetValue, edtCCSet, 2);

            // The sleep register also depends on the range: H reads 0x178, L reads 0x179 and M
            // reads 0x17A, the same mapping PutCmd writes to. An unmatched range shows 0.
            if (MF == TDevModeFunc.CVCC)
            {
                int LRegSleep = 0;

                switch (LCCRange)
                {
                    case TDevCCRange.H:
                        {

                            ReadInt(0x178, out LRegSleep);
                            break;
                        }
                    case TDevCCRange.M:
                        {
                            ReadInt(0x17A, out LRegSleep);
                            break;
                        }
                    case TDevCCRange.L:
                        {
                            ReadInt(0x179, out LRegSleep);
                            break;
                        }
                }
                PutEditValue(LRegSleep, edtCVSleep, -1);
            }

            // Set last, so a call that returned early above leaves the flag clear and a later call
            // tries again.
            FInitValueRange = true;
        }

        public override void DoCapData(TRXTimeSlice AObj)
        {
            // The range cannot be changed while the sampled state reports on. PutCmd skips the
            // range write whenever the combo is disabled.
            cbbRange.Enabled = !AObj.IsON;
        }

        /// <summary>
        /// Maps the combo's range to the matching set-value and rate registers. It then writes the
        /// range, set value, rates, CC setting and CVCC sleep, in that order. An unrecognized range
        /// returns false before anything is written. A failed write shows a message and returns
        /// false, and any earlier writes have already been sent.
        /// </summary>
        public override bool PutCmd()
        {
            bool Result = false;
            string LRet;
            int RegHValue;
            int RegHRate1;
            int RegHRate2;

            // ----------------------------
            TDevCCRange LCCRange = GetRangeFormStrB(cbbRange.Text);
            switch (LCCRange)
            {
                case TDevCCRange.H:
                    {
                        RegHValue = FRegHSetValue;
                        RegHRate1 = FRegHRate1;
                        RegHRate2 = FRegHRate2;
                        break;
                    }
                case TDevCCRange.M:
                    {
                        RegHValue = FRegMSetValue;
                        RegHRate1 = FRegMRate1;
                        RegHRate2 = FRegMRate2;
                        break;
                    }
                case TDevCCRange.L:
                    {
                        RegHValue = FRegLSetValue;
                        RegHRate1 = FRegLRate1;
                        RegHRate2 = FRegLRate2;
                        break;
                    }
                default:
                    return Result;
            }

            // Skipped while the combo is disabled: the values still go to the registers of the
            // range shown, but the range register itself is left unchanged.
            if (cbbRange.Enabled && (!WriteDevRange(FRegRange, LCCRange)))
            {
                _ChkRet(GetLabelHint(lblRange) + PubTypes.NewLines);
                return Result;
            }

            if (!WriteFloat(RegHValue, GetEdtValue(edtSetVal), out LRet))
            {
                _ChkRet(GetLabelHint(lblSetVal) + PubTypes.NewLines + LRet);
                return Result;
            }
            // Visibility gates the rate writes. In CVCC, where PutModeFunc hides the rate editors,
            // only the set value, CC setting and sleep are written.
            if (edtRate1Val.Visible && !WriteFloat(RegHRate1, GetEdtValue(edtRate1Val), out LRet))
            {
                _ChkRet(GetLabelHint(lblRate1Val) + PubTypes.NewLines + LRet);
                return Result;
            }
            if (edtRate2Val.Visible && !WriteFloat(RegHRate2, GetEdtValue(edtRate2Val), out LRet))
            {
                _ChkRet(GetLabelHint(lblRate2Val) + PubTypes.NewLines + LRet);
                return Result;
            }
            // ------------------------------
            if (edtCCSet.Visible && !WriteFloat(FRegCCSet, GetEdtValue(edtCCSet), out LRet))
            {
                _ChkRet(GetLabelHint(lblCCSet) + PubTypes.NewLines + LRet);
                return Result;
            }

            // Uses the same range-to-register mapping as ReadValueRange. The 0x178 initial value
            // never survives unchanged, because an unmatched range has already returned above.
            if (MF == TDevModeFunc.CVCC && edtCVSleep.Visible)
            {
                int regSleep = 0x178;
                switch (LCCRange)
                {
                    case TDevCCRange.H:
                        {
                            regSleep = 0x178;
                            break;
                        }
                    case TDevCCRange.M:
                        {
                            regSleep = 0x17A;
                            break;
                        }
                    case TDevCCRange.L:
                        {
                            regSleep = 0x179;
                            break;
                        }
                }

                int iValue = GetEdtValueInt(edtCVSleep);

                if (!WriteInt(regSleep, iValue))
                {
                    _ChkRet(GetLabelHint(lblCVSleep) + PubTypes.NewLines + TAppPublic.C_Error);
                    return Result;
                }
            }
            // ------------------------------
            MgrData(false);
            Result = true;
            return Result;
        }

        /// <summary>
        /// Shows the failure text to the user; the caller returns false right after.
        /// </summary>
        private void _ChkRet(string A1)
        {
            PublicSys.InfMsg(A1);
        }

        /// <summary>
        /// Checks, in order, the range selection, the set value, the CC setting, the rates and the
        /// sleep value. It stops at the first failure and puts that field's label and range message
        /// in AHint, which is left untouched when every check passes. The set value and rates are
        /// checked against limits for the mode and selected range, and the CC setting against a
        /// limit that does not depend on the mode.
        /// </summary>
        public override bool TryCheckTJ(ref string AHint)
        {
            bool Result = false;
            double LDouble;

            // A negative index means no range is chosen, so the range-dependent checks below
            // cannot run.
            if (cbbRange.SelectedIndex < 0)
            {
                AHint = GetLabelHint(lblRange) + "," + TAppPublic.C_Error;
                return Result;
            }

            TDevCCRange LCCRange = GetRangeFormStrB(cbbRange.Text);

            LDouble = GetEdtValue(edtSetVal);
            if (!RangeConfig.InRangeCCValue(MF, LCCRange, LDouble, out string LS))
            {
                AHint = FmtLblHintB(GetLabelHint(lblSetVal), LS);
                return Result;
            }

            LDouble = GetEdtValue(edtCCSet);
            if (!RangeConfig.InRangeA(LDouble, out LS))
            {
                AHint = FmtLblHintB(GetLabelHint(lblCCSet), LS);
                return Result;
            }

            if (edtRate1Val.Visible)
            {
                LDouble = GetEdtValue(edtRate1Val);
                if (!RangeConfig.InRangeCVCC_SLEW(MF, LCCRange, LDouble, out LS))
                {
                    AHint = FmtLblHintB(GetLabelHint(lblRate1Val), LS);
                    return Result;
                }
            }
            if (edtRate2Val.Visible)
            {
                LDouble = GetEdtValue(edtRate2Val);
                if (!RangeConfig.InRangeCVCC_SLEW(MF, LCCRange, LDouble, out LS))
                {
                    AHint = FmtLblHintB(GetLabelHint(lblRate2Val), LS);
                    return Result;
                }
            }

            if (MF == TDevModeFunc.CVCC && edtCVSleep.Visible)
            {
                int iValue = GetEdtValueInt(edtCVSleep);
                if (!RangeConfig.InRangeCVSleep(iValue, out LS))
                {
                    AHint = FmtLblHintB(GetLabelHint(lblCVSleep), LS);
                    return Result;
                }
            }

            return true;
        }

        /// <summary>
        /// Only the apply button is shown or hidden.
        /// </summary>
        public override void PutVisiblePutBtn(bool AValue)
        {
            btnVI_Put.Visible = AValue;
        }
    }
}
