/*
 * Edits one channel's settings for three combined modes (CVCC, CRCC and CPCC): a range, a set
 * value, a current set value, two rates and, in CVCC only, a sleep value. PutMF chooses the mode,
 * fills the register-number fields that every later step uses, and sets labels and visibility.
 * MgrData moves the edit texts to and from the channel's INI store. ReadValueRange and
 * ReadSetValue read the live values from the device into the edits. CheckTJ validates the edits,
 * and PutCmd writes them to the device under a port lock, stopping at the first failed write. A
 * register field left at zero means its value is absent, so the range and sleep steps are skipped
 * until PutMF sets those registers.
 */
using CPub;
using CPubN611;
using SymeRel;
using N61100.Host;
using FenveDor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;
using APIInstrument = CPubN611.APIInstrument;

namespace N61100.UIHost
{
    internal class FormMFCVCC : FormCustomMF
    {
        /// <summary>
        /// Register that holds the range; while it is zero, MgrData and ReadValueRange skip the
        /// range, and ReadValueRange falls back to the H range.
        /// </summary>
        private int FRegRange;

        /// <summary>
        /// H-range set-value register; MgrData also uses it as the INI key for the set value,
        /// whichever range is chosen.
        /// </summary>
        private int FRegHSetValue_f;

        /// <summary>
        /// H-range rate registers; PutMF zeroes them for CVCC on N62100, and ReadSetValue then
        /// skips the rate reads.
        /// </summary>
        private int FRegHRate1_f;

        private int FRegHRate2_f;

        /// <summary>
        /// L-range counterparts of the H registers above; only ReadSetValue and PutCmd use them,
        /// when the range is L.
        /// </summary>
        private int FRegLSetValue_f;

        private int FRegLRate1_f;

        private int FRegLRate2_f;

        /// <summary>
        /// One current-set register shared by both ranges; PutCmd writes it whatever range is
        /// chosen.
        /// </summary>
        private int FRegSetA;

        /// <summary>
        /// Sleep registers, set only for CVCC; every method tests FRegH_CVSleep &gt; 0 to decide
        /// whether the sleep value exists.
        /// </summary>
        private int FRegH_CVSleep;

        private int FRegL_CVSleep;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.LabelControl lblRate1Val;
        private DevExpress.XtraEditors.LabelControl lblSetVal;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.TextEdit edtSetVal;
        private DevExpress.XtraEditors.TextEdit edtRate1Val;
        private DevExpress.XtraEditors.TextEdit edtRate2Val;
        private DevExpress.XtraEditors.LabelControl lblRate2Val;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
        private DevExpress.XtraEditors.LabelControl lblRange;
        private DevExpress.XtraEditors.TextEdit edtCCSet;
        private DevExpress.XtraEditors.LabelControl lblCCSet;
        private DevExpress.XtraEditors.TextEdit edtCVSleep;
        private DevExpress.XtraEditors.LabelControl lblCVSleep;

        public FormMFCVCC()
        {
            InitializeComponent();

            // The three buttons get their click handlers here, while the range box's change
            // handler is attached in InitializeComponent.
            btnCancel.Click += btnCancel_Click;
            btnOK.Click += btnOK_Click;
            btnApply.Click += btnApply_Click;

            // The sleep row starts hidden; PutMF shows it only for CVCC.
            lblCVSleep.Visible = false;
            edtCVSleep.Visible = false;

            // The order of the list items fixes the index that MgrData stores as the range.
            cbbRange.Properties.Items.Clear();
            TStringList range_list = new TStringList();
            LoadRangeStrList(range_list);
            for (int i = 0; i < range_list.Count; i++)
            {
                cbbRange.Properties.Items.Add(range_list[i]);
            }
        }

        public override void PutMF(APIInstrument.TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            // The caption of the set-value label depends on the mode; any other mode leaves the
            // designer text in place.
            switch (AMF)
            {
                case APIInstrument.TDevModeFunc.CVCC:
                    lblSetVal.Text = LangMRs.FrameMFCC_CV;
                    break;

                case APIInstrument.TDevModeFunc.CRCC:
                    lblSetVal.Text = LangMRs.FrameMFCC_CR;
                    break;

                case APIInstrument.TDevModeFunc.CPCC:
                    lblSetVal.Text = LangMRs.FrameMFCC_CP;
                    break;
            }

            this.PutLabelHint();

            // The unit suffix for the mode's quantity is appended after PutLabelHint has run, so
            // the caption ends up as mode text plus unit.
            switch (AMF)
            {
                case APIInstrument.TDevModeFunc.CVCC:
                    lblSetVal.Text = lblSetVal.Text + G_AppGlobal.GetDWV(true);
                    break;

                case APIInstrument.TDevModeFunc.CRCC:
                    lblSetVal.Text = lblSetVal.Text + G_AppGlobal.GetDWR(true);
                    break;

                case APIInstrument.TDevModeFunc.CPCC:
                    lblSetVal.Text = lblSetVal.Text + G_AppGlobal.GetDWP(true);
                    break;
            }

            // The current and rate labels take the current and rate units in every mode.
            lblCCSet.Text = lblCCSet.Text + G_AppGlobal.GetDWA(true);

            lblRate1Val.Text = lblRate1Val.Text + G_AppGlobal.GetRateA(true);
            lblRate2Val.Text = lblRate2Val.Text + G_AppGlobal.GetRateA(true);

            // Each mode uses a block of registers with the same layout, offset by 10 per mode; for
            // CVCC: set H 340, set L 341, range 342, H rates 343/344, L rates 345/346, current set
            // 347. CRCC uses 350 to 357 and CPCC uses 360 to 367.
            switch (AMF)
            {
                case APIInstrument.TDevModeFunc.CVCC:
                    FRegRange = 342;
                    FRegHSetValue_f = 340;
                    FRegHRate1_f =    343;
                    FRegHRate2_f =    344;
                    FRegLSetValue_f = 341;
                    FRegLRate1_f =    345;
                    FRegLRate2_f =    346;
                    FRegSetA =  347;
                    break;

                case APIInstrument.TDevModeFunc.CRCC:
                    FRegRange =  352;
                    FRegHSetValue_f = 350;
                    FRegHRate1_f =    353;
                    FRegHRate2_f =    354;
                    FRegLSetValue_f = 351;
                    FRegLRate1_f =    355;
                    FRegLRate2_f =    356;
                    FRegSetA =  357;
                    break;

                case APIInstrument.TDevModeFunc.CPCC:
                    FRegRange =  362;
                    FRegHSetValue_f = 360;
                    FRegHRate1_f =    363;
                    FRegHRate2_f =    364;
                    FRegLSetValue_f = 361;
                    FRegLRate1_f =    365;
                    FRegLRate2_f =    366;
                    FRegSetA =  367;
                    break;
            }
            // Only CVCC has sleep registers (348 for H, 349 for L), so the sleep steps in the
            // other methods run only in this mode.
            if (AMF == APIInstrument.TDevModeFunc.CVCC)
            {
                FRegH_CVSleep = 348;
                FRegL_CVSleep = 349;

                // On N62100 the rate rows are hidden and their registers zeroed. ReadSetValue then
                // skips the rate reads, and CheckTJ and PutCmd skip the rates because the edits
                // are invisible. The sleep row moves up into the first rate row's place.
                if (G_AppGlobal.IsN62100)
                {
                    lblRate1Val.Visible = false;
                    edtRate1Val.Visible = false;
                    lblRate2Val.Visible = false;
                    edtRate2Val.Visible = false;

                    FRegHRate1_f = 0;
                    FRegHRate2_f = 0;
                    FRegLRate1_f = 0;
                    FRegLRate2_f = 0;

                    lblCVSleep.Top = lblRate1Val.Top;
                    edtCVSleep.Top = edtRate1Val.Top;
                }

                lblCVSleep.Visible = true;
                edtCVSleep.Visible = true;

            }


        }

        /// <summary>
        /// ARead true loads the edits from the channel's INI store; false saves the edits into it.
        /// Missing entries read as index 0 or text "0".
        /// </summary>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            if (FRegRange > 0)
            {
                if (ARead)
                {
                    // The range is stored as the list index rather than as text, so it depends on
                    // the item order set in the constructor.
                    cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegRange, 0);
                }
                else
                {
                    AChl.INIMgr.WriteRegValue(FRegRange, cbbRange.SelectedIndex);
                }
            }

            // Values are keyed by the H-range register numbers, so only one set of values per mode
            // is stored, not one per range.
            if (ARead)
            {
                edtSetVal.Text = AChl.INIMgr.ReadRegValue(FRegHSetValue_f, "0");
                edtCCSet.Text = AChl.INIMgr.ReadRegValue(FRegSetA, "0");

                edtRate1Val.Text = AChl.INIMgr.ReadRegValue(FRegHRate1_f, "0");
                edtRate2Val.Text = AChl.INIMgr.ReadRegValue(FRegHRate2_f, "0");

            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegHSetValue_f, edtSetVal.Text);
                AChl.INIMgr.WriteRegValue(FRegSetA, edtCCSet.Text);

                AChl.INIMgr.WriteRegValue(FRegHRate1_f, edtRate1Val.Text);
                AChl.INIMgr.WriteRegValue(FRegHRate2_f, edtRate2Val.Text);
            }

            // The sleep value is stored only in CVCC, under the H sleep register.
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

        protected override void ReadValueRange(TChlPage AChl)
        {
            // FLockCtrl makes cbbRange_Properties_EditValueChanged return early, so setting
            // cbbRange.Text below does not trigger a second read; the finally block clears it even
            // if a read throws.
            FLockCtrl = true;
            try
            {
                // H is used when the mode has no range register.
                APIInstrument.TDevCCRange dev_range = APIInstrument.TDevCCRange.H;
                if (FRegRange > 0)
                {
                    int val;
                    // The range is read from the device, and the matching set values are then read
                    // for that range. A failed read keeps the saved range in its box.
                    dev_range = GetRangeFormStrB(cbbRange.Text);
                    if (AChl.HostChl.ReadIntLock(FRegRange, out val))
                        dev_range = APIInstrument.NAPIConst.IntToDevCCRange(val);
                }
                // The box shows the range the values are read for: the device's range, else the
                // saved text's range, else H.
                cbbRange.Text = GetTextFromRange(dev_range);

                this.ReadSetValue(AChl, dev_range);
            }
            finally
            {
                FLockCtrl = false;
            }
        }

        /// <summary>
        /// Reads the set value, the rates and, in CVCC, the sleep value for the given range from
        /// the device and shows each in its edit with the right decimal count.
        /// </summary>
        private void ReadSetValue(TChlPage AChl, APIInstrument.TDevCCRange ARange)
        {
            double set_val = 0;
            double set_rate1 = 0, set_rate2 = 0;
            // A failed read keeps the saved value in its edit.
            bool set_valOk = true, set_rate1Ok = true, set_rate2Ok = true;

            // The port stays locked across all reads in this method, and the finally block unlocks
            // it even if a read throws.
            AChl.HostChl.LockPort();
            try
            {
                switch (ARange)
                {
                    case APIInstrument.TDevCCRange.H:
                        set_valOk = AChl.HostChl.ReadFloat(FRegHSetValue_f, out set_val);
                        // With the rate registers zeroed, the rate reads are skipped; their OK
                        // flags stay true, so the hidden rate edits are filled with 0.
                        if (FRegHRate1_f > 0)
                        {
                            set_rate1Ok = AChl.HostChl.ReadFloat(FRegHRate1_f, out set_rate1);
                            set_rate2Ok = AChl.HostChl.ReadFloat(FRegHRate2_f, out set_rate2);
                        }
                        break;

                    case APIInstrument.TDevCCRange.L:
                        set_valOk = AChl.HostChl.ReadFloat(FRegLSetValue_f, out set_val);
                        if (FRegLRate1_f > 0)
                        {
                            set_rate1Ok = AChl.HostChl.ReadFloat(FRegLRate1_f, out set_rate1);
                            set_rate2Ok = AChl.HostChl.ReadFloat(FRegLRate2_f, out set_rate2);
                        }
                        break;
                }


                // The set value takes the decimal count of its own quantity in the chosen range.
                int v_xsw = 1;
                switch (MF)
                {
                    case APIInstrument.TDevModeFunc.CVCC:
                        v_xsw = G_AppGlobal.GetSetVxsw(ARange);
                        break;
                    case APIInstrument.TDevModeFunc.CRCC:
                        v_xsw = G_AppGlobal.GetSetRxsw(ARange);
                        break;
                    case APIInstrument.TDevModeFunc.CPCC:
                        v_xsw = G_AppGlobal.GetSetPxsw(ARange);
                        break;
                }

                // Both rates use the same slew decimal count, taken with argument 0 whatever range
                // is chosen.
                int slew_xsw = G_AppGlobal.GetSetSlewXsw(0);

                if (set_valOk) PutEditValue(set_val, edtSetVal, v_xsw);
                if (set_rate1Ok) PutEditValue(set_rate1, edtRate1Val, slew_xsw);
                if (set_rate2Ok) PutEditValue(set_rate2, edtRate2Val, slew_xsw);

                // The sleep value is an integer read from the H or L sleep register to match the
                // range; a failed read leaves the edit unchanged.
                if (FRegH_CVSleep > 0)
                {
                    int set_cvSleep = 0;
                    bool set_cvSleepOk = true;
                    switch (ARange)
                    {
                        case APIInstrument.TDevCCRange.H:
                            set_cvSleepOk = AChl.HostChl.ReadInt(FRegH_CVSleep, out set_cvSleep);
                            break;

                        case APIInstrument.TDevCCRange.L:
                            set_cvSleepOk = AChl.HostChl.ReadInt(FRegL_CVSleep, out set_cvSleep);
                            break;
                    }

                    if (set_cvSleepOk) PutEditValue(set_cvSleep, edtCVSleep, -1);
                }


            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// When the user picks another range, the values for that range are read from the first
        /// selected channel; with no channels nothing happens.
        /// </summary>
        private void cbbRange_Properties_EditValueChanged(object sender, EventArgs e)
        {
            // This is true while ReadValueRange sets the box text itself.
            if (FLockCtrl)
            {
                return;
            }

            if (this.ChlList.Count > 0)
            {
                APIInstrument.TDevCCRange dev_range = GetRangeFormStrB(cbbRange.Text);

                this.ReadSetValue(this.ChlList[0], dev_range);
            }
        }

        /// <summary>
        /// Checks the edits in screen order, shows a message for the first value out of bounds and
        /// returns false; returns true only when all checks pass.
        /// </summary>
        protected override bool CheckTJ()
        {
            bool Result = false;

            string str_err;

            // A range must be selected only while the box is visible.
            if (cbbRange.Visible)
            {
                if (cbbRange.SelectedIndex < 0)
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(this.GetLabelHint(lblRange), ""));
                    return Result;
                }
            }

            double v;
            // The set value is checked against the limits of the chosen range, but the current set
            // value always against the H-range current limits.
            APIInstrument.TDevCCRange dev_range = GetRangeFormStrB(cbbRange.Text);

            v = CPub.TAppDevExpress.GetEdtValue(edtSetVal, -99);
            if (!InRangeSetValue(dev_range, v, out str_err))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(this.GetLabelHint(lblSetVal), str_err));
                return Result;
            }
            v = CPub.TAppDevExpress.GetEdtValue(edtCCSet, -99);
            if (!RangeConfig.InRangeA(APIInstrument.TDevCCRange.H, v, out str_err))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(this.GetLabelHint(lblCCSet), str_err));
                return Result;
            }

            // Hidden rate edits, as on N62100 in CVCC, are not checked.
            if (edtRate1Val.Visible)
            {
                v = CPub.TAppDevExpress.GetEdtValue(edtRate1Val, -99);
                if (!InRangeSlew(v, out str_err))
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(this.GetLabelHint(lblRate1Val), str_err));
                    return false;
                }
            }

            if (edtRate2Val.Visible)
            {
                v = CPub.TAppDevExpress.GetEdtValue(edtRate2Val, -99);
                if (!InRangeSlew(v, out str_err))
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(this.GetLabelHint(lblRate2Val), str_err));
                    return false;
                }
            }

            // The sleep value is checked as an integer, only in CVCC and only while its edit is
            // shown.
            if (FRegH_CVSleep > 0)
            {
                if (edtCVSleep.Visible)
                {
                    if (!TPubCustomHostChlRange.InRangeCVSleep(
                        CPub.TAppDevExpress.GetEdtValueInt(edtCVSleep, -99),
                        out str_err))
                    {
                        PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(this.GetLabelHint(lblCVSleep), str_err));
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Picks the voltage, resistance or power limits by mode; any other mode passes with an
        /// empty message.
        /// </summary>
        private bool InRangeSetValue(APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            AErr = "";
            bool Result = true;

            if (MF == APIInstrument.TDevModeFunc.CVCC)
            {
                Result = RangeConfig.InRangeV(ADevRange, AValue, out AErr);
            }
            else
            if (MF == APIInstrument.TDevModeFunc.CRCC)
            {
                Result = RangeConfig.InRangeR(ADevRange, AValue, out AErr);
            }
            else
            if (MF == APIInstrument.TDevModeFunc.CPCC)
            {
                Result = RangeConfig.InRangeP(ADevRange, AValue, out AErr);
            }
            return Result;
        }

        /// <summary>
        /// Every one of the three modes checks the rates against the H-range current slew limits;
        /// any other mode passes with an empty message.
        /// </summary>
        private bool InRangeSlew(double AValue, out string AErr)
        {
            AErr = "";
            bool Result = true;
            if (MF == APIInstrument.TDevModeFunc.CVCC)
            {
                Result = RangeConfig.InRangeASLEW(APIInstrument.TDevCCRange.H, AValue, out AErr);
            }
            else
            if (MF == APIInstrument.TDevModeFunc.CRCC)
            {
                Result = RangeConfig.InRangeASLEW(APIInstrument.TDevCCRange.H, AValue, out AErr);
            }
            else
            if (MF == APIInstrument.TDevModeFunc.CPCC)
            {
                Result = RangeConfig.InRangeASLEW(APIInstrument.TDevCCRange.H, AValue, out AErr);
            }

            return Result;
        }

        /// <summary>
        /// Writes the edits to the device for one channel and returns false with AErrStr set to the
        /// failing label's hint, a line break and the error text. Writes that already succeeded are
        /// not undone.
        /// </summary>
        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            bool Result = false;
            AErrStr = "";

            int reg_set, reg_rate1, reg_rate2;

            // The range chooses which registers receive the values; anything but L uses the H
            // registers. Example: CRCC in range L writes 352 (range), 351 (set), 357 (current),
            // 355 and 356 (rates).
            APIInstrument.TDevCCRange dev_range = GetRangeFormStrB(cbbRange.Text);

            if (dev_range == APIInstrument.TDevCCRange.L)
            {
                reg_set = FRegLSetValue_f;
                reg_rate1 = FRegLRate1_f;
                reg_rate2 = FRegLRate2_f;
            }
            else
            {
                reg_set = FRegHSetValue_f;
                reg_rate1 = FRegHRate1_f;
                reg_rate2 = FRegHRate2_f;

            }

            // The port stays locked over the whole write sequence; the finally block unlocks it on
            // every early return.
            AChl.HostChl.LockPort();
            try
            {
                // The range is written first so that the device is in the chosen range before its
                // values are written; this step is skipped while the box is hidden or disabled.
                if (((Control)cbbRange).Visible && ((Control)cbbRange).Enabled)
                {
                    Result = WriteDevRange(AChl, FRegRange, dev_range);
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(lblRange) + PubTypes.NewLines
                            + TAppPublic.C_Error;
                        return Result;
                    }
                }

                string err;

                Result = AChl.HostChl.WriteFloat(reg_set,
                    TAppDevExpress.GetEdtValue(edtSetVal, -99), out err);
                if (!Result)
                {
                    AErrStr = GetLabelHint(lblSetVal)
                        + PubTypes.NewLines + err;
                    return Result;
                }

                // The current set value goes to the single shared register whatever the range.
                if (((Control)edtCCSet).Visible)
                {
                    Result = AChl.HostChl.WriteFloat(FRegSetA,
                        TAppDevExpress.GetEdtValue(edtCCSet, -99), out err);
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(lblCCSet)
                            + PubTypes.NewLines + err;
                        return Result;
                    }
                }

                // Rates are written only when their edits are shown, so the zeroed rate registers
                // on N62100 are never written.
                if (edtRate1Val.Visible)
                {
                    Result = AChl.HostChl.WriteFloat(reg_rate1,
                        TAppDevExpress.GetEdtValue(edtRate1Val, -99), out err);
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(lblRate1Val)
                            + PubTypes.NewLines + err;
                        return Result;
                    }
                }

                if (edtRate2Val.Visible)
                {
                    Result = AChl.HostChl.WriteFloat(reg_rate2,
                        TAppDevExpress.GetEdtValue(edtRate2Val, -99), out err);
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(lblRate2Val)
                            + PubTypes.NewLines + err;
                        return Result;
                    }
                }

                // In CVCC the sleep value is written to the sleep register of the chosen range
                // whether or not its edit is visible; PutMF always shows it in that mode.
                if (FRegH_CVSleep > 0)
                {
                    int reg;
                    if (dev_range == APIInstrument.TDevCCRange.L)
                    {
                        reg = FRegL_CVSleep;
                    }
                    else
                    {
                        reg = FRegH_CVSleep;
                    }
                    Result = AChl.HostChl.WriteInt(reg,
                        TAppDevExpress.GetEdtValueInt(edtCVSleep, -99), out err);
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(lblCVSleep)
                            + PubTypes.NewLines + err;
                        return Result;
                    }
                }


                // This is reached only when every write above succeeded.
                Result = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return Result;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFCVCC));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtCCSet = new DevExpress.XtraEditors.TextEdit();
            this.lblCCSet = new DevExpress.XtraEditors.LabelControl();
            this.edtCVSleep = new DevExpress.XtraEditors.TextEdit();
            this.lblCVSleep = new DevExpress.XtraEditors.LabelControl();
            this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRange = new DevExpress.XtraEditors.LabelControl();
            this.edtRate2Val = new DevExpress.XtraEditors.TextEdit();
            this.lblRate2Val = new DevExpress.XtraEditors.LabelControl();
            this.edtSetVal = new DevExpress.XtraEditors.TextEdit();
            this.lblSetVal = new DevExpress.XtraEditors.LabelControl();
            this.edtRate1Val = new DevExpress.XtraEditors.TextEdit();
            this.lblRate1Val = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCCSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCVSleep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.edtCCSet);
            this.pnlWork.Controls.Add(this.lblCCSet);
            this.pnlWork.Controls.Add(this.edtCVSleep);
            this.pnlWork.Controls.Add(this.lblCVSleep);
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.edtRate2Val);
            this.pnlWork.Controls.Add(this.lblRate2Val);
            this.pnlWork.Controls.Add(this.edtSetVal);
            this.pnlWork.Controls.Add(this.lblSetVal);
            this.pnlWork.Controls.Add(this.edtRate1Val);
            this.pnlWork.Controls.Add(this.lblRate1Val);
            this.pnlWork.Name = "pnlWork";
            // 
            // edtCCSet
            // 
            resources.ApplyResources(this.edtCCSet, "edtCCSet");
            this.edtCCSet.Name = "edtCCSet";
            // 
            // lblCCSet
            // 
            resources.ApplyResources(this.lblCCSet, "lblCCSet");
            this.lblCCSet.Name = "lblCCSet";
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
            // cbbRange
            // 
            resources.ApplyResources(this.cbbRange, "cbbRange");
            this.cbbRange.Name = "cbbRange";
            this.cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbRange.Properties.Buttons"))))});
            this.cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbRange.Properties.EditValueChanged += new System.EventHandler(this.cbbRange_Properties_EditValueChanged);
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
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
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            // 
            // FormMFCVCC
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFCVCC";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCCSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCVSleep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
