/*
 * Edits one channel's CV/CR mode settings: a set value, a CR set value, two rates, an H/L range
 * and, in CVCR mode, a CV sleep value. PutMF must run first, because it assigns the register
 * numbers that every other method uses and decides which edits are shown. ReadValueRange loads
 * live values from the device, and MgrData moves the same fields to and from the channel's INI
 * store keyed by register number. CheckTJ validates the edits and PutCmd writes them to the
 * device. Each device pass holds the channel's port lock from its first to its last access and
 * releases it in finally, and the range decides whether H or L registers are used.
 */
using System;
using System.Windows.Forms;
using FenveDor;
using CPub;
using CPubN611;
using N61100.Host;
using APIInstrument = CPubN611.APIInstrument;

namespace N61100.UIHost
{
    internal partial class FormMFCVCR : FormCustomMF
    {
        /// <summary>
        /// Wires the three buttons and fills the range box from LoadRangeStrList in list order, so
        /// a SelectedIndex saved by MgrData maps back to the same list position. The CV sleep pair
        /// starts hidden and only PutMF can show it.
        /// </summary>
        public FormMFCVCR()
        {
            InitializeComponent();
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnApply.Click += new EventHandler(this.btnApply_Click);

            this.lblCVSleep.Visible = false;
            this.edtCVSleep.Visible = false;
            this.cbbRange.Properties.Items.Clear();
            TStringList lRangeStrList = new TStringList();
            LoadRangeStrList(lRangeStrList);
            for (int i = 0; i < lRangeStrList.Count; i++)
            {
                this.cbbRange.Properties.Items.Add(lRangeStrList[i]);
            }
        }
        /// <summary>
        /// Register numbers used both for device access and as INI keys. All stay 0 until PutMF
        /// sets them, and a 0 in the range, rate or CV sleep registers is what the other methods
        /// test to skip that register.
        /// </summary>
        private int FRegRange;
        private int FRegHSetValue_f;
        /**
        FRegHSetValue_f should equal FRegLSetValue_f, for N6762x now use Range L / H change set value, must switch FRegHSetValue_f FRegLSetValue_f;
        */
        private int FRegHRate1_f;
        private int FRegHRate2_f;
        private int FRegLSetValue_f;
        private int FRegLRate1_f;
        private int FRegLRate2_f;
        private int FRegCRSet;//DWR
        /// <summary>
        /// Set only in CVCR mode. FRegH_CVSleep &gt; 0 is the test MgrData, ReadValueRange, CheckTJ
        /// and PutCmd use to decide whether CV sleep is handled at all.
        /// </summary>
        private int FRegH_CVSleep;
        private int FRegL_CVSleep;
        public override void PutMF(CPubN611.APIInstrument.TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            this.lblSetVal.Text = LangMRs.FrameMFCC_CV;
            PutLabelHint();
            //load reg
            this.lblSetVal.Text += G_AppGlobal.GetDWV(true);

            // These append a unit suffix to the text already on each label, after PutLabelHint has
            // run.
            this.lblRate1Val.Text += G_AppGlobal.GetRateA(true);
            this.lblRate2Val.Text += G_AppGlobal.GetRateA(true);
            this.lblCRSet.Text += G_AppGlobal.GetDWR(true);

            this.FRegRange = 372;
            this.FRegHRate1_f = 373;
            this.FRegHRate2_f = 374;
            this.FRegHSetValue_f = 370;
            this.FRegLRate1_f = 375;
            this.FRegLRate2_f = 376;
            this.FRegLSetValue_f = 371;
            this.FRegCRSet = 377;
            // Example: in CVCR mode with G_AppGlobal.IsN62100 set, the rate edits are hidden, all
            // four rate registers become 0 and the CV sleep pair moves up to the first rate row.
            // In any other mode CV sleep stays hidden and FRegH_CVSleep stays 0.
            if (AMF == APIInstrument.TDevModeFunc.CVCR)
            {
                this.FRegH_CVSleep = 378;
                this.FRegL_CVSleep = 379;
                if (G_AppGlobal.IsN62100)
                {
                    this.lblRate1Val.Visible = false;
                    this.edtRate1Val.Visible = false;
                    this.lblRate2Val.Visible = false;
                    this.edtRate2Val.Visible = false;
                    this.FRegHRate1_f = 0;
                    this.FRegHRate2_f = 0;
                    this.FRegLRate1_f = 0;
                    this.FRegLRate2_f = 0;
                    this.lblCVSleep.Top = this.lblRate1Val.Top;
                    this.edtCVSleep.Top = this.edtRate1Val.Top;
                }
                this.lblCVSleep.Visible = true;
                this.edtCVSleep.Visible = true;
            }
        }

        /// <summary>
        /// ARead true loads the edits from the channel's INI store, and false saves them to it. The
        /// range is stored as the combo's SelectedIndex, with 0 as the default on read.
        /// </summary>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            if (this.FRegRange > 0)
            {
                if (ARead)
                {
                    cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(this.FRegRange, 0);
                }
                else
                {
                    AChl.INIMgr.WriteRegValue(this.FRegRange, cbbRange.SelectedIndex);
                }
            }
            //6761x has H L range!!! only for whole Model.
            if (ARead)
            {
                // The set value, CR and both rates are always stored under the H register numbers,
                // whatever range is chosen, so one saved copy serves both ranges. CV sleep below
                // is likewise stored only under FRegH_CVSleep.
                this.edtSetVal.Text = AChl.INIMgr.ReadRegValue(this.FRegHSetValue_f, "0");
                this.edtCRSet.Text = AChl.INIMgr.ReadRegValue(this.FRegCRSet, "0");
                this.edtRate1Val.Text = AChl.INIMgr.ReadRegValue(this.FRegHRate1_f, "0");
                this.edtRate2Val.Text = AChl.INIMgr.ReadRegValue(this.FRegHRate2_f, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(this.FRegHSetValue_f, edtSetVal.Text);
                AChl.INIMgr.WriteRegValue(this.FRegCRSet, edtCRSet.Text);
                AChl.INIMgr.WriteRegValue(this.FRegHRate1_f, edtRate1Val.Text);
                AChl.INIMgr.WriteRegValue(this.FRegHRate2_f, edtRate2Val.Text);
            }
            if (FRegH_CVSleep > 0)
            {
                if (ARead)
                {
                    this.edtCVSleep.Text = AChl.INIMgr.ReadRegValue(this.FRegH_CVSleep, "0");
                }
                else
                {
                    AChl.INIMgr.WriteRegValue(this.FRegH_CVSleep, edtCVSleep.Text);
                }
            }
        }

        /// <summary>
        /// Reads current values from the device under the port lock. A range read from the device
        /// wins over the combo text. If that read fails, the combo text decides, and it picks H or
        /// L registers. For example, a device range of L reads the set value from FRegLSetValue_f
        /// (371) and CV sleep from FRegL_CVSleep (379). With no range register, H is used.
        /// </summary>
        protected override void ReadValueRange(TChlPage AChl)
        {
            double lSet = 0, lS1 = 0, lS2 = 0;
            // A failed read keeps the saved value in its edit.
            bool lSetOk = true, lS1Ok = true, lS2Ok = true, lValOk = true;
            AChl.HostChl.LockPort();
            try
            {
                int lVal;
                APIInstrument.TDevCCRange lRangeVal = APIInstrument.TDevCCRange.H;
                if (FRegRange > 0)
                {
                    // A failed read keeps the saved range in its box.
                    lRangeVal = GetRangeFormStrB(cbbRange.Text);
                    if (AChl.HostChl.ReadInt(FRegRange, out lVal))
                        lRangeVal = APIInstrument.NAPIConst.IntToDevCCRange(lVal);
                }
                switch (lRangeVal)
                {
                    case APIInstrument.TDevCCRange.H:
                        lSetOk = AChl.HostChl.ReadFloat(FRegHSetValue_f, out lSet);
                        // When the rate registers are 0, the rates are not read. Their flags stay
                        // true, so the rate edits receive 0.
                        if (FRegHRate1_f > 0)
                        {
                            lS1Ok = AChl.HostChl.ReadFloat(FRegHRate1_f, out lS1);
                            lS2Ok = AChl.HostChl.ReadFloat(FRegHRate2_f, out lS2);
                        }
                        break;
                    case APIInstrument.TDevCCRange.L:
                        lSetOk = AChl.HostChl.ReadFloat(FRegLSetValue_f, out lSet);
                        if (FRegLRate1_f > 0)
                        {
                            lS1Ok = AChl.HostChl.ReadFloat(FRegLRate1_f, out lS1);
                            lS2Ok = AChl.HostChl.ReadFloat(FRegLRate2_f, out lS2);
                        }
                        break;
                }
                // The combo text is rewritten from the range actually used, so a range read from
                // the device replaces the user's pick.
                cbbRange.Text = GetTextFromRange(lRangeVal);
                if (lSetOk) PutEditValue(lSet, edtSetVal, 2);
                if (lS1Ok) PutEditValue(lS1, edtRate1Val, 2);
                if (lS2Ok) PutEditValue(lS2, edtRate2Val, 2);
                // lSet is reused for the CR value, which has a single register with no H/L pair.
                if (AChl.HostChl.ReadFloat(FRegCRSet, out lSet))
                    PutEditValue(lSet, edtCRSet, 2);
                if (FRegH_CVSleep > 0)
                {
                    // CV sleep is read as an integer from the register matching the range. It goes
                    // to its edit only when the read succeeds.
                    lVal = 0;
                    switch (lRangeVal)
                    {
                        case APIInstrument.TDevCCRange.H:
                            lValOk = AChl.HostChl.ReadInt(FRegH_CVSleep, out lVal);
                            break;
                        case APIInstrument.TDevCCRange.L:
                            lValOk = AChl.HostChl.ReadInt(FRegL_CVSleep, out lVal);
                            break;
                    }
                    if (lValOk) PutEditValue(lVal, edtCVSleep, -1);
                }
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }
        /// <summary>
        /// Validates in a fixed order and stops at the first failure. It shows a message built from
        /// that field's label hint and the range error, and returns false. Set value limits depend
        /// on the chosen range, while CR and both rates are always checked against H limits. Each
        /// edit is read with -99 as its fallback.
        /// </summary>
        protected override bool CheckTJ()
        {
            bool Result = false;
            string lErr;
            if (this.cbbRange.Visible && cbbRange.SelectedIndex < 0)
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRange), ""));
                return Result;
            }
            double dVal = CPub.TAppDevExpress.GetEdtValue(edtSetVal, -99);
            APIInstrument.TDevCCRange devRange = GetRangeFormStrB(this.cbbRange.Text);
            if (!InRangeSetValue(devRange, dVal, out lErr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal), lErr));
                return Result;
            }
            dVal = CPub.TAppDevExpress.GetEdtValue(edtCRSet, -99);
            if (!RangeConfig.InRangeR(APIInstrument.TDevCCRange.H, dVal, out lErr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblCRSet), lErr));
                return Result;
            }
            // Hidden rate edits are skipped, so with the rates hidden in CVCR mode only range, set
            // value, CR and CV sleep are checked.
            if (edtRate1Val.Visible)
            {
                dVal = CPub.TAppDevExpress.GetEdtValue(edtRate1Val, -99);
                if (!InRangeSlew(dVal, out lErr))
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), lErr));
                    return Result;
                }
            }
            if (edtRate2Val.Visible)
            {
                dVal = CPub.TAppDevExpress.GetEdtValue(edtRate2Val, -99);
                if (!InRangeSlew(dVal, out lErr))
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), lErr));
                    return Result;
                }
            }
            if (FRegH_CVSleep > 0 && this.edtCVSleep.Visible)
            {
                if (!TPubCustomHostChlRange.InRangeCVSleep(CPub.TAppDevExpress.GetEdtValueInt(edtCVSleep, -99), out lErr))
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblCVSleep), lErr));
                    return Result;
                }
            }
            return true;
        }
        private bool InRangeSetValue(APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            return RangeConfig.InRangeV(ADevRange, AValue, out AErr);
        }
        private bool InRangeSlew(double AValue, out string AErr)
        {
            return RangeConfig.InRangeASLEW(APIInstrument.TDevCCRange.H, AValue, out AErr);
        }
        /// <summary>
        /// Writes the edits to the device under the port lock, released in finally on every return.
        /// The range goes first when its box is visible and enabled, then the set value, CR, rates
        /// and CV sleep. The first failed write returns false with AErrStr set to the field's label
        /// hint, a newline and the error, leaving later fields unwritten.
        /// </summary>
        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            bool Result = false;
            AErrStr = "";
            int lRegSetValue, lRegRate1, lRegRate2;
            APIInstrument.TDevCCRange devRange = GetRangeFormStrB(this.cbbRange.Text);
            // L registers are used only when the combo reads L, otherwise H. For example, with L
            // chosen the set value goes to 371 and CV sleep to 379; with H they go to 370 and 378.
            if (devRange == APIInstrument.TDevCCRange.L)
            {
                lRegSetValue = this.FRegLSetValue_f;
                lRegRate1 = this.FRegLRate1_f;
                lRegRate2 = this.FRegLRate2_f;
            }
            else
            {
                lRegSetValue = this.FRegHSetValue_f;
                lRegRate1 = this.FRegHRate1_f;
                lRegRate2 = this.FRegHRate2_f;
            }
            AChl.HostChl.LockPort();
            try
            {
                if (cbbRange.Visible && cbbRange.Enabled)
                {
                    Result = WriteDevRange(AChl, this.FRegRange, devRange);
                    if (!Result)
                    {
                        // WriteDevRange yields only a bool, so a range failure reports the generic
                        // C_Error text.
                        AErrStr = GetLabelHint(lblRange) + PubTypes.NewLines + TAppPublic.C_Error;
                        return Result;
                    }
                }
                string lErr;
                Result = AChl.HostChl.WriteFloat(lRegSetValue, CPub.TAppDevExpress.GetEdtValue(edtSetVal, -99), out lErr);
                if (!Result)
                {
                    AErrStr = GetLabelHint(lblSetVal) + PubTypes.NewLines + lErr;
                    return Result;
                }
                if (edtCRSet.Visible)
                {
                    Result = AChl.HostChl.WriteFloat(this.FRegCRSet, CPub.TAppDevExpress.GetEdtValue(edtCRSet, -99), out lErr);
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(lblCRSet) + PubTypes.NewLines + lErr;
                        return Result;
                    }
                }
                // Rates are written only when their edits are visible, which skips the zeroed rate
                // registers when the rates are hidden.
                if (edtRate1Val.Visible)
                {
                    Result = AChl.HostChl.WriteFloat(lRegRate1, CPub.TAppDevExpress.GetEdtValue(edtRate1Val, -99), out lErr);
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(lblRate1Val) + PubTypes.NewLines + lErr;
                        return Result;
                    }
                }
                if (edtRate2Val.Visible)
                {
                    Result = AChl.HostChl.WriteFloat(lRegRate2, CPub.TAppDevExpress.GetEdtValue(edtRate2Val, -99), out lErr);
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(lblRate2Val) + PubTypes.NewLines + lErr;
                        return Result;
                    }
                }
                // CV sleep is written whenever its register exists, with no visibility test, using
                // the L or H register to match the range.
                if (FRegH_CVSleep > 0)
                {
                    int lRegCV;
                    if (devRange == APIInstrument.TDevCCRange.L)
                        lRegCV = this.FRegL_CVSleep;
                    else
                        lRegCV = this.FRegH_CVSleep;
                    Result = AChl.HostChl.WriteInt(lRegCV, CPub.TAppDevExpress.GetEdtValueInt(edtCVSleep, -99), out lErr);
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(lblCVSleep) + PubTypes.NewLines + lErr;
                        return Result;
                    }
                }
                // Reaching this line means every attempted write returned true.
                Result = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return Result;
        }
    }
}
