/*
 * Edits the range, set value and two rates for the CC, CV, CR or CP load mode, reading them from
 * the device and writing them back over the channel's host port. PutMF chooses the mode and stores
 * per-mode register numbers in fields; 0 marks a register the mode lacks, and the read, save,
 * check and write paths test those fields before using a register. ReadValueRange resolves the
 * range and then reads that range's values. MgrData copies the same edits to and from the
 * channel's INI store. CheckTJ validates the edits, and PutCmd writes them inside one port lock.
 * CC set values pass through G_AppGlobal.ATomA on read and mAToA on write.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenveDor;
using CPub;
using CPubN611;
using N61100.Host;
using CPubN611.APIInstrument;

namespace N61100.UIHost
{
    /// <summary>
    /// metodo CC, liang pin dao jin xing
    /// </summary>
    internal partial class FormMFCC : FormCustomMF
    {
        /// <summary>
        /// Register numbers filled in by PutMF and left at the default 0 until then. The FRegH_*
        /// fields serve the H range and the FRegL_* fields the L range; a value of 0 makes the
        /// later methods skip that register.
        /// </summary>
        private int FRegRange;
        private int FRegHSetValue_f;
        private int FRegHRate1_f;
        private int FRegHRate2_f;
        private int FRegLSetValue_f;
        private int FRegLRate1_f;
        private int FRegLRate2_f;
        private int FRegH_CVSleep;
        private int FRegL_CVSleep;

        /// <summary>
        /// Fills the range combo in LoadRangeStrList order, since MgrData stores and restores the
        /// range as the combo's SelectedIndex. The CV sleep controls stay hidden until PutMF
        /// selects CV.
        /// </summary>
        public FormMFCC()
        {
            InitializeComponent();
            // shi jian chu li
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnApply.Click += new EventHandler(this.btnApply_Click);
            lblCVSleep.Visible = false;
            edtCVSleep.Visible = false;
            // dang wei
            cbbRange.Properties.Items.Clear();
            TStringList ALst = new TStringList();
            FormCustomMF.LoadRangeStrList(ALst);
            for (int i = 0; i < ALst.Count; i++)
            {
                cbbRange.Properties.Items.Add(ALst[i]);
            }
        }
        /// <summary>
        /// Must run before any read, save or write, because it sets the register fields the other
        /// methods use. For a mode outside the four cases, the labels are not changed and the
        /// fields keep their earlier values.
        /// </summary>
        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            // label

            switch (AMF)
            {
                case TDevModeFunc.CC:
                    lblSetVal.Text = LangMRs.FrameMFCC_CC;
                    break;
                case TDevModeFunc.CV:
                    lblSetVal.Text = LangMRs.FrameMFCC_CV;
                    break;
                case TDevModeFunc.CR:
                    lblSetVal.Text = LangMRs.FrameMFCC_CR;
                    break;
                case TDevModeFunc.CP:
                    lblSetVal.Text = LangMRs.FrameMFCC_CP;
                    break;
            }

            // The unit suffixes below are appended after PutLabelHint runs, onto whatever caption
            // each label holds at that point.
            PutLabelHint();
            switch (AMF)
            {
                case TDevModeFunc.CC:
                    lblSetVal.Text = lblSetVal.Text + G_AppGlobal.GetDWA(true);
                    break;
                case TDevModeFunc.CV:
                    lblSetVal.Text = lblSetVal.Text + G_AppGlobal.GetDWV(true);
                    break;
                case TDevModeFunc.CR:
                    lblSetVal.Text = lblSetVal.Text + G_AppGlobal.GetDWR(true);
                    break;
                case TDevModeFunc.CP:
                    lblSetVal.Text = lblSetVal.Text + G_AppGlobal.GetDWP(true);
                    break;
            }

            // The rate labels get the rate unit from GetRateA for CC, CP and CR, and from GetRateV
            // for CV, even though CV hides them further down.
            switch (AMF)
            {
                case TDevModeFunc.CC:
                case TDevModeFunc.CP:
                case TDevModeFunc.CR:
                    lblRate1Val.Text = lblRate1Val.Text + G_AppGlobal.GetRateA(true);
                    lblRate2Val.Text = lblRate2Val.Text + G_AppGlobal.GetRateA(true);
                    break;
                case TDevModeFunc.CV:
                    lblRate1Val.Text = lblRate1Val.Text + G_AppGlobal.GetRateV(true);
                    lblRate2Val.Text = lblRate2Val.Text + G_AppGlobal.GetRateV(true);
                    break;
            }

            switch (AMF)
            {
                // For example, in CC mode the range is register 10. The H range uses set value 11
                // and rates 13 and 14, and the L range uses 15, 16 and 17.
                case TDevModeFunc.CC:
                    // dang wei
                    FRegRange = 10;
                    // shezhi zhi

                    FRegHSetValue_f = 11;
                    FRegHRate1_f = 13;
                    FRegHRate2_f = 14;

                    FRegLSetValue_f = 15;
                    FRegLRate1_f = 16;
                    FRegLRate2_f = 17;
                    break;
                // CV has no rate registers (all 0), so the rate read, save and write steps are
                // skipped. Only range 20 and set values 21 (H) and 25 (L) are used.
                case TDevModeFunc.CV:
                    FRegRange = 20;
                    // shezhi zhi
                    FRegHSetValue_f = 21;
                    FRegHRate1_f = 0;
                    FRegHRate2_f = 0;

                    FRegLSetValue_f = 25;
                    FRegLRate1_f = 0;
                    FRegLRate2_f = 0;
                    break;
                case TDevModeFunc.CR:
                    FRegRange = 40;
                    // shezhi zhi
                    FRegHSetValue_f = 41;
                    FRegHRate1_f = 43;
                    FRegHRate2_f = 44;

                    FRegLSetValue_f = 45;
                    FRegLRate1_f = 46;
                    FRegLRate2_f = 47;
                    break;
                case TDevModeFunc.CP:
                    FRegRange = 30;
                    // shezhi zhi
                    FRegHSetValue_f = 31;
                    FRegHRate1_f = 33;
                    FRegHRate2_f = 34;

                    FRegLSetValue_f = 35;
                    FRegLRate1_f = 36;
                    FRegLRate2_f = 37;
                    break;
            }

            // cv yong dao hang zhen de tai bu shao le. bu  xu yao xi fen feng an
            if (AMF == TDevModeFunc.CV)
            {
                // The CV sleep registers are assigned only here. A nonzero FRegH_CVSleep is what
                // turns on sleep handling in MgrData, ReadSetValue, CheckTJ and PutCmd.
                FRegH_CVSleep = 28;
                FRegL_CVSleep = 29;
                lblRate1Val.Visible = false;
                edtRate1Val.Visible = false;
                lblRate2Val.Visible = false;
                edtRate2Val.Visible = false;
                lblCVSleep.Visible = true;
                edtCVSleep.Visible = true;
                // The sleep label and edit move onto the row freed by the hidden first-rate
                // controls.
                lblCVSleep.Top = lblRate1Val.Top;
                edtCVSleep.Top = edtRate1Val.Top;
            }
        }

        /// <summary>
        /// With ARead true it fills the edits from the channel's INI store, using "0" as the read
        /// default; otherwise it saves the edits there. Entries are keyed by register number. The
        /// set value, rates and CV sleep are keyed by the H-range registers whatever range is
        /// selected.
        /// </summary>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            if (FRegRange > 0)
            {
                if (ARead)
                {
                    cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegRange, 0);
                }
                else
                {
                    AChl.INIMgr.WriteRegValue(FRegRange, cbbRange.SelectedIndex);
                }
            }

            if (ARead)
            {
                edtSetVal.Text = AChl.INIMgr.ReadRegValue(FRegHSetValue_f, "0");
                if (FRegHRate1_f > 0)
                {
                    edtRate1Val.Text = AChl.INIMgr.ReadRegValue(FRegHRate1_f, "0");
                }
                if (FRegHRate2_f > 0)
                {
                    edtRate2Val.Text = AChl.INIMgr.ReadRegValue(FRegHRate2_f, "0");
                }
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegHSetValue_f, edtSetVal.Text);
                if (FRegHRate1_f > 0)
                {
                    AChl.INIMgr.WriteRegValue(FRegHRate1_f, edtRate1Val.Text);
                }
                if (FRegHRate2_f > 0)
                {
                    AChl.INIMgr.WriteRegValue(FRegHRate2_f, edtRate2Val.Text);
                }
            }

            if (FRegH_CVSleep > 0)
            {
                if (ARead)
                {

                    edtCVSleep.Text = AChl.INIMgr.ReadRegValue(FRegH_CVSleep, "0");

                }
                else
                {
                    AChl.INIMgr.WriteRegValue(FRegH_CVSleep, edtCVSleep.Text);
                }
            }
        }

        /// <summary>
        /// du ri qi dang wei, ran hou du liangc 
        /// </summary>

        protected override void ReadValueRange(TChlPage AChl)
        {
            // FLockCtrl makes cbbRange_EditValueChanged return at once while the combo text is set
            // below, so the values are read once, by the explicit ReadSetValue call.
            FLockCtrl = true;
            try
            {
                // A mode without a range register is treated as the H range.
                TDevCCRange L_Range = TDevCCRange.H;
                if (FRegRange > 0)
                {
                    int L_int;
                    // A failed read keeps the saved range in its box.
                    L_Range = GetRangeFormStrB(cbbRange.Text);
                    if (AChl.HostChl.ReadIntLock(FRegRange, out L_int))
                        L_Range = NAPIConst.IntToDevCCRange(L_int);
                }
                // The combo is rewritten from the resolved range, so its text agrees with the
                // range used for the value read.
                cbbRange.Text = FormCustomMF.GetTextFromRange(L_Range);
                ReadSetValue(AChl, L_Range);
            }
            finally
            {
                FLockCtrl = false;
            }
        }

        /// <summary>
        /// Reads the set value and both rates for ARange under one port lock. They are shown with a
        /// decimal count chosen by mode and range (L_Dot) and one shared slew decimal count. A
        /// range other than H or L reads nothing but leaves every Ok flag true, so the edits are
        /// set to 0.
        /// </summary>
        private void ReadSetValue(TChlPage AChl, TDevCCRange ARange)
        {
            double L_Value = 0;
            double L_RateA = 0;
            double L_RateV = 0;
            // A failed read keeps the saved value in its edit.
            bool L_ValueOk = true, L_RateAOk = true, L_RateVOk = true, L_ByPOk = true;
            // lock --------------------

            AChl.HostChl.LockPort();
            try
            {
                switch (ARange)
                {
                    case TDevCCRange.H:
                        L_ValueOk = AChl.HostChl.ReadFloat(FRegHSetValue_f, out L_Value);
                        // A rate register of 0 leaves its value at 0 with its Ok flag still true,
                        // so in CV the hidden rate edits are filled with 0.
                        if (FRegHRate1_f > 0)
                        {
                            L_RateAOk = AChl.HostChl.ReadFloat(FRegHRate1_f, out L_RateA);
                        }
                        if (FRegHRate2_f > 0)
                        {
                            L_RateVOk = AChl.HostChl.ReadFloat(FRegHRate2_f, out L_RateV);
                        }
                        break;
                    case TDevCCRange.L:
                        L_ValueOk = AChl.HostChl.ReadFloat(FRegLSetValue_f, out L_Value);
                        if (FRegLRate1_f > 0)
                        {
                            L_RateAOk = AChl.HostChl.ReadFloat(FRegLRate1_f, out L_RateA);
                        }
                        if (FRegLRate2_f > 0)
                        {
                            L_RateVOk = AChl.HostChl.ReadFloat(FRegLRate2_f, out L_RateV);
                        }
                        break;
                }
                int L_ByP;
                int L_Dot = 1;
                switch (MF)
                {
                    case TDevModeFunc.CC:
                        L_Dot = G_AppGlobal.GetSetAxsw(ARange);
                        break;
                    case TDevModeFunc.CV:
                        L_Dot = G_AppGlobal.GetSetVxsw(ARange);
                        break;
                    case TDevModeFunc.CR:
                        L_Dot = G_AppGlobal.GetSetRxsw(ARange);
                        break;
                    case TDevModeFunc.CP:
                        L_Dot = G_AppGlobal.GetSetPxsw(ARange);
                        break;
                }
                // SLEW
                int L_DotSlew = G_AppGlobal.GetSetSlewXsw(0);
                // CC set values are shown in the display unit (mA on NXI3200), see G_AppGlobal.ATomA.
                if (MF == TDevModeFunc.CC) L_Value = G_AppGlobal.ATomA(L_Value);
                // ATomA here and mAToA in PutCmd must stay inverse to each other, so that a CC
                // value that is read and then written back unchanged keeps its device value.
                if (L_ValueOk) PutEditValue(L_Value, edtSetVal, L_Dot);
                if (L_RateAOk) PutEditValue(L_RateA, edtRate1Val, L_DotSlew);
                if (L_RateVOk) PutEditValue(L_RateV, edtRate2Val, L_DotSlew);
                // The sleep value is read as an integer from the H or L sleep register that
                // matches the range. It is passed to PutEditValue with -1 instead of a mode
                // decimal count.
                if (FRegH_CVSleep > 0)
                {
                    L_ByP = 0;
                    switch (ARange)
                    {
                        case TDevCCRange.H:
                            L_ByPOk = AChl.HostChl.ReadInt(FRegH_CVSleep, out L_ByP);
                            break;
                        case TDevCCRange.L:
                            L_ByPOk = AChl.HostChl.ReadInt(FRegL_CVSleep, out L_ByP);
                            break;
                    } // end switch
                    if (L_ByPOk) PutEditValue(L_ByP, edtCVSleep, -1);
                } // end if
            }
            finally
            {
                // The port is unlocked even when a read throws.
                AChl.HostChl.UnlockPort();
            }
            // unlock --------------------
        } // end func

        /// <summary>
        /// When the user picks another range, the values are re-read from the first channel in
        /// ChlList, so the edits show that range. Nothing happens while FLockCtrl is set or when
        /// ChlList is empty.
        /// </summary>
        private void cbbRange_EditValueChanged(object sender, EventArgs e)
        {
            if (FLockCtrl)
            {
                return;
            }

            if (ChlList.Count > 0)
            {
                TDevCCRange L_Range;
                L_Range = GetRangeFormStrB(cbbRange.Text);
                ReadSetValue(ChlList[0], L_Range);
            }
        }

        /// <summary>
        /// pan duan 
        /// </summary>

        protected override bool CheckTJ()
        {
            // The checks run in order: range selection, set value, visible rates, then CV sleep.
            // The first failure shows a message and returns false. An edit that cannot be parsed
            // is read as -99 and goes to the range check as that value.
            bool rst = false;

            if (cbbRange.Visible)
            {
                if (cbbRange.SelectedIndex < 0)
                {
                    PublicSys.InfMsg(GetLabelHint(lblRange) + "," + TAppPublic.C_Error);
                    return rst;
                }
            }

            double edvalue;
            string L_ErrStr;
            // The range comes from the combo text even when the combo is hidden.
            TDevCCRange L_Range = GetRangeFormStrB(cbbRange.Text);

            edvalue = TAppDevExpress.GetEdtValue(edtSetVal, -99);
            if (!InRangeSetValue(L_Range,edvalue, out L_ErrStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal), L_ErrStr));
                return rst;
            }

            // Edit visibility, not the register number, decides whether a rate is checked, so the
            // rates PutMF hides for CV are skipped.
            if (edtRate1Val.Visible)
            {
                edvalue = TAppDevExpress.GetEdtValue(edtRate1Val, -99);
                if (!InRangeSlew(L_Range,edvalue, out L_ErrStr))
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), L_ErrStr));
                    return rst;
                }
            }

            if (edtRate2Val.Visible)
            {
                edvalue = TAppDevExpress.GetEdtValue(edtRate2Val, -99);
                if (!InRangeSlew(L_Range,edvalue, out L_ErrStr))
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), L_ErrStr));
                    return rst;
                }
            }
            // cv ms
            if (FRegH_CVSleep > 0)
            {
                if (edtCVSleep.Visible)
                {
                    int L_Num;
                    L_Num = TAppDevExpress.GetEdtValueInt(edtCVSleep, -99);
                    if (!TPubCustomHostChlRange.InRangeCVSleep(L_Num, out L_ErrStr))
                    {
                        PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblCVSleep), L_ErrStr));
                        return rst;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// An qu jian dui
        /// </summary>

        private bool InRangeSetValue(TDevCCRange ADevRange, double AValue, out string AErr)
        {
            // Calls the RangeConfig limit check for the current mode with the given range. Any
            // other mode passes with an empty error.
            AErr = string.Empty;
            bool rst = true;
            if (MF == TDevModeFunc.CC)
            {
                // an qu jian
                rst = RangeConfig.InRangeA(ADevRange, AValue, out AErr);
            }
            else if (MF == TDevModeFunc.CV)
            {
                rst = RangeConfig.InRangeV(ADevRange, AValue, out AErr);
            }
            else if (MF == TDevModeFunc.CR)
            {
                rst = RangeConfig.InRangeR(ADevRange, AValue, out AErr);
            }
            else if (MF == TDevModeFunc.CP)
            {
                rst = RangeConfig.InRangeP(ADevRange, AValue, out AErr);
            }
            return rst;
        }

        /// <summary>
        /// CC, CR and CP all use InRangeASLEW. CV and any other mode pass unchecked, and CV's rate
        /// edits are hidden anyway.
        /// </summary>
        private bool InRangeSlew(TDevCCRange ADevRange, double AValue, out string AErr)
        {
            AErr = string.Empty;
            bool rst = true;
            if (MF == TDevModeFunc.CC)
            {
                // an qu jian
                rst = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
            }
            else if (MF == TDevModeFunc.CR)
            {
                rst = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
            }
            else if (MF == TDevModeFunc.CP)
            {
                rst = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
            }
            return rst;
        }

        /// <summary>
        /// write cmd 
        /// </summary>

        protected override bool PutCmd(TChlPage AChl, ref String AErrStr)
        {
            // Writes the range, set value, visible rates and CV sleep, in that order, under one
            // port lock. It stops at the first failure and sets AErrStr to the field's label hint,
            // a line break and the error. Any range other than L selects the H registers.
            bool rst = false;
            int L_SetRange;
            int L_Rate1;
            int L_Rate2;
            TDevCCRange L_Range;

            L_Range = GetRangeFormStrB(cbbRange.Text);

            if (L_Range == TDevCCRange.L)
            {
                L_SetRange = FRegLSetValue_f;
                L_Rate1 = FRegLRate1_f;
                L_Rate2 = FRegLRate2_f;
            }
            else
            {
                L_SetRange = FRegHSetValue_f;
                L_Rate1 = FRegHRate1_f;
                L_Rate2 = FRegHRate2_f;
            }

            AChl.HostChl.LockPort();
            try
            {
                // The range is written only when its combo is visible and enabled, and before the
                // values that belong to that range.
                if (cbbRange.Visible && cbbRange.Enabled)
                {
                    rst = WriteDevRange(AChl, FRegRange, L_Range);
                    if (!rst)
                    {
                        AErrStr = GetLabelHint(lblRange) + PubTypes.NewLines + TAppPublic.C_Error;
                        return rst;
                    }
                }
                string L_Err;
                double L_Set = TAppDevExpress.GetEdtValue(edtSetVal, -99);
                // The CC entry goes back through mAToA before the write.
                if (MF == TDevModeFunc.CC) L_Set = G_AppGlobal.mAToA(L_Set);
                rst = AChl.HostChl.WriteFloat(L_SetRange, L_Set, out L_Err);
                if (!rst)
                {
                    AErrStr = GetLabelHint(lblSetVal) + PubTypes.NewLines + L_Err; ;
                    return rst;
                }
                // Rate writes depend on edit visibility, so in CV the 0 rate registers are never
                // written.
                if (edtRate1Val.Visible)
                {
                    rst = AChl.HostChl.WriteFloat(L_Rate1, TAppDevExpress.GetEdtValue(edtRate1Val, -99), out L_Err);
                    if (!rst)
                    {
                        AErrStr = GetLabelHint(lblRate1Val) + PubTypes.NewLines + L_Err; ;
                        return rst;
                    }
                }
                if (edtRate2Val.Visible)
                {
                    rst = AChl.HostChl.WriteFloat(L_Rate2, TAppDevExpress.GetEdtValue(edtRate2Val, -99), out L_Err);
                    if (!rst)
                    {
                        AErrStr = GetLabelHint(lblRate2Val) + PubTypes.NewLines + L_Err; ;
                        return rst;
                    }
                }

                // The sleep register is chosen by range, in the same way as the set-value register
                // above.
                if (FRegH_CVSleep > 0)
                {
                    int L_RegCV;
                    if (L_Range == TDevCCRange.L)
                    {
                        L_RegCV = FRegL_CVSleep;
                    }
                    else
                    {
                        L_RegCV = FRegH_CVSleep;
                    }
                    rst = AChl.HostChl.WriteInt(L_RegCV, TAppDevExpress.GetEdtValueInt(edtCVSleep, -99), out L_Err);
                    if (!rst)
                    {
                        AErrStr = GetLabelHint(lblCVSleep) + PubTypes.NewLines + L_Err;
                        return rst;
                    }
                }
                rst = true;
            }
            finally
            {
                // The early returns inside the try still pass through here, so the port is
                // unlocked on every path.
                AChl.HostChl.UnlockPort();
            }
            // unlock -----------------
            return rst;
        }

    }
}
