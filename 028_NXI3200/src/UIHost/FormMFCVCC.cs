/*
 * Edits and sends the settings of a channel in one of three combined modes: CC_CV, CC_CR or CC_CP.
 * Each setting lives at a numbered register: a set value, a CC setting, two rates, a range and, in
 * CC_CV only, a sleep value. PutMF must run first, because it picks the register numbers and label
 * units for the mode and every other method reads those fields. MgrData moves edit texts to and
 * from the channel's saved register values, ReadValueRange fills the edits from the device,
 * CheckTJ validates them and PutCmd writes them to the device. ReadValueRange and PutCmd each hold
 * the channel port lock across their whole sequence of register reads or writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CPubN611;
using FenveDor;
using CPub;
using N61100;
using NXI3200.Host;
using CPubN611.APIInstrument;


namespace NXI3200.UIHost
{
    /// <summary>
    /// The register fields stay 0 until PutMF sets them, and several methods treat a value above 0
    /// as "this register exists for the mode". MgrData and ReadValueRange test FRegRange this way,
    /// and all four data methods test FRegH_CVSleep this way.
    /// </summary>
    class FormMFCVCC : FormCustomMF
    {
        //CV CR CP
        private int FRegRange ;
        /// <summary>
        /// Each H and L pair names the high-range and low-range register for the same setting, and
        /// ReadValueRange and PutCmd choose between them by the selected range. FRegSetA has one
        /// register that serves both ranges.
        /// </summary>
        private int FRegHSetValue_f ;
        private int FRegHRate1_f ;
        private int FRegHRate2_f ;
        private int FRegLSetValue_f ;
        private int FRegLRate1_f ;
        private int FRegLRate2_f ;
        private int FRegSetA;

        /// <summary>
        /// Only MF_CC_CV sets these two fields, so in CR and CP modes FRegH_CVSleep stays 0 and
        /// every sleep read, write and check is skipped.
        /// </summary>
        private int FRegH_CVSleep ;
        private int FRegL_CVSleep ;

        private System.ComponentModel.IContainer components;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private PanelControl pnlWork;
        private LabelControl lblCVSleep;
        private ComboBoxEdit cbbRange;
        private LabelControl lblRange;
        private TextEdit edtRate2Val;
        private LabelControl lblRate2Val;
        private TextEdit edtSetVal;
        private LabelControl lblSetVal;
        private TextEdit edtRate1Val;
        private LabelControl lblRate1Val;
        private TextEdit edtCCSet;
        private LabelControl lblCCSet;
        private TextEdit edtCVSleep;
        private SimpleButton btnApply;





        /// <summary>
        /// Wires the three buttons and fills the range list before any mode is known.
        /// </summary>
        public FormMFCVCC()
        {
            InitializeComponent();
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnApply.Click += new EventHandler(btnApply_Click);

            //default
            this.lblCVSleep.Visible = false;
            // The sleep field starts hidden, and only PutMF with MF_CC_CV shows it.
            this.edtCVSleep.Visible = false;

            // The list is cleared first so it holds exactly the entries LoadRangeStrList supplies,
            // in that order. This keeps the SelectedIndex that MgrData saves and restores a
            // position in that list.
            cbbRange.Properties.Items.Clear();
            TStringList SL = new TStringList();
            LoadRangeStrList(SL);
            for (int i = 0; i < SL.Count; i++)
            {
                cbbRange.Properties.Items.Add(SL[i]);
            }
        }

        /// <summary>
        /// Sets the mode's label caption, appends units, then loads the register numbers. For a
        /// mode other than the three, the set-value caption and the register fields keep their
        /// earlier values, which are 0 for the registers.
        /// </summary>
        public override void PutMF(CPubN611.APIInstrument.TDevModeFunc AMF)
        {
            base.PutMF(AMF);

            switch (AMF)
            {
                case CPubN611.APIInstrument.TDevModeFunc.MF_CC_CV:
                    this.lblSetVal.Text = LangMRs.FrameMFCC_CV;
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.MF_CC_CR:
                    this.lblSetVal.Text = LangMRs.FrameMFCC_CR;
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.MF_CC_CP:
                    this.lblSetVal.Text = LangMRs.FrameMFCC_CP;
                    break;
               
            }
            base.PutLabelHint();

            //unit
            switch (AMF)
            {
                case CPubN611.APIInstrument.TDevModeFunc.MF_CC_CV:
                    this.lblSetVal.Text += G_AppGlobal.GetDWV(true);
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.MF_CC_CR:
                    this.lblSetVal.Text += G_AppGlobal.GetDWR(true);
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.MF_CC_CP:
                    this.lblSetVal.Text += G_AppGlobal.GetDWP(true);
                    break;

            }
            // These three labels get their units in every mode, appended to the text already on
            // the label.
            this.lblCCSet.Text += G_AppGlobal.GetDWA(true);
            this.lblRate1Val.Text += G_AppGlobal.GetRateA(true);
            this.lblRate2Val.Text += G_AppGlobal.GetRateA(true);

            // All three modes use the same offsets from a base of 340, 350 or 360. The offsets
            // are: high set value +0, low set value +1, range +2, high rates +3 and +4, low rates
            // +5 and +6, CC setting +7. For example, CC_CR's low Rate2 is 350 + 6 = 356.
            switch (AMF)
            {
                case CPubN611.APIInstrument.TDevModeFunc.MF_CC_CV:
                    this.FRegRange = 342;
                    this.FRegHSetValue_f = 340;
                    this.FRegHRate1_f = 343;
                    this.FRegHRate2_f = 344;
                    this.FRegLSetValue_f = 341;
                    this.FRegLRate1_f = 345;
                    this.FRegLRate2_f = 346;
                    this.FRegSetA = 347;

                    break;
                case CPubN611.APIInstrument.TDevModeFunc.MF_CC_CR:
                    this.FRegRange = 352;
                    this.FRegHSetValue_f = 350;
                    this.FRegHRate1_f = 353;
                    this.FRegHRate2_f = 354;
                    this.FRegLSetValue_f = 351;
                    this.FRegLRate1_f = 355;
                    this.FRegLRate2_f = 356;
                    this.FRegSetA = 357;
           
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.MF_CC_CP:
                    this.FRegRange = 362;
                    this.FRegHSetValue_f = 360;
                    this.FRegHRate1_f = 363;
                    this.FRegHRate2_f = 364;
                    this.FRegLSetValue_f = 361;
                    this.FRegLRate1_f = 365;
                    this.FRegLRate2_f = 366;
                    this.FRegSetA = 367;
                
                    break;
           
            }

            // CC_CV adds the sleep pair at offsets +8 and +9, that is 348 for high and 349 for
            // low, and shows the sleep field.
            if (AMF == CPubN611.APIInstrument.TDevModeFunc.MF_CC_CV)
            {
                this.FRegH_CVSleep = 348;
                this.FRegL_CVSleep = 349;

                this.lblCVSleep.Visible = true;
                this.edtCVSleep.Visible = true;
            }

        }

        /// <summary>
        /// When reading, this fills the edits from saved values, using "0" as the default text.
        /// When writing, it stores the edit text unchanged. Only the high-range register numbers
        /// key the set value and rates, so one saved set serves whichever range is chosen.
        /// </summary>
        protected
            override void MgrData(bool ARead, TChlPage AChl)
        {
            //Range
            if (this.FRegRange > 0)
            {
                if (ARead)
                {
                    // With no saved value the index defaults to 0, the first entry from
                    // LoadRangeStrList.
                    this.cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(this.FRegRange, 0);
                }
                else
                {
                    // The list index is stored, not the range text, so a saved value depends on
                    // the list order staying the same.
                    AChl.INIMgr.WriteRegValue(this.FRegRange, this.cbbRange.SelectedIndex);
                }

            }

            if (ARead)
            {
                this.edtSetVal.Text = AChl.INIMgr.ReadRegValue(this.FRegHSetValue_f, "0");
               
  

                // The CC setting uses its single register in both ranges.
                this.edtCCSet.Text = AChl.INIMgr.ReadRegValue(FRegSetA, "0");

                this.edtRate1Val.Text = AChl.INIMgr.ReadRegValue(this.FRegHRate1_f, "0");
                this.edtRate2Val.Text = AChl.INIMgr.ReadRegValue(this.FRegHRate2_f, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(this.FRegHSetValue_f, this.edtSetVal.Text);
                AChl.INIMgr.WriteRegValue(FRegSetA, this.edtCCSet.Text);

                AChl.INIMgr.WriteRegValue(this.FRegHRate1_f, this.edtRate1Val.Text);
                AChl.INIMgr.WriteRegValue(this.FRegHRate2_f, this.edtRate2Val.Text);
            }

           
            // The sleep value is saved only in CC_CV, and always under the high-range register.
            if (this.FRegH_CVSleep > 0)
            {
                if (ARead)
                {
                    this.edtCVSleep.Text = AChl.INIMgr.ReadRegValue(this.FRegH_CVSleep, "0");
                }
                else
                {
                    AChl.INIMgr.WriteRegValue(this.FRegH_CVSleep, this.edtCVSleep.Text);
                }

            }

        }

        /// <summary>
        /// Reads the range first, then the set value and rates from that range's registers, then
        /// the CC setting and, in CC_CV, the sleep value. Each edit changes only when its own read
        /// succeeded, so one failed read does not blank the other fields.
        /// </summary>
        protected override void ReadValueRange(TChlPage AChl)
        {
            double setVal, rate1Val, rate2Val;

            setVal = 0;
            rate1Val = 0;
            rate2Val = 0;
            // A failed read keeps the saved value in its edit.
            bool setValOk = true, rate1ValOk = true, rate2ValOk = true, iTempOk = true;
          
            AChl.HostChl.LockPort();
            try
            {
                
                int iTemp;
                // RangeH is the fallback when the mode has no range register, so the high-range
                // registers are read.
                TDevCCRange DevRange = TDevCCRange.RangeH;

                if (this.FRegRange > 0)
                {
                    // A failed read keeps the saved range in its box.
                    DevRange = GetRangeFormStrB(this.cbbRange.Text);
                    // A successful device read overrides the range taken from the box text,
                    // converted by NAPIConst.IntToDevCCRange.
                    if (AChl.HostChl.ReadInt(this.FRegRange, out iTemp))
                        DevRange = NAPIConst.IntToDevCCRange(iTemp);
                }

                switch (DevRange)
                {
                    case TDevCCRange.RangeH:
                        setValOk = AChl.HostChl.ReadFloat(this.FRegHSetValue_f, out setVal);
                        rate1ValOk = AChl.HostChl.ReadFloat(this.FRegHRate1_f, out rate1Val);
                        rate2ValOk = AChl.HostChl.ReadFloat(this.FRegHRate2_f, out rate2Val);
                        break;
                    case TDevCCRange.RangeL:
                        setValOk = AChl.HostChl.ReadFloat(this.FRegLSetValue_f, out setVal);
                        rate1ValOk = AChl.HostChl.ReadFloat(this.FRegLRate1_f, out rate1Val);
                        rate2ValOk = AChl.HostChl.ReadFloat(this.FRegLRate2_f, out rate2Val);
                        break;
                }

                // The box is rewritten from the range actually used for the reads, so it names the
                // range whose registers supplied the shown values.
                this.cbbRange.Text = FormCustomMF.GetTextFromRange(DevRange);

                if (setValOk) PutEditValue(setVal, this.edtSetVal, 3);
                if (rate1ValOk) PutEditValue(rate1Val, this.edtRate1Val, 1);
                if (rate2ValOk) PutEditValue(rate2Val, this.edtRate2Val, 1);


                // setVal is reused as the buffer for the CC setting, which is safe only because
                // the set value was already placed in its edit above.
                if (AChl.HostChl.ReadFloat(FRegSetA, out setVal))
                    PutEditValue (setVal, this.edtCCSet, 3);


                // The sleep register follows the range like the set value. For example, CC_CV with
                // RangeL reads register 349.
                if (this.FRegH_CVSleep > 0)
                {
                    // This gives iTemp a definite value, because neither switch case may run and
                    // C# rejects passing an unassigned local to PutEditValue.
                    iTemp = 0;
                    switch (DevRange)
                    {
                        case TDevCCRange.RangeH:
                            iTempOk = AChl.HostChl.ReadInt(this.FRegH_CVSleep, out iTemp);

                            break;
                        case TDevCCRange.RangeL:
                            iTempOk = AChl.HostChl.ReadInt(this.FRegL_CVSleep, out iTemp);
                            break;
                    }

                    if (iTempOk) PutEditValue(iTemp, this.edtCVSleep, -1);

                }
                
            }
            finally
            {
                // The finally releases the port even when a read throws.
                AChl.HostChl.UnlockPort();
            }

          
        }

        /// <summary>
        /// Checks fields in screen order and stops at the first failure. It shows a message built
        /// from that field's label hint and the range error, then returns false. It returns true
        /// only after every applicable check passes.
        /// </summary>
        protected override bool CheckTJ()
        {
            //Check
            bool Result;

            Result = false;

            //Check
            if (this.cbbRange.Visible)
            {
                // A SelectedIndex of -1 means no range is chosen, and the message then carries
                // empty error text.
                if (this.cbbRange.SelectedIndex < 0)
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(this.GetLabelHint(this.lblRange), ""));
                    return Result;
                }

            }


            string strErr;
            double rValue;
            TDevCCRange DevRange;

            // The set-value limits use the range named by the box text, the same text PutCmd maps
            // to registers.
            DevRange = GetRangeFormStrB(this.cbbRange.Text);

            rValue = CPub.TAppDevExpress.GetEdtValue(this.edtSetVal, -99);
            if ( !  this.InRangeSetValue(DevRange, rValue,out strErr) )
            {
                PublicSys.InfMsg( G_AppGlobal.FmtLblHintB(this.GetLabelHint(this.lblSetVal),strErr));
                return Result;
            }


            // The CC setting is checked against high-range limits whatever range is selected.
            rValue = CPub.TAppDevExpress.GetEdtValue(this.edtCCSet, -99);
            if (!RangeConfig.InRangeA(TDevCCRange.RangeH,rValue, out strErr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(this.GetLabelHint(this.lblCCSet), strErr));
                return Result;
            }

          
        
            // A hidden rate edit is skipped here, and PutCmd skips it the same way, so it is
            // neither checked nor written.
            if (this.edtRate1Val.Visible)
            {
                rValue = CPub.TAppDevExpress.GetEdtValue(this.edtRate1Val, -99);

                if (!this.InRangeSlew(rValue  , out strErr))
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(this.GetLabelHint(this.lblRate1Val), strErr));
                    return Result;
                }
            }

            if (this.edtRate2Val.Visible)
            {
                rValue = CPub.TAppDevExpress.GetEdtValue(this.edtRate2Val, -99);
                if (!this.InRangeSlew(rValue , out strErr))
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(this.GetLabelHint(this.lblRate2Val), strErr));
                    return Result;
                }
            }

            if (this.FRegH_CVSleep > 0)
            {
                if (this.edtCVSleep.Visible)
                {
                    // strErr can go by ref here because the earlier out calls have already
                    // assigned it.
                    if (!TPubCustomHostChlRange.InRangeCVSleep(
                        CPub.TAppDevExpress.GetEdtValueInt(this.edtCVSleep, -99),
                        ref strErr))
                    {
                        PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(this.GetLabelHint(this.lblCVSleep), strErr));
                        return Result;
                    }
                }


            }



            return true;
        }

        /// <summary>
        /// Picks the V, R or P limit check by mode. For any other mode it returns true with an
        /// empty error, so no value is rejected.
        /// </summary>
        private bool InRangeSetValue(TDevCCRange ADevRange, double AValue,out String AErr)
        {
            AErr = "";
            bool Result = true;

            if (this.MF == CPubN611.APIInstrument.TDevModeFunc.MF_CC_CV)
            {
                Result = RangeConfig.InRangeV(ADevRange, AValue, out AErr);
            }
            else if (this.MF == CPubN611.APIInstrument.TDevModeFunc.MF_CC_CR)
            {
                Result = RangeConfig.InRangeR(ADevRange, AValue, out AErr);

            }
            else if (this.MF == CPubN611.APIInstrument.TDevModeFunc.MF_CC_CP)
            {
                Result = RangeConfig.InRangeP(ADevRange, AValue, out AErr);
            }

            return Result;
        }

        /// <summary>
        /// All three modes use the same high-range slew check, regardless of the selected range.
        /// Any other mode accepts every value.
        /// </summary>
        private bool InRangeSlew(double AValue, out String AErr)
        {
            AErr = "";
            bool Result = true;

            if (this.MF == CPubN611.APIInstrument.TDevModeFunc.MF_CC_CV)
            {
                Result = RangeConfig.InRangeASLEW(TDevCCRange.RangeH, AValue, out AErr);
            }
            else if (this.MF == CPubN611.APIInstrument.TDevModeFunc.MF_CC_CR)
            {
                Result = RangeConfig.InRangeASLEW(TDevCCRange.RangeH, AValue, out AErr);

            }
            else if (this.MF == CPubN611.APIInstrument.TDevModeFunc.MF_CC_CP)
            {
                Result = RangeConfig.InRangeASLEW(TDevCCRange.RangeH, AValue, out AErr);
            }

            return Result;
        }

        /// <summary>
        /// Writes the range, set value, CC setting, rate 1, rate 2 and sleep value, in that order,
        /// under one port lock. The first failed write stops the rest and sets AErrStr to that
        /// field's label hint, a new line and the error.
        /// </summary>
        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {

            bool Result;

            Result = false;
            AErrStr = "";

            string strErr;
            int SetValueAdr, Rate1Adr, Rate2Adr;
            // Any range other than RangeL uses the high registers. For example, CC_CR with RangeL
            // sends the set value to 351 and the rates to 355 and 356.
            TDevCCRange AMapRange = GetRangeFormStrB(this.cbbRange.Text);

            if (AMapRange == TDevCCRange.RangeL)
            {
                SetValueAdr = this.FRegLSetValue_f;
                Rate1Adr = this.FRegLRate1_f;
                Rate2Adr = this.FRegLRate2_f;
            }
            else
            {
                SetValueAdr = this.FRegHSetValue_f;
                Rate1Adr = this.FRegHRate1_f;
                Rate2Adr = this.FRegHRate2_f;
            }


            //1:range
            //1.1
            AChl.HostChl.LockPort();
            try
            {

                // The range is written only when the box is shown and enabled. Otherwise the
                // device keeps its current range, while the values still go to the registers
                // chosen from the box text.
                if (this.cbbRange.Visible && this.cbbRange.Enabled)
                {
                    Result = FormCustomMF.WriteDevRange(AChl, this.FRegRange, AMapRange);

                    if (!Result)
                    {
                        // WriteDevRange gives back no message, so a fixed error text follows the
                        // label hint.
                        AErrStr = GetLabelHint(this.lblRange) + PubTypes.NewLines + TAppPublic.C_Error;
                        return Result;
                    }
                }


                //1.2
                Result = AChl.HostChl.WriteFloat(SetValueAdr, CPub.TAppDevExpress.GetEdtValue(this.edtSetVal, -99), out strErr, "");
                if (!Result)
                {
                    AErrStr = GetLabelHint(this.lblSetVal) + PubTypes.NewLines + strErr;
                    return Result;
                }

                // The CC setting goes to its single register in either range.
                if (this.edtCCSet.Visible)
                {
                    Result = AChl.HostChl.WriteFloat(this.FRegSetA, CPub.TAppDevExpress.GetEdtValue(this.edtCCSet, -99), out strErr, "");
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(this.lblCCSet) + PubTypes.NewLines + strErr;
                        return Result;
                    }
                }

           

                if (this.edtRate1Val.Visible)
                {
                    Result = AChl.HostChl.WriteFloat(Rate1Adr, CPub.TAppDevExpress.GetEdtValue(this.edtRate1Val, -99), out strErr, "");
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(this.lblRate1Val) + PubTypes.NewLines + strErr;
                        return Result;
                    }

                }

                if (this.edtRate2Val.Visible)
                {
                    Result = AChl.HostChl.WriteFloat(Rate2Adr, CPub.TAppDevExpress.GetEdtValue(this.edtRate2Val, -99), out strErr, "");
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(this.lblRate2Val) + PubTypes.NewLines + strErr;
                        return Result;
                    }

                }

                // The sleep register follows the range as well: 348 for high and 349 for low in
                // CC_CV.
                if (this.FRegH_CVSleep > 0)
                {
                    int iReg;

                    if (AMapRange == TDevCCRange.RangeL)
                    {
                        iReg = this.FRegL_CVSleep;
                    }
                    else
                    {
                        iReg = this.FRegH_CVSleep;
                    }

                    Result = AChl.HostChl.WriteInt(iReg, TAppDevExpress.GetEdtValueInt(this.edtCVSleep, -99), out strErr);
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(this.lblCVSleep) + PubTypes.NewLines + strErr;
                        return Result;
                    }

                }

                // Result becomes true only here, after every attempted write succeeded. The early
                // returns above still pass through the finally that unlocks the port.
                Result = true;

            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return Result;




        }

        /// <summary>
        /// Frees the designer's component container, when it exists, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies their layout and text from the form's resources. The
        /// range box's text editor is disabled, so its text can only be a list entry, which is what
        /// GetRangeFormStrB is given elsewhere.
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

    }
}
