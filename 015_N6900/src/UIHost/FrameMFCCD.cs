/*
 * Edits and sends a channel's two-level settings for the CCD, CVD and CRD mode functions: range,
 * run mode, two set values, two times and two slew rates. PutModeFunc must run first, because it
 * writes the mode's unit into the captions and fills the register-index fields that every later
 * read, write and save uses. ReadValueRange loads the device values into the editors, TryCheckTJ
 * checks the editor values against RangeConfig limits, and PutCmd writes them to the device and
 * then saves them locally through MgrData. The range picks the low or high register set, and times
 * are shown in milliseconds but stored on the device in seconds.
 */
using CPub;
using CSTX;
using DevExpress.XtraEditors;
using FenveDor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace N6900.UIHost
{
    /// <summary>
    /// FChl, MF and the ReadFloat, WriteFloat, ReadInt and WriteInt helpers used below are members
    /// inherited from FrameCustomMF.
    /// </summary>
    class FrameMFCCD : FrameCustomMF
       {
           #region 私有变量

           /// <summary>
           /// These are device register indices, and PutModeFunc fills them for each mode; they
           /// stay 0 until it runs. The same indices also serve as keys for the values saved
           /// through FChl.INIMgr. The set-value and rate registers come in high- and low-range
           /// pairs, and the range picks one of each pair.
           /// </summary>
           private int FRegRange;		//量程档 R 0	挡位 0自动1低2高
           private int FRegRunMode;		//运行模式 R 1	模式 0CONT 1TPULSe 2TOGGle
           private int FRegHSetValue1;		//设置值1（高档对应）,CF32
           private int FRegHSetValue2;		//设置值2（高档对应）,CF32
           private int FRegHRate1;		//模块1转换速率
           private int FRegHRate2;		//模块2转换速率
           private int FRegLSetValue1;		//设置值1（低档对应）,CF32
           private int FRegLSetValue2;		//设置值2（低档对应）,CF32
           private int FRegLRate1;		//模块1转换速率
           private int FRegLRate2;		//模块2转换速率
           private int FRegT1;		//模块1电流时间设置,CF32,单位秒，范围50us  - 65s
           private int FRegT2;		//模块2电流时间设置,CF32
           #endregion

      
           /// <summary>
           /// Designer container, released in Dispose.
           /// </summary>
           private System.ComponentModel.IContainer components = null;
           private System.Windows.Forms.Panel pnlWork;
           private System.Windows.Forms.Panel pnlBtn;
           private DevExpress.XtraEditors.TextEdit edtRate2Val;
           private DevExpress.XtraEditors.LabelControl lblRate2Val;
           private DevExpress.XtraEditors.TextEdit edtRate1Val;
           private DevExpress.XtraEditors.TextEdit edtSetVal1;
           private DevExpress.XtraEditors.LabelControl lblRate1Val;
           private DevExpress.XtraEditors.LabelControl lblSetVal1;
           private DevExpress.XtraEditors.LabelControl lblRange;
           private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
           private DevExpress.XtraEditors.SimpleButton btnVI_Put;
           private DevExpress.XtraEditors.ComboBoxEdit cbbRunMode;
           private DevExpress.XtraEditors.LabelControl lblRunMode;
           private DevExpress.XtraEditors.TextEdit edtT2;
           private DevExpress.XtraEditors.LabelControl lblT2;
           private DevExpress.XtraEditors.TextEdit edtT1;
           private DevExpress.XtraEditors.LabelControl lblT1;
           private DevExpress.XtraEditors.TextEdit edtSetVal2;
           private DevExpress.XtraEditors.LabelControl lblSetVal2;
           private DevExpress.XtraEditors.TextEdit edtCVSleep;
           private DevExpress.XtraEditors.LabelControl lblCVSleep;
           private DevExpress.XtraEditors.SimpleButton btnTrigger;

        /// <summary>
        /// Builds the controls, hides the CV sleep pair and fills the range and run mode lists; the
        /// mode captions and the register map wait for PutModeFunc.
        /// </summary>
        public FrameMFCCD()
        {			
            InitializeComponent();

            lblCVSleep.Visible = false;
            edtCVSleep.Visible = false;

            //====初始化
            cbbRange.Properties.Items.Clear();

            // The range captions come from LoadRangeStrList; PutCmd and TryCheckTJ later turn the
            // selected text back into a range with GetRangeFormStrB.
            TStringList slRanges = new TStringList();
            LoadRangeStrList(slRanges);
            for (int i = 0; i < slRanges.Count; i++)
            {
                cbbRange.Properties.Items.Add(slRanges[i]);
            }

            // The item order matters: the selected index is written to and read from the run mode
            // register as is, so CONT, PULSE and TOGGLE stand for 0, 1 and 2.
            cbbRunMode.Properties.Items.Clear();
            cbbRunMode.Properties.Items.Add("CONT");
            cbbRunMode.Properties.Items.Add("PULSE");
            cbbRunMode.Properties.Items.Add("TOGGLE");


        }
 
        /// <summary>
        /// Switches the frame to one mode function in a fixed order: captions, then unit tokens,
        /// then the register map. A mode other than CCD, CVD or CRD leaves every caption and
        /// register field unchanged.
        /// </summary>
        public override void PutModeFunc(N6900.APIInstrument.TDevModeFunc AValue)
        {
            // The switches below read MF after this call, not AValue.
            base.PutModeFunc(AValue);
            switch (MF)
            {
                case N6900.APIInstrument.TDevModeFunc.CCD:		//恒流
                    // Each caption becomes the mode's text plus the module number, 1 or 2.
                    lblSetVal1.Text = string.Format("{0}1", LangMRs.FrameMFCCD_CC);
                    lblSetVal2.Text = string.Format("{0}2", LangMRs.FrameMFCCD_CC);
                    break;
                case N6900.APIInstrument.TDevModeFunc.CVD:		//恒压
                    lblSetVal1.Text = string.Format("{0}1", LangMRs.FrameMFCCD_CV);
                    lblSetVal2.Text = string.Format("{0}2", LangMRs.FrameMFCCD_CV);
                    break;
                case N6900.APIInstrument.TDevModeFunc.CRD:		//恒阻
                    lblSetVal1.Text = string.Format("{0}1", LangMRs.FrameMFCCD_CR);
                    lblSetVal2.Text = string.Format("{0}2", LangMRs.FrameMFCCD_CR);
                    break;
            }
            // PutLabelHint runs on the numbered captions before the unit tokens are replaced in
            // them.
            PutLabelHint();

            switch (MF)
            {
                case N6900.APIInstrument.TDevModeFunc.CCD:		//恒流
                    // PutReplaceDWCaption puts the mode's unit token into each set-value caption:
                    // A for current, V for voltage, R for resistance.
                    lblSetVal1.Text = PubTypes.PutReplaceDWCaption(lblSetVal1.Text, "([A])");
                    lblSetVal2.Text = PubTypes.PutReplaceDWCaption(lblSetVal2.Text, "([A])");
                    break;
                case N6900.APIInstrument.TDevModeFunc.CVD:		//恒压
                    lblSetVal1.Text = PubTypes.PutReplaceDWCaption(lblSetVal1.Text, "([V])");
                    lblSetVal2.Text = PubTypes.PutReplaceDWCaption(lblSetVal2.Text, "([V])");
                    break;
                case N6900.APIInstrument.TDevModeFunc.CRD:		//恒阻
                    lblSetVal1.Text = PubTypes.PutReplaceDWCaption(lblSetVal1.Text, "([R])");
                    lblSetVal2.Text = PubTypes.PutReplaceDWCaption(lblSetVal2.Text, "([R])");
                    break;
            }
            // The time captions carry the millisecond token in every mode.
            lblT1.Text = PubTypes.PutReplaceDWCaption(lblT1.Text, "([TMS])");
            lblT2.Text = PubTypes.PutReplaceDWCaption(lblT2.Text, "([TMS])");

            switch (MF)
            {
                case N6900.APIInstrument.TDevModeFunc.CCD:
                case N6900.APIInstrument.TDevModeFunc.CRD:
                    // Resistance mode shows its rate as current per time, which matches the ASLEW
                    // check that InRangeSlew uses for it.
                    lblRate1Val.Text = PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "([A]/[TMS])");
                    lblRate2Val.Text = PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "([A]/[TMS])");
                    break;
                case N6900.APIInstrument.TDevModeFunc.CVD:
                    lblRate1Val.Text = PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "([V]/[TMS])");
                    lblRate2Val.Text = PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "([V]/[TMS])");
                    break;
            }

            // Fills the register map that MgrData, ReadValueRange and PutCmd use; before this
            // runs, every field is 0.
            switch (MF)
            {
                case N6900.APIInstrument.TDevModeFunc.CCD:		//恒流
                    FRegRange = 40;		//量程档 R 0	挡位 0自动1低2高
                    FRegRunMode = 135;		//运行模式 R 1	模式 0CONT 1TPULSe 2TOGGle
                    FRegT1 = 45;		//模块1电流时间设置,CF32,单位秒，范围50us  - 65s
                    FRegT2 = 46;		//模块2电流时间设置,CF32
                    FRegHSetValue1 = 41;		//设置值1（高档对应）,CF32
                    FRegHSetValue2 = 42;		//设置值2（高档对应）,CF32
                    FRegHRate1 = 47;		//模块1转换速率
                    FRegHRate2 = 48;		//模块2转换速率
                    FRegLSetValue1 = 43;		//设置值1（低档对应）,CF32
                    FRegLSetValue2 = 44;		//设置值2（低档对应）,CF32
                    FRegLRate1 = 166;		//模块1转换速率
                    FRegLRate2 = 167;		//模块2转换速率
                    break;
                case N6900.APIInstrument.TDevModeFunc.CVD:		//恒压
                    FRegRange = 138;		//量程档 R 0	挡位 0自动1低2高
                    FRegRunMode = 137;		//运行模式 R 1	模式 0CONT 1TPULSe 2TOGGle
                    FRegT1 = 143;		//模块1电流时间设置,CF32,单位秒，范围50us  - 65s
                    FRegT2 = 144;		//模块2电流时间设置,CF32
                    FRegHSetValue1 = 139;		//设置值1（高档对应）,CF32
                    FRegHSetValue2 = 140;		//设置值2（高档对应）,CF32
                    FRegHRate1 = 145;		//模块1转换速率
                    FRegHRate2 = 146;		//模块2转换速率
                    FRegLSetValue1 = 141;		//设置值1（低档对应）,CF32
                    FRegLSetValue2 = 142;		//设置值2（低档对应）,CF32
                    FRegLRate1 = 168;		//模块1转换速率
                    FRegLRate2 = 169;		//模块2转换速率
                    break;
                case N6900.APIInstrument.TDevModeFunc.CRD:
                    FRegRange = 148;		//量程档 R 0	挡位 0自动1低2高
                    FRegRunMode = 147;		//运行模式 R 1	模式 0CONT 1TPULSe 2TOGGle
                    FRegT1 = 153;		//模块1电流时间设置,CF32,单位秒，范围50us  - 65s
                    FRegT2 = 154;		//模块2电流时间设置,CF32
                    FRegHSetValue1 = 149;		//设置值1（高档对应）,CF32
                    FRegHSetValue2 = 150;		//设置值2（高档对应）,CF32
                    FRegHRate1 = 155;		//模块1转换速率
                    FRegHRate2 = 156;		//模块2转换速率
                    FRegLSetValue1 = 151;		//设置值1（低档对应）,CF32
                    FRegLSetValue2 = 152;		//设置值2（低档对应）,CF32
                    FRegLRate1 = 170;		//模块1转换速率
                    FRegLRate2 = 171;		//模块2转换速率
                    break;
            }
        }

        /// <summary>
        /// Sends only when CheckTJ passes; PutCmd reports its own write errors.
        /// </summary>
        private void btnVI_Put_Click(object sender, EventArgs e)
        {
            if (!CheckTJ()) return;
            PutCmd();
        }

        /// <summary>
        /// Asks the channel to trigger without checking or writing the editors first.
        /// </summary>
        private void btnTrigger_Click(object sender, EventArgs e)
        {
            FChl.PutTrigger();
        }

        /// <summary>
        /// ARead true loads the editors from the saved values, and false saves the editors. Values
        /// are kept under the high-range register keys whatever range is selected, and a missing
        /// entry gives index 0 or the text 0.
        /// </summary>
        public override void MgrData(bool ARead)
        {
            //本地常变参数保存读取设置  恒流 恒压
            if (ARead)
            {
                cbbRange.SelectedIndex = FChl.INIMgr.ReadRegValueInt(FRegRange, 0);
                cbbRunMode.SelectedIndex = FChl.INIMgr.ReadRegValueInt(FRegRunMode, 0);
                edtSetVal1.Text = FChl.INIMgr.ReadRegValue(FRegHSetValue1, "0");
                edtSetVal2.Text = FChl.INIMgr.ReadRegValue(FRegHSetValue2, "0");
                edtT1.Text = FChl.INIMgr.ReadRegValue(FRegT1, "0");
                edtT2.Text = FChl.INIMgr.ReadRegValue(FRegT2, "0");
                edtRate1Val.Text = FChl.INIMgr.ReadRegValue(FRegHRate1, "0");
                edtRate2Val.Text = FChl.INIMgr.ReadRegValue(FRegHRate2, "0");
            }
            else
            {
                // Saves the combo indices, including -1 when nothing is selected, and the editor
                // texts exactly as typed.
                FChl.INIMgr.WriteRegValue(FRegRange, cbbRange.SelectedIndex);
                FChl.INIMgr.WriteRegValue(FRegRunMode, cbbRunMode.SelectedIndex);
                FChl.INIMgr.WriteRegValue(FRegHSetValue1, edtSetVal1.Text);
                FChl.INIMgr.WriteRegValue(FRegHSetValue2, edtSetVal2.Text);
                FChl.INIMgr.WriteRegValue(FRegT1, edtT1.Text);
                FChl.INIMgr.WriteRegValue(FRegT2, edtT2.Text);
                FChl.INIMgr.WriteRegValue(FRegHRate1, edtRate1Val.Text);
                FChl.INIMgr.WriteRegValue(FRegHRate2, edtRate2Val.Text);
            }
        }

        /// <summary>
        /// Loads the device's current values into the editors and picks the high or low registers
        /// by the range the device reports.
        /// </summary>
        public override void ReadValueRange()
        {
            double AV1, AV2, AV3, AV4;
            AV1 = 0; AV2 = 0; AV3 = 0; AV4 = 0;
            // A failed read keeps the saved value in its edit or combo.
            bool ARangeOk = true, AOk1, AOk2, AOk3, AOk4;

            int ADevRange_I;
            N6900.APIInstrument.TDevCCRange ADevRange = (N6900.APIInstrument.TDevCCRange.H);
            // While FRegRange is still 0, the device range is not read and the high registers are
            // used.
            if (FRegRange > 0)
            {
                ARangeOk = FChl.HostChl.ReadInt(FRegRange, out ADevRange_I);
                // The conversion runs even when the read fails; a false ARangeOk only keeps the
                // combo unchanged.
                ADevRange = N6900.APIInstrument.NAPIConst.IntToDevCCRange(ADevRange_I);
            }

            // Any range other than L, including M, reads the high-range registers, matching
            // PutCmd.
            switch (ADevRange)
            {
                case N6900.APIInstrument.TDevCCRange.H:
                default:
                    AOk1 = ReadFloat(FRegHSetValue1, out AV1);
                    AOk2 = ReadFloat(FRegHSetValue2, out AV2);
                    AOk3 = ReadFloat(FRegHRate1, out AV3);
                    AOk4 = ReadFloat(FRegHRate2, out AV4);
                    break;
                case N6900.APIInstrument.TDevCCRange.L:
                    AOk1 = ReadFloat(FRegLSetValue1, out AV1);
                    AOk2 = ReadFloat(FRegLSetValue2, out AV2);
                    AOk3 = ReadFloat(FRegLRate1, out AV3);
                    AOk4 = ReadFloat(FRegLRate2, out AV4);
                    break;
            }
            // The combo shows the device range, so a later PutCmd picks the same register set.
            if (ARangeOk) cbbRange.Text = GetTextFromRange(ADevRange);

            int ADevValue_I;
            // The device's run mode number becomes the combo index directly; for example, 1
            // selects PULSE.
            if (ReadInt(FRegRunMode, out ADevValue_I))
                cbbRunMode.SelectedIndex = (ADevValue_I);

            //细节参数----------
            if (AOk1) PutEditValue(AV1, edtSetVal1, 2);
            if (AOk2) PutEditValue(AV2, edtSetVal2, 2);
            if (AOk3) PutEditValue(AV3, edtRate1Val, 2);
            if (AOk4) PutEditValue(AV4, edtRate2Val, 2);
            double ADevSetValue;
            // The time registers hold seconds; the editors show milliseconds.
            if (ReadFloat(FRegT1, out ADevSetValue))
                PutEditValue(ADevSetValue * 1000, edtT1, 2);
            if (ReadFloat(FRegT2, out ADevSetValue))
                PutEditValue(ADevSetValue * 1000, edtT2, 2);
        }
        /// <summary>
        /// Runs for each captured time slice. While the output is on, the range and run mode can't
        /// be changed; PutCmd then skips writing both, and TryCheckTJ skips the run mode check.
        /// </summary>
        public override void DoCapData(N6900.Host.TRXTimeSlice AObj)
        {

            cbbRange.Enabled = !AObj.IsON;
            cbbRunMode.Enabled = !AObj.IsON;

        }

        /// <summary>
        /// Writes the editors to the device in this order: range, run mode, set values, times,
        /// rates. The first failed write shows a message and returns false, and earlier writes stay
        /// in place. Only full success saves the editors through MgrData.
        /// </summary>
        public override bool PutCmd()
        {
            bool Ret = false;
            string AErr;

            int ADevRegIndex_1, ADevRegIndex_2, ADevRegIndex_3, ADevRegIndex_4;
            // The register set follows the range shown in the combo, not the one on the device: L
            // picks the low registers, and any other range picks the high ones.
            if (GetRangeFormStrB(cbbRange.Text) == N6900.APIInstrument.TDevCCRange.L)
            {
                ADevRegIndex_1 = FRegLSetValue1;
                ADevRegIndex_2 = FRegLSetValue2;
                ADevRegIndex_3 = FRegLRate1;
                ADevRegIndex_4 = FRegLRate2;
            }
            else
            {
                ADevRegIndex_1 = FRegHSetValue1;
                ADevRegIndex_2 = FRegHSetValue2;
                ADevRegIndex_3 = FRegHRate1;
                ADevRegIndex_4 = FRegHRate2;
            }

            // Skipped while the output is on, because DoCapData disables the combo then.
            if (cbbRange.Visible && cbbRange.Enabled)
            {
                if (!WriteDevRange(FRegRange, GetRangeFormStrB(cbbRange.Text)))
                {
                    _ChkRet(GetLabelHint(lblRange));
                    return Ret;
                }
            }
            if (cbbRunMode.Enabled)
            {
                int ADevValue_I = cbbRunMode.SelectedIndex;
                if (!WriteInt(FRegRunMode, ADevValue_I))
                {
                    _ChkRet(GetLabelHint(lblRunMode));
                    return Ret;
                }
            }
            // WriteFloat fills AErr, and the message puts it on a new line under the label hint.
            if (!WriteFloat(ADevRegIndex_1, GetEdtValue(edtSetVal1), out AErr))
            {
                _ChkRet(GetLabelHint(lblSetVal1) + "," + TAppPublic.C_Error + PubTypes.NewLines + AErr);
                return Ret;
            }
            if (!WriteFloat(ADevRegIndex_2, GetEdtValue(edtSetVal2), out AErr))
            {
                _ChkRet(GetLabelHint(lblSetVal2) + "," + TAppPublic.C_Error + PubTypes.NewLines + AErr);
                return Ret;
            }
            // The editors hold milliseconds and the registers hold seconds, so 5 ms is written as
            // 0.005.
            if (!WriteFloat(FRegT1, GetEdtValue(edtT1) / 1000, out AErr))
            {
                _ChkRet(GetLabelHint(lblT1) + "," + TAppPublic.C_Error + PubTypes.NewLines + AErr);
                return Ret;
            }
            if (!WriteFloat(FRegT2, GetEdtValue(edtT2) / 1000, out AErr))
            {
                _ChkRet(GetLabelHint(lblT2) + "," + TAppPublic.C_Error + PubTypes.NewLines + AErr);
                return Ret;
            }

            // Rates are optional: a hidden editor, or a value of 0 or below, leaves the device
            // rate as it was.
            if (edtRate1Val.Visible)
            {
                double ADevValue = GetEdtValue(edtRate1Val);
                if (ADevValue > 0)
                {
                    if (!WriteFloat(ADevRegIndex_3, ADevValue, out AErr))
                    {
                        _ChkRet(GetLabelHint(lblRate1Val) + "," + TAppPublic.C_Error + PubTypes.NewLines + AErr);
                        return Ret;
                    }
                }
            }
            if (edtRate2Val.Visible)
            {
                double ADevValue = GetEdtValue(edtRate2Val);
                if (ADevValue > 0)
                {
                    if (!WriteFloat(ADevRegIndex_4, ADevValue, out AErr))
                    {
                        _ChkRet(GetLabelHint(lblRate2Val) + "," + TAppPublic.C_Error + PubTypes.NewLines + AErr);
                        return Ret;
                    }
                }
            }
            // The editors are saved only here, so the stored values are always ones the device has
            // accepted.
            MgrData(false);
            return true;
            
        }

        /// <summary>
        /// Shows A1 as an information message; every PutCmd failure goes through it.
        /// </summary>
        private void _ChkRet(string A1)
        {
            FenveDor.PublicSys.InfMsg(A1);
        }
       
        /// <summary>
        /// Checks the editors before a send and stops at the first problem. It puts that control's
        /// label and error into AHint and returns false.
        /// </summary>
        public override bool TryCheckTJ(ref string AHint)
        {
            bool Ret = false;

            // The range is checked whenever the combo is visible, even while DoCapData keeps it
            // disabled.
            if (cbbRange.Visible && cbbRange.SelectedIndex < 0)
            {
                AHint = GetLabelHint(lblRange) + "," + TAppPublic.C_Error;
                return Ret;
            }
           
            if (cbbRunMode.Enabled && cbbRunMode.SelectedIndex < 0)
            {
                AHint = GetLabelHint(lblRunMode) + "," + TAppPublic.C_Error;
                return Ret;
            }

            string AErr;
            double ADevValue;
            //设置值范围

            N6900.APIInstrument.TDevCCRange ADevRange = GetRangeFormStrB(cbbRange.Text);
            // Both set values are checked against the limits of the selected range for the current
            // mode.
            ADevValue = GetEdtValue(edtSetVal1);
            if (!InRangeSetValue(ADevRange, ADevValue, out AErr))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal1), AErr);
                return Ret;
            }
            ADevValue = GetEdtValue(edtSetVal2);
            if (!InRangeSetValue(ADevRange, ADevValue, out AErr))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal2), AErr);
                return Ret;
            }

            // The time limits apply to the millisecond value the editor shows, before PutCmd
            // divides it by 1000.
            ADevValue = GetEdtValue(edtT1);
            if (!RangeConfig.InRangeCCDTime(ADevValue, out AErr))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblT1), AErr);
                return Ret;
            }
            ADevValue = GetEdtValue(edtT2);
            if (!RangeConfig.InRangeCCDTime(ADevValue, out AErr))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblT2), AErr);
                return Ret;
            }

                // Rate editors are checked only when visible. Unlike in PutCmd, a 0 here still
                // goes through InRangeSlew.
                if (edtRate1Val.Visible)
                {
                    ADevValue = GetEdtValue(edtRate1Val);
                    if (!InRangeSlew(ADevRange, ADevValue, out AErr))
                    {
                        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), AErr);
                        return Ret;
                    }
                }
                if (edtRate2Val.Visible)
                {
                    ADevValue = GetEdtValue(edtRate2Val);
                    if (!InRangeSlew(ADevRange, ADevValue, out AErr))
                    {
                        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), AErr);
                        return Ret;
                    }
                }
            
            return true;
        }
       /// <summary>
       /// Shows or hides only the send button; btnTrigger is left as it is.
       /// </summary>
       public override void PutVisiblePutBtn(bool AValue)
       {
           btnVI_Put.Visible = AValue;
       }
        #region 辅助方法

       /// <summary>
       /// Picks the RangeConfig limit check for the current mode; for any other mode it accepts the
       /// value with an empty error.
       /// </summary>
       private bool InRangeSetValue(N6900.APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
       {
           AErr = "";
           bool Ret = true;
           if (MF == N6900.APIInstrument.TDevModeFunc.CCD)
           {
               Ret = RangeConfig.InRangeA(ADevRange, AValue, out AErr);
           }
           else if (MF == N6900.APIInstrument.TDevModeFunc.CVD)
           {
               Ret = RangeConfig.InRangeV(ADevRange, AValue, out AErr);
           }
           else if (MF == N6900.APIInstrument.TDevModeFunc.CRD)
           {
               Ret = RangeConfig.InRangeR(ADevRange, AValue, out AErr);
           }
           return Ret;
       }

       /// <summary>
       /// Same dispatch as InRangeSetValue, but for slew rates.
       /// </summary>
       private bool InRangeSlew(N6900.APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
       {
           AErr = "";
           bool Ret = true;
           if (MF == N6900.APIInstrument.TDevModeFunc.CCD)
           {
               Ret = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
           }
           else if (MF == N6900.APIInstrument.TDevModeFunc.CVD)
           {
               Ret = RangeConfig.InRangeVSLEW(ADevRange, AValue, out AErr);
           }
           else if (MF == N6900.APIInstrument.TDevModeFunc.CRD)
           {
               Ret = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);//阻没有翻转
           }
           return Ret;
       }

        #endregion

        #region UI 自动生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer components before the base frame disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

     
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFCCD));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.edtCVSleep = new DevExpress.XtraEditors.TextEdit();
            this.lblCVSleep = new DevExpress.XtraEditors.LabelControl();
            this.edtT2 = new DevExpress.XtraEditors.TextEdit();
            this.lblT2 = new DevExpress.XtraEditors.LabelControl();
            this.edtT1 = new DevExpress.XtraEditors.TextEdit();
            this.lblT1 = new DevExpress.XtraEditors.LabelControl();
            this.edtSetVal2 = new DevExpress.XtraEditors.TextEdit();
            this.lblSetVal2 = new DevExpress.XtraEditors.LabelControl();
            this.cbbRunMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRunMode = new DevExpress.XtraEditors.LabelControl();
            this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRange = new DevExpress.XtraEditors.LabelControl();
            this.edtSetVal1 = new DevExpress.XtraEditors.TextEdit();
            this.lblSetVal1 = new DevExpress.XtraEditors.LabelControl();
            this.edtRate2Val = new DevExpress.XtraEditors.TextEdit();
            this.lblRate2Val = new DevExpress.XtraEditors.LabelControl();
            this.edtRate1Val = new DevExpress.XtraEditors.TextEdit();
            this.lblRate1Val = new DevExpress.XtraEditors.LabelControl();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.btnVI_Put = new DevExpress.XtraEditors.SimpleButton();
            this.btnTrigger = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCVSleep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtT2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtT1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRunMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).BeginInit();
            this.pnlBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.edtCVSleep);
            this.pnlWork.Controls.Add(this.lblCVSleep);
            this.pnlWork.Controls.Add(this.edtT2);
            this.pnlWork.Controls.Add(this.lblT2);
            this.pnlWork.Controls.Add(this.edtT1);
            this.pnlWork.Controls.Add(this.lblT1);
            this.pnlWork.Controls.Add(this.edtSetVal2);
            this.pnlWork.Controls.Add(this.lblSetVal2);
            this.pnlWork.Controls.Add(this.cbbRunMode);
            this.pnlWork.Controls.Add(this.lblRunMode);
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.edtSetVal1);
            this.pnlWork.Controls.Add(this.lblSetVal1);
            this.pnlWork.Controls.Add(this.edtRate2Val);
            this.pnlWork.Controls.Add(this.lblRate2Val);
            this.pnlWork.Controls.Add(this.edtRate1Val);
            this.pnlWork.Controls.Add(this.lblRate1Val);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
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
            // edtT2
            // 
            resources.ApplyResources(this.edtT2, "edtT2");
            this.edtT2.Name = "edtT2";
            // 
            // lblT2
            // 
            resources.ApplyResources(this.lblT2, "lblT2");
            this.lblT2.Name = "lblT2";
            // 
            // edtT1
            // 
            resources.ApplyResources(this.edtT1, "edtT1");
            this.edtT1.Name = "edtT1";
            // 
            // lblT1
            // 
            resources.ApplyResources(this.lblT1, "lblT1");
            this.lblT1.Name = "lblT1";
            // 
            // edtSetVal2
            // 
            resources.ApplyResources(this.edtSetVal2, "edtSetVal2");
            this.edtSetVal2.Name = "edtSetVal2";
            // 
            // lblSetVal2
            // 
            resources.ApplyResources(this.lblSetVal2, "lblSetVal2");
            this.lblSetVal2.Name = "lblSetVal2";
            // 
            // cbbRunMode
            // 
            resources.ApplyResources(this.cbbRunMode, "cbbRunMode");
            this.cbbRunMode.Name = "cbbRunMode";
            this.cbbRunMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbRunMode.Properties.Buttons"))))});
            this.cbbRunMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblRunMode
            // 
            resources.ApplyResources(this.lblRunMode, "lblRunMode");
            this.lblRunMode.Name = "lblRunMode";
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
            // edtSetVal1
            // 
            resources.ApplyResources(this.edtSetVal1, "edtSetVal1");
            this.edtSetVal1.Name = "edtSetVal1";
            // 
            // lblSetVal1
            // 
            resources.ApplyResources(this.lblSetVal1, "lblSetVal1");
            this.lblSetVal1.Name = "lblSetVal1";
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
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.btnTrigger);
            this.pnlBtn.Controls.Add(this.btnVI_Put);
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.pnlBtn.Name = "pnlBtn";
            // 
            // btnVI_Put
            // 
            resources.ApplyResources(this.btnVI_Put, "btnVI_Put");
            this.btnVI_Put.Name = "btnVI_Put";
            this.btnVI_Put.Click += new System.EventHandler(this.btnVI_Put_Click);
            // 
            // btnTrigger
            // 
            resources.ApplyResources(this.btnTrigger, "btnTrigger");
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.Click += new System.EventHandler(this.btnTrigger_Click);
            // 
            // FrameMFCCD
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlBtn);
            this.Name = "FrameMFCCD";
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCVSleep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtT2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtT1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRunMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).EndInit();
            this.pnlBtn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion


    }
}
