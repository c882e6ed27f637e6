/*
 * Edits one constant-mode function of the device (CC, CV, CR or CP) for a list of channels,
 * through a DevExpress dialog with a range combo, a set value, two slew-rate edits and, for CV
 * only, a delay edit. PutMF must run first: it picks the register numbers for the chosen mode and
 * relabels or hides controls. Every later step reads those register fields. MgrData copies the
 * same registers between the controls and each channel's INI store. ReadValueRange and
 * ReadSetValue pull live values from the hardware under the port lock. CheckTJ validates the
 * edits, and PutCmd then writes range, set value, rates and delay to the device in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CPub;
using FenveDor;
using CPubN611;
using CPubN611.APIInstrument;
using N61100;
using NXI3200.Host;

namespace NXI3200.UIHost
{
    /// <summary>
    /// FormMFCC 定模式操作框
    /// </summary>
    internal class FormMFCC : FormCustomMF
    {
        #region 私有变量
        /*** Reg命令 ***/
        private int    FRegRange;
        /// <summary>
        /// Register numbers for the high-range set value and slew rates. A value of 0 marks a
        /// register the current mode lacks, and the read, save and write paths test the rate-1
        /// field with &gt; 0 before touching either rate.
        /// </summary>
        private int    FRegHSetValue_f;
        private int    FRegHRate1_f;
        private int    FRegHRate2_f;
        private int    FRegLSetValue_f;
        private int    FRegLRate1_f;
        private int    FRegLRate2_f;

        /*** Binary命令 ***/
        private int FRegH_CVSleep;
        /// <summary>
        /// Set only in PutMF for CV mode. MgrData saves and restores the delay in the INI store
        /// under the high-range number FRegH_CVSleep alone.
        /// </summary>
        private int FRegL_CVSleep;
        #endregion

        #region 构造函数
        /// <summary>
        /// Wires the three buttons and hides the delay controls, which PutMF shows again for CV.
        /// </summary>
        public FormMFCC()
        {
            InitializeComponent();

            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            btnOK.Click += new System.EventHandler(btnOK_Click);
            btnApply.Click += new System.EventHandler(btnApply_Click);
            
            lblCVSleep.Visible = false;
            edtCVSleep.Visible = false;

            // The combo's item index doubles as the stored range value: MgrData saves
            // SelectedIndex and CheckTJ rejects -1. So the list order from LoadRangeStrList has to
            // stay stable.
            cbbRange.Properties.Items.Clear();
            var StrList = new TStringList();
            FormCustomMF.LoadRangeStrList(StrList);
            for (var i = 0; i < StrList.Count; i++)
                cbbRange.Properties.Items.Add(StrList[i]);
        }
        #endregion

        #region 重构函数
        /// <summary>
        /// Sets up the dialog for one mode. The label text is built in stages: mode text, then
        /// PutLabelHint, then the unit suffix appended after it.
        /// </summary>
        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);

            switch (AMF)
            {
                case TDevModeFunc.CC: lblSetVal.Text = LangMRs.FrameMFCC_CC; break;
                case TDevModeFunc.CV: lblSetVal.Text = LangMRs.FrameMFCC_CV; break;
                case TDevModeFunc.CR: lblSetVal.Text = LangMRs.FrameMFCC_CR; break;
                case TDevModeFunc.CP: lblSetVal.Text = LangMRs.FrameMFCC_CP; break;
            }
            
            PutLabelHint();

            switch (AMF)
            {
                case TDevModeFunc.CC: lblSetVal.Text += G_AppGlobal.GetDWA(true); break;
                case TDevModeFunc.CV: lblSetVal.Text += G_AppGlobal.GetDWV(true); break;
                case TDevModeFunc.CR: lblSetVal.Text += G_AppGlobal.GetDWR(true); break;
                case TDevModeFunc.CP: lblSetVal.Text += G_AppGlobal.GetDWP(true); break;
            }

            switch (AMF)
            {
                case TDevModeFunc.CC:
                case TDevModeFunc.CP:
                case TDevModeFunc.CR:
                    // Appended with += onto the designer text. CC, CP and CR share the GetRateA
                    // suffix, while CV uses GetRateV.
                    lblRate1Val.Text += G_AppGlobal.GetRateA(true);
                    lblRate2Val.Text += G_AppGlobal.GetRateA(true);
                    break;
                
                case TDevModeFunc.CV:
                    lblRate1Val.Text += G_AppGlobal.GetRateV(true);
                    lblRate2Val.Text += G_AppGlobal.GetRateV(true);
                    break;
            }

            /*** FRegH命令 ***/
            switch (AMF)
            {
                case TDevModeFunc.CC:
                    // Register numbers follow a per-mode decade: CC 10–17, CV 20–25, CP 30–37, CR
                    // 40–47. Range sits at x0, high set value at x1, high rates at x3/x4, low set
                    // value at x5 and low rates at x6/x7.
                    FRegRange = 10;  // 编程-恒定电流-量程，双量程
                    FRegHSetValue_f = 11;  // 编程-恒定电流-电流上限设定值
                    FRegHRate1_f = 13;  // 编程-恒定电流-上升斜率
                    FRegHRate2_f = 14;  // 编程-恒定电流-下降斜率
                    FRegLSetValue_f = 15;  // 编程-恒定电流-电流下限设定值
                    FRegLRate1_f = 16;  // 编程-恒定电流-上升斜率
                    FRegLRate2_f = 17;  // 编程-恒定电流-下降斜率
                    break;

                case TDevModeFunc.CV:
                    FRegRange = 20;  // 编程-恒定电压-量程，双量程
                    FRegHSetValue_f = 21;  // 编程-恒定电压-高电压设定值
                    // CV gets no slew registers; these zeros make MgrData, ReadSetValue and PutCmd
                    // skip both rates.
                    FRegHRate1_f = 0;  // 编程-恒定电压-上升斜率
                    FRegHRate2_f = 0;  // 编程-恒定电压-下降斜率
                    FRegLSetValue_f = 25;  // 编程-恒定电压-低电压设定值
                    FRegLRate1_f = 0;  // 编程-恒定电压-上升斜率
                    FRegLRate2_f = 0;  // 编程-恒定电压-下降斜率
                    break;

                case TDevModeFunc.CR:
                    FRegRange = 40;  // 编程-恒定电阻-量程，双量程
                    FRegHSetValue_f = 41;  // 编程-恒定电阻-电阻上限设定值
                    FRegHRate1_f = 43;  // 编程-恒定电流-上升斜率
                    FRegHRate2_f = 44;  // 编程-恒定电流-下降斜率
                    FRegLSetValue_f = 45;  // 编程-恒定电阻-电阻下限设定值
                    FRegLRate1_f = 46;  // 编程-恒定电流-上升斜率
                    FRegLRate2_f = 47;  // 编程-恒定电流-下降斜率
                    break;

                case TDevModeFunc.CP:
                    FRegRange = 30;  // 编程-恒定功率-量程，双量程
                    FRegHSetValue_f = 31;  // 编程-恒定功率-功率上限设定值
                    FRegHRate1_f = 33;  // 编程-恒定功率-上升斜率
                    FRegHRate2_f = 34;  // 编程-恒定功率-下降斜率
                    FRegLSetValue_f = 35;  // 编程-恒定功率-功率下限设定值
                    FRegLRate1_f = 36;  // 编程-恒定功率-上升斜率
                    FRegLRate2_f = 37;  // 编程-恒定功率-下降斜率
                    break;
            }
            
            /*** CV延时 ***/
            if (AMF == TDevModeFunc.CV)
            {
                // CV adds high and low delay registers 28 and 29 in place of the slew rates.
                FRegH_CVSleep = 28;  // 编程-恒定电压-高延时
                FRegL_CVSleep = 29;  // 编程-恒定电压-低延时
                lblRate1Val.Visible = false;
                edtRate1Val.Visible = false;
                lblRate2Val.Visible = false;
                edtRate2Val.Visible = false;
                lblCVSleep.Visible = true;
                edtCVSleep.Visible = true;

                // Moves the delay controls onto the row of the hidden rate-1 controls so no gap is
                // left.
                lblCVSleep.Top = lblRate1Val.Top;
                edtCVSleep.Top = edtRate1Val.Top;
            }
        }

        /// <summary>
        /// ARead true loads the controls from the channel's INI store; false saves the controls
        /// into it. The register numbers serve as keys. Set value and rates always use the
        /// high-range numbers, whichever range is selected.
        /// </summary>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            if (this.FRegRange > 0)
            {
                // Range is kept as the combo index, defaulting to 0 when the INI store has no
                // entry.
                if (ARead)
                    cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(this.FRegRange, 0);
                else
                    AChl.INIMgr.WriteRegValue(this.FRegRange, cbbRange.SelectedIndex);
            }

            /*** FRegH数据 ***/
            if (ARead)
            {
                // Missing INI entries show as "0". Rate 2 is handled together with rate 1 under
                // the rate-1 test.
                edtSetVal.Text = AChl.INIMgr.ReadRegValue(FRegHSetValue_f, "0");
                if (this.FRegHRate1_f > 0)
                {
                    edtRate1Val.Text = AChl.INIMgr.ReadRegValue(FRegHRate1_f, "0");
                    edtRate2Val.Text = AChl.INIMgr.ReadRegValue(FRegHRate2_f, "0");
                }
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegHSetValue_f, edtSetVal.Text);
                if (this.FRegHRate1_f > 0)
                {
                    AChl.INIMgr.WriteRegValue(FRegHRate1_f, edtRate1Val.Text);
                    AChl.INIMgr.WriteRegValue(FRegHRate2_f, edtRate2Val.Text);
                }
            }

            /*** CV延时数据 ***/
            if (this.FRegH_CVSleep > 0)
            {
                if (ARead)
                    edtCVSleep.Text = AChl.INIMgr.ReadRegValue(FRegH_CVSleep, "0");
                else
                    AChl.INIMgr.WriteRegValue(FRegH_CVSleep, edtCVSleep.Text);
            }
        }

        /// <summary>
        /// Reads the device range and then its values into the controls. FLockCtrl stays set for
        /// the whole call so that assigning cbbRange.Text does not fire cbbRange_EditValueChanged
        /// into a second ReadSetValue. The finally clears it even if a read throws.
        /// </summary>
        protected override void ReadValueRange(TChlPage AChl)
        {
            FLockCtrl = true;
            try
            {
                // With no range register the high range is assumed.
                var vRange = TDevCCRange.H;
                if (this.FRegRange > 0)
                {
                    int vInt;
                    // This read takes its own lock, so the port is free again before ReadSetValue
                    // locks it. A failed read keeps the saved range in its box.
                    vRange = FormCustomMF.GetRangeFormStrB(cbbRange.Text);
                    if (AChl.HostChl.ReadIntLock(this.FRegRange, out vInt))
                        vRange = NAPIConst.IntToDevCCRange(vInt);
                }

                cbbRange.Text = FormCustomMF.GetTextFromRange(vRange);
                ReadSetValue(AChl, vRange);
            }
            finally
            {
                FLockCtrl = false;
            }
        }

        /// <summary>
        /// Reads set value, rates and, for CV, delay for the given range. It holds the port lock
        /// across all reads and releases it in the finally even on an exception. Only a read that
        /// succeeded replaces the text in its edit.
        /// </summary>
        private void ReadSetValue(TChlPage AChl, TDevCCRange ARange)
        {
            double vFVal = 0;
            double vSlewVal1 = 0;
            double vSlewVal2 = 0;
            // A failed read keeps the saved value in its edit.
            bool vFValOk = true, vSlewVal1Ok = true, vSlewVal2Ok = true;

            AChl.HostChl.LockPort();
            try
            {
                switch (ARange)
                {
                    case TDevCCRange.H:
                        vFValOk = AChl.HostChl.ReadFloat(this.FRegHSetValue_f, out vFVal);
                        if (this.FRegHRate1_f > 0)
                        {
                            vSlewVal1Ok = AChl.HostChl.ReadFloat(this.FRegHRate1_f, out vSlewVal1);
                            vSlewVal2Ok = AChl.HostChl.ReadFloat(this.FRegHRate2_f, out vSlewVal2);
                        }
                        break;
                
                    case TDevCCRange.L:
                        vFValOk = AChl.HostChl.ReadFloat(this.FRegLSetValue_f, out vFVal);
                        if (FRegLRate1_f > 0)
                        {
                            vSlewVal1Ok = AChl.HostChl.ReadFloat(this.FRegLRate1_f, out vSlewVal1);
                            vSlewVal2Ok = AChl.HostChl.ReadFloat(this.FRegLRate2_f, out vSlewVal2);
                        }
                        break;
                }
                
                /*** 转换值 ***/
                if (MF == TDevModeFunc.CC) vFVal = G_AppGlobal.ATomA(vFVal);

                // The last argument differs per field: 3 for the set value, 1 for the rates, -1
                // for the integer delay.
                if (vFValOk) PutEditValue(vFVal, edtSetVal, 3);
                if (vSlewVal1Ok) PutEditValue(vSlewVal1, edtRate1Val, 1);
                if (vSlewVal2Ok) PutEditValue(vSlewVal2, edtRate2Val, 1);

                // Uses ReadInt rather than ReadIntLock because the port is already locked in this
                // method.
                if (this.FRegH_CVSleep > 0)
                {
                    int vInt = 0;
                    bool vIntOk = true;
                    switch (ARange)
                    {
                        case TDevCCRange.H:
                            // A range other than H or L reads nothing, and vIntOk stays true, so 0
                            // is shown.
                            vIntOk = AChl.HostChl.ReadInt(this.FRegH_CVSleep, out vInt);
                            break;

                        case TDevCCRange.L:
                            vIntOk = AChl.HostChl.ReadInt(this.FRegL_CVSleep, out vInt);
                            break;
                    }
                    if (vIntOk) PutEditValue(vInt, edtCVSleep, -1);
                }
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }
        #endregion

        #region 事件响应
        /// <summary>
        /// Re-reads the device values for a range the user picks, taken from the first channel
        /// only. With an empty channel list it does nothing.
        /// </summary>
        private void cbbRange_EditValueChanged(object sender, EventArgs e)
        {
            if (FLockCtrl) return;
            if (ChlList.Count > 0)
            {
                var vRange = FormCustomMF.GetRangeFormStrB(cbbRange.Text);
                ReadSetValue(ChlList[0], vRange);
            }
        }

        /// <summary>
        /// 检测录入数据是否合法
        /// </summary>
        protected override bool CheckTJ()
        {
            // Checks the fields in screen order and stops at the first failure. It shows one
            // message naming the field's label and returns false. -99 is the fallback passed to
            // GetEdtValue for every edit.
            var vRet = false;
            if (cbbRange.Visible && cbbRange.SelectedIndex < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblRange) + "," + TAppPublic.C_Error);
                return vRet;
            }

            // Each value is checked against the limits of the range currently chosen in the combo,
            // not the range on the device.
            var vDRange = FormCustomMF.GetRangeFormStrB(cbbRange.Text);
            var vInt = TAppDevExpress.GetEdtValue(edtSetVal, -99);
            var vErrStr = "";
            if (!InRangeSetValue(vDRange, vInt, out vErrStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal), vErrStr));
                return vRet;
            }
            // Rate checks depend on visibility, so CV, whose rate edits PutMF hides, skips them.
            if (edtRate1Val.Visible)
            {
                vInt = TAppDevExpress.GetEdtValue(edtRate1Val, -99);
                if (!InRangeSlew(vDRange, vInt, out vErrStr))
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), vErrStr));
                    return vRet;
                }
            }
            if (edtRate2Val.Visible)
            {
                vInt = TAppDevExpress.GetEdtValue(edtRate2Val, -99);
                if (!InRangeSlew(vDRange, vInt, out vErrStr))
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), vErrStr));
                    return vRet;
                }
            }

            // The delay is checked only in CV mode, using the shared limit from
            // TPubCustomHostChlRange.
            if ((this.FRegH_CVSleep > 0) && edtCVSleep.Visible)
            {
                if (!TPubCustomHostChlRange.InRangeCVSleep(TAppDevExpress.GetEdtValueInt(edtCVSleep, -99), ref vErrStr))
                {
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblCVSleep), vErrStr));
                    return vRet;
                }
            }
            return true;
        }

        /// <summary>
        /// 设置输入框值是否在CC/CV/CR/CP有效范围内
        /// </summary>
        private bool InRangeSetValue(TDevCCRange ADevRange, double AValue, out string AErr)
        {
            // Dispatches to the RangeConfig limit check for the current mode. A mode outside the
            // four returns true with an empty error.
            AErr = "";
            var vRet = true;
            if (MF == TDevModeFunc.CC)
                vRet = RangeConfig.InRangeA(ADevRange, AValue, out AErr);
            else if (MF == TDevModeFunc.CV)
                vRet = RangeConfig.InRangeV(ADevRange, AValue, out AErr);
            else if (MF == TDevModeFunc.CR)
                vRet = RangeConfig.InRangeR(ADevRange, AValue, out AErr);
            else if (MF == TDevModeFunc.CP)
                vRet = RangeConfig.InRangeP(ADevRange, AValue, out AErr);
            return vRet;
        }

        /// <summary>
        /// 设置输入框斜率值是否在CC/CR/CP有效范围内
        /// </summary>
        private bool InRangeSlew(TDevCCRange ADevRange, double AValue, out string AErr)
        {
            // CC, CR and CP all go through InRangeASLEW. CV, or any other mode, passes with an
            // empty error.
            AErr = "";
            var vRet = true;
            if (MF == TDevModeFunc.CC)
                vRet = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
            else if (MF == TDevModeFunc.CR)
                vRet = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
            else if (MF == TDevModeFunc.CP)
                vRet = RangeConfig.InRangeASLEW(ADevRange, AValue, out AErr);
            return vRet;
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            // Writes the dialog's values to one channel's device. The values go in a fixed order,
            // and the method returns false with AErrStr naming the failing field. Writes that
            // succeeded before a failure are not undone.
            var vRet = false;
			int vSetValueReg, vRate1Reg, vRate2Reg;

            var vRange = FormCustomMF.GetRangeFormStrB(cbbRange.Text);
            // Any range other than L, including one parsed from unexpected combo text, uses the
            // high-range registers.
            if (vRange == TDevCCRange.L)
            {
                vSetValueReg = this.FRegLSetValue_f;
                vRate1Reg = this.FRegLRate1_f;
                vRate2Reg = this.FRegLRate2_f;
            }
            else
            {
                vSetValueReg = this.FRegHSetValue_f;
                vRate1Reg = this.FRegHRate1_f;
                vRate2Reg = this.FRegHRate2_f;
            }

            // One lock covers the whole write sequence. The finally unlocks on every early return
            // as well.
            AChl.HostChl.LockPort();
            try
            {
                /*** Range ***/
                if (cbbRange.Visible && cbbRange.Enabled)
                {
                    // Skipped when the combo is hidden or disabled, and the device range is then
                    // left as it is.
                    vRet = FormCustomMF.WriteDevRange(AChl, this.FRegRange, vRange);
                    if (!vRet)
                    {
                        AErrStr = GetLabelHint(lblRange) + PubTypes.NewLines + TAppPublic.C_Error;
                        return vRet;
                    }
                }

                /*** SetValue  ***/
                string vErrStr;
                var vFVal = TAppDevExpress.GetEdtValue(edtSetVal, -99);
                // The CC set value goes through mAToA, the reverse of the ATomA applied in
                // ReadSetValue.
                if (MF == TDevModeFunc.CC) vFVal = G_AppGlobal.mAToA(vFVal);
                vRet = AChl.HostChl.WriteFloat(vSetValueReg, vFVal, out vErrStr, "");
                if (!vRet)
                {
                    AErrStr = GetLabelHint(lblSetVal) + PubTypes.NewLines + vErrStr;
                    return vRet;
                }

                /*** Rate1 ***/
                if (edtRate1Val.Visible && (vRate1Reg > 0))
                {
                    vRet = AChl.HostChl.WriteFloat(vRate1Reg, TAppDevExpress.GetEdtValue(edtRate1Val, -99), out vErrStr, "");
                    if (!vRet)
                    {
                        AErrStr = GetLabelHint(lblRate1Val) + PubTypes.NewLines + vErrStr;
                        return vRet;
                    }
                }

                /* Rate2 */
                if (edtRate2Val.Visible && vRate2Reg > 0)
                {
                    vRet = AChl.HostChl.WriteFloat(vRate2Reg, TAppDevExpress.GetEdtValue(edtRate2Val, -99), out vErrStr, "");
                    if (!vRet)
                    {
                        AErrStr = GetLabelHint(lblRate2Val) + PubTypes.NewLines + vErrStr;
                        return vRet;
                    }
                }
                
                /*** CVSleep ***/
                if (this.FRegH_CVSleep > 0)
                {
                    // Picks the delay register by range, as ReadSetValue does: 29 for L and 28
                    // otherwise.
                    int vReg;
                    if (vRange == TDevCCRange.L) vReg = this.FRegL_CVSleep;
                    else vReg = this.FRegH_CVSleep;
                    vRet = AChl.HostChl.WriteInt(vReg, TAppDevExpress.GetEdtValueInt(edtCVSleep, -99), out vErrStr);
                    if (!vRet)
                    {
                        AErrStr = GetLabelHint(lblCVSleep) + PubTypes.NewLines + vErrStr;
                        return vRet;
                    }
                }

                // Reached only when every write that applied has succeeded, which also covers the
                // case where the range write is skipped.
                vRet = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            
            return vRet;
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Designer-made controls. They are created and placed in InitializeComponent, and their
        /// size, position and text come from the form's resources.
        /// </summary>
        private System.ComponentModel.IContainer components;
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
        private DevExpress.XtraEditors.TextEdit edtCVSleep;
        private DevExpress.XtraEditors.LabelControl lblCVSleep;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when disposing, then lets the base form
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout comes from resources. The range combo gets DisableTextEditor, so its text is
        /// always one of the loaded items. Its EditValueChanged handler is wired here, while the
        /// constructor wires the three buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFCC));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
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
            this.cbbRange.EditValueChanged += new System.EventHandler(this.cbbRange_EditValueChanged);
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
            // FormMFCC
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFCC";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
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
