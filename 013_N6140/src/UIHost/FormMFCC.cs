/*
 * Edits the range, set value, rise and fall slopes and readback range of one device mode function
 * (CC, CV, CP or CR) for one or more channels, then writes them to the instrument. PutMF should be
 * called before PutChl, because it fills the register-number fields that PutChl then uses, through
 * MgrData, to load the first channel's saved values. Apply and OK both run PutOK, which validates
 * the inputs, then inside BeginCmd/EndCmd checks the power limit, writes the registers through
 * PutCmd and saves the values for each channel in turn. Tests are started only after every channel
 * has succeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CPub;
using DevExpress.XtraEditors;
using FenveDor;
using N6140.Config;
using N6140.Host;
using N6140.APIInstrument;

namespace N6140.UIHost
{
    /// <summary>
    /// Modal dialog that the host reaches through IFormMFInterface; one instance serves whichever
    /// mode PutMF selects.
    /// </summary>
    internal class FormMFCC : TCustomDlgFormV2,IFormMFInterface
    {
        #region 私有域
        /// <summary>
        /// Channels the settings are applied to; filled by PutChl, where a non-null list replaces a
        /// single channel.
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// Mode chosen in PutMF; it picks the power-limit formula in CheckTJ_MaxP and is sent by
        /// PutCmd when a channel is off.
        /// </summary>
        private N6140.APIInstrument.TDevModeFunc FMF;
        /// <summary>
        /// Register numbers are assigned only in PutMF, per mode; they serve both as INIMgr keys
        /// and as HostChl write addresses, so they link saved settings to hardware registers.
        /// </summary>
        private int FRegSet_n_Range;            //电流量程
        private int FRegSet1_n_RangeTwo;        //电压回显量程
        private int FRegSet_f_SetValue;         //设置值
        private int FRegSet_f_Slope1;
        private int FRegSet_f_Slope2;
        /// <summary>
        /// Left at 0 unless PutMF sets it; PutCmd skips the write when the value is not above zero.
        /// </summary>
        private int FRegSet_f_OnTime;
        /// <summary>
        /// Remembered so PutMF can tell after all branches whether the slope rows were hidden, and
        /// so relocate the readback-range row.
        /// </summary>
        private bool FVisibleSlope;
        private bool FVisibleRange;
        /// <summary>
        /// Parallel to the cbbRange items: the combo index selects the ID sent to the device, e.g.
        /// index 1 gives 0x01.
        /// </summary>
        List<int> FRangeIDList;                 //量程ID列表
        List<int> FRangeTwoIDList;              //回显量程ID
        #endregion

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private System.Windows.Forms.Label lblSlope1;
        private System.Windows.Forms.Label lblSetValue;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.TextEdit edtSetValue;
        private DevExpress.XtraEditors.TextEdit edtSlope1;
        private DevExpress.XtraEditors.TextEdit edtSlope2;
        private System.Windows.Forms.Label lblSlope2;
        private System.Windows.Forms.Label lblRangeTwo;
        private System.Windows.Forms.Label lblRange;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRangeTwo;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRange;

        /// <summary>
        /// The combo items and ID lists are filled in the same order so that index i in each combo
        /// matches entry i in its ID list.
        /// </summary>
        public FormMFCC()
		{
            InitializeComponent();
            this.PutLabelHint();
            FChlList = new TChlPageList();

            FRangeIDList = new List<int>();
            FRangeTwoIDList = new List<int>();

            //电流量程
            cbbRange.Properties.Items.Clear();
            cbbRange.Properties.Items.Add("大量程");
            FRangeIDList.Add(0x02);
            cbbRange.Properties.Items.Add("小量程");
            FRangeIDList.Add(0x01);

            //电压回显量程
            cbbRangeTwo.Properties.Items.Clear();
            cbbRangeTwo.Properties.Items.Add("大量程");
            FRangeTwoIDList.Add(0x02);
            cbbRangeTwo.Properties.Items.Add("小量程");
            FRangeTwoIDList.Add(0x01);

            // Both rows start visible; PutMF hides them per mode or for the N8091 variant.
            _PutVisibleSlope(true);
            _PutVisibleRange(true);
        }

        //得到量程ID
        private int GetRangeID()
        {
            // -1 is returned when nothing is selected, so callers never index the list with a
            // negative value.
            int rResult = -1;
            if (cbbRange.SelectedIndex >= 0)
            {
                rResult = FRangeIDList[cbbRange.SelectedIndex];
            }
            return rResult;
        }

        /// <summary>
        /// Same mapping as GetRangeID, applied to the readback-range combo and FRangeTwoIDList.
        /// </summary>
        private int GetRangeTwoID()
        {
            int rResult = -1;
            if (cbbRangeTwo.SelectedIndex >= 0)
            {
                rResult = FRangeTwoIDList[cbbRangeTwo.SelectedIndex];
            }
            return rResult;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open when validation or any write fails, so the user can correct
            // the input.
            if (PutOK()) this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Applies without closing; the same validation and writes as OK.
            PutOK();
        }

        /// <summary>
        /// Stops at the first failing field and shows that field's label with the error text. A
        /// hidden range combo or hidden slope field is skipped. The set value is always checked:
        /// GetEdtValue is given -99 as its second argument, and any result below zero is rejected.
        /// The readback combo is checked even when hidden.
        /// </summary>
        private bool CheckTJ()
        {
            bool rResult = false;
            if (cbbRange.Visible && this.cbbRange.SelectedIndex < 0)
            {
                PublicSys.InfMsg(this.GetLabelHint(this.lblRange) + "," + TAppPublic.C_Error);
                return rResult;
            }
            if (TAppDevExpress.GetEdtValue(edtSetValue, -99) < 0)
            {
                PublicSys.InfMsg(this.GetLabelHint(this.lblSetValue) + "," + TAppPublic.C_Error);
                return rResult;
            }
            if (edtSlope1.Visible && TAppDevExpress.GetEdtValue(edtSlope1, -99) < 0)
            {
                PublicSys.InfMsg(this.GetLabelHint(this.lblSlope1) + "," + TAppPublic.C_Error);
                return rResult;
            }
            if (edtSlope2.Visible && TAppDevExpress.GetEdtValue(edtSlope2, -99) < 0)
            {
                PublicSys.InfMsg(this.GetLabelHint(this.lblSlope2) + "," + TAppPublic.C_Error);
                return rResult;
            }
            if (this.cbbRangeTwo.SelectedIndex < 0)
            {
                PublicSys.InfMsg(this.GetLabelHint(this.lblRangeTwo) + "," + TAppPublic.C_Error);
                return rResult;
            }
            rResult = true;
            return rResult;
        }

        /// <summary>
        /// ARead loads the controls from the channel's INIMgr, defaulting to index 0 and text "0";
        /// otherwise it saves them. Combos are stored by index, not by device ID, so reordering the
        /// items would change how saved values are read back.
        /// </summary>
        private void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                this.cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegSet_n_Range, 0);
                this.edtSetValue.Text = AChl.INIMgr.ReadRegValue(FRegSet_f_SetValue, "0");
                this.edtSlope1.Text = AChl.INIMgr.ReadRegValue(FRegSet_f_Slope1, "0");
                this.edtSlope2.Text = AChl.INIMgr.ReadRegValue(FRegSet_f_Slope2, "0");
                this.cbbRangeTwo.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegSet1_n_RangeTwo, 0);
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegSet_n_Range, this.cbbRange.SelectedIndex);
                AChl.INIMgr.WriteRegValue(FRegSet_f_SetValue, this.edtSetValue.Text);
                AChl.INIMgr.WriteRegValue(FRegSet_f_Slope1, this.edtSlope1.Text);
                AChl.INIMgr.WriteRegValue(FRegSet_f_Slope2, this.edtSlope2.Text);
                AChl.INIMgr.WriteRegValue(FRegSet1_n_RangeTwo, this.cbbRangeTwo.SelectedIndex);
            }
        }

        /// <summary>
        /// Shows or hides both slope labels and editors together; PutCmd and CheckTJ test
        /// edtSlope1/edtSlope2.Visible to decide whether to validate and write them.
        /// </summary>
        private void _PutVisibleSlope(bool AValue)
        {
            this.FVisibleSlope = AValue;
            this.lblSlope1.Visible = AValue;
            this.edtSlope1.Visible = AValue;
            this.lblSlope2.Visible = AValue;
            this.edtSlope2.Visible = AValue;
        }

        /// <summary>
        /// Hiding the range row also stops PutCmd from writing the range register, because it
        /// checks Visible.
        /// </summary>
        private void _PutVisibleRange(bool AValue)
        {
            this.FVisibleRange = AValue;
            this.lblRange.Visible = AValue;
            this.cbbRange.Visible = AValue;
        }

        /// <summary>
        /// Sets the labels, appends the unit to the existing set-value label text, and assigns each
        /// mode's register numbers: CC uses 30–39, CV 10–19, CP 50–59, CR 70–79. CP and CR hide the
        /// slopes and leave the slope registers unset.
        /// </summary>
        public void PutMF(TDevModeFunc AMF)
        {
            this.FMF = AMF;
            if (AMF == TDevModeFunc.CC)
            {
                this.lblRange.Text = "设定电流量程";
                this.lblSetValue.Text = this.lblSetValue.Text + TAppPublic.GetADW(true);

                lblSlope1.Text = lblSlope1.Text + "(A/ms)";
                lblSlope2.Text = lblSlope2.Text + "(A/ms)";

                this.lblRangeTwo.Text = "电压回显量程";

                this.FRegSet_n_Range = 30;
                this.FRegSet_f_SetValue = 31;
                this.FRegSet_f_Slope1 = 33;
                this.FRegSet_f_Slope2 = 34;
                this.FRegSet1_n_RangeTwo = 39;
                this.FRegSet_f_OnTime = 32;
                
            }
            else if (AMF == TDevModeFunc.CV)
            {
                this.lblRange.Text = "设定电压量程";
                this.lblSetValue.Text = this.lblSetValue.Text + TAppPublic.GetVDW(true);

                this.lblSlope1.Text = this.lblSlope1.Text + "(V/ms)";
                this.lblSlope2.Text = this.lblSlope2.Text + "(V/ms)";

                this.lblRangeTwo.Text = "电流回显量程";

                this.FRegSet_n_Range = 10;
                this.FRegSet_f_SetValue = 11;
                this.FRegSet_f_Slope1 = 13;
                this.FRegSet_f_Slope2 = 14;
                this.FRegSet1_n_RangeTwo = 19;
                this.FRegSet_f_OnTime = 12;
            }
            else if (AMF == TDevModeFunc.CP)
            {
                this.lblRange.Text = "设定电流量程";
                this.lblSetValue.Text = this.lblSetValue.Text + TAppPublic.GetPDW(true);
                this.lblRangeTwo.Text = "电压回显量程";

                this._PutVisibleSlope(false);

                this.FRegSet_n_Range = 50;
                this.FRegSet_f_SetValue = 51;
                this.FRegSet1_n_RangeTwo = 59;
                this.FRegSet_f_OnTime = 52;


            }
            else if (AMF == TDevModeFunc.CR)
            {
                this.lblRange.Text = "设定电流量程";
                this.lblSetValue.Text = this.lblSetValue.Text + TAppPublic.GetRDW(true);
                this.lblRangeTwo.Text = "电压回显量程";

                this._PutVisibleSlope(false);

                this.FRegSet_n_Range = 70;
                this.FRegSet_f_SetValue = 71;
                this.FRegSet1_n_RangeTwo = 79;
                this.FRegSet_f_OnTime = 72;
            }
            // The N8091 variant hides slopes and the range row regardless of mode.
            if (G_AppGlobal.IsN8091)
            {
                _PutVisibleSlope(false);
                _PutVisibleRange(false);
            }
            if (!this.FVisibleSlope)
            {
                // Moves the readback-range row into the gap left by the hidden first slope row.
                this.lblRangeTwo.Location = lblSlope1.Location;
                this.cbbRangeTwo.Location = edtSlope1.Location;
            }
        }

        public bool VisiblePortName { get; set; }

        /// <summary>
        /// If both arguments are non-null, the list wins because it clears and replaces the single
        /// channel. The caption and the enabled state of the range combo are set only when exactly
        /// one channel results. Values always load from the first channel.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            if (AChl != null)
            {
                FChlList.Clear();
                FChlList.Add(AChl);
            }
            if (AList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }
            if (FChlList.Count == 1)
            {
                this.Text = this.Text + "[" + FChlList[0].DevID.GetCaption() + "]";
                UpdateCtrlZT(FChlList[0]);
            }
            if (FChlList.Count > 0)
            {
                MgrData(true, FChlList[0]);
            }
        }

        /// <summary>
        /// A channel that is not on is first switched to FMF; if that fails, it returns false with
        /// an empty error string. The port is locked for all writes and unlocked in finally, even
        /// on an early return. Each failed write returns at once with the field label and the
        /// device message, so earlier registers may already have been written.
        /// </summary>
        private bool PutCmd(TChlPage AChl, out String AErrStr)
        {
            bool rResult = false;
            AErrStr = "";
            if (!AChl.IsON)
            {
                rResult = AChl.HostChl.PutModeFunc(this.FMF);
                if (!rResult) return rResult;

            }
            AChl.HostChl.LockPort();
            try
            {
                String lStr;
                int lN;
                // UpdateCtrlZT disables the combo while the channel is on, so the range is not
                // rewritten during output.
                if (this.cbbRange.Enabled && this.cbbRange.Visible)
                {
                    lN = this.GetRangeID();
                    rResult = AChl.HostChl.WriteInteger(this.FRegSet_n_Range, lN, out lStr);
                    if (!rResult)
                    {
                        AErrStr = this.GetLabelHint(this.lblRange) + PubTypes.NewLines + lStr;
                        return rResult;
                    }
                }
                rResult = AChl.HostChl.WriteFloat(this.FRegSet_f_SetValue, TAppDevExpress.GetEdtValue(this.edtSetValue, -99), out lStr);
                if (!rResult)
                {
                    AErrStr = this.GetLabelHint(this.lblSetValue) + PubTypes.NewLines + lStr;
                    return rResult;
                }
                if (this.edtSlope1.Visible)
                {
                    rResult = AChl.HostChl.WriteFloat(this.FRegSet_f_Slope1, TAppDevExpress.GetEdtValue(this.edtSlope1, -99), out lStr);
                    if (!rResult)
                    {
                        AErrStr = this.GetLabelHint(this.lblSlope1) + PubTypes.NewLines + lStr;
                        return rResult;
                    }
                }
                if (this.edtSlope2.Visible)
                {
                    rResult = AChl.HostChl.WriteFloat(this.FRegSet_f_Slope2, TAppDevExpress.GetEdtValue(this.edtSlope2, -99), out lStr);
                    if (!rResult)
                    {
                        AErrStr = this.GetLabelHint(this.lblSlope2) + PubTypes.NewLines + lStr;
                        return rResult;
                    }
                }
                if (this.cbbRangeTwo.Enabled && this.cbbRangeTwo.Visible)
                {
                    lN = this.GetRangeTwoID();
                    rResult = AChl.HostChl.WriteInteger(this.FRegSet1_n_RangeTwo, lN, out lStr);
                    if (!rResult)
                    {
                        AErrStr = this.GetLabelHint(this.lblRangeTwo) + PubTypes.NewLines + lStr;
                        return rResult;
                    }
                }
                // The result of this write is not checked, so it cannot fail the command.
                if (this.FRegSet_f_OnTime > 0)
                {
                    AChl.HostChl.WriteInteger(this.FRegSet_f_OnTime, 0);
                }
                rResult = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }

            return rResult;
        }

        /// <summary>
        /// Validation runs once for the form; then each channel is power-checked, written and saved
        /// in order. A failure returns early, but finally still calls EndCmd; channels handled
        /// before the failure keep their written and saved settings, and no test starts.
        /// </summary>
        private bool PutOK()
        {
            bool rResult = false;
            if (!CheckTJ()) return rResult;

            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    TChlPage lChl = FChlList[i];
                    String lStr;
                    if (!this.CheckTJ_MaxP(lChl))
                    {
                        FenveDor.PublicSys.InfMsg(lChl.DevID.GetCaption() +
                            PubTypes.NewLines + "设定值超过允许的最大功率");
                        return rResult;
                    }
                    if (!PutCmd(lChl, out lStr))
                    {
                        FenveDor.PublicSys.InfMsg(lChl.DevID.GetCaption() +
                            TAppPublic.C_Error + PubTypes.NewLines + lStr);
                        return rResult;
                    }
                    else
                    {
                        MgrData(false, lChl);
                    }
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            // Reached only when every channel succeeded; tests start after EndCmd, outside the
            // command bracket.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StartTest();
            }
            // Marks that settings were applied; OK and Apply both set it.
            this.FIsUpdate = true;
            return true;
        }

        /// <summary>
        /// Passes when the limit is disabled or the mode is CP or CR. For CC the set current times
        /// the measured voltage is compared with PMax; for CV the set voltage times the measured
        /// current. Example: 2 A at a measured 10 V gives 20, which passes only if PMax is at least
        /// 20.
        /// </summary>
        private bool CheckTJ_MaxP(TChlPage AChl)
        {
            if (!AfxAppConfig.EnabledMaxP) return true;
            bool rResult = true;
            double lValue = TAppDevExpress.GetEdtValue(this.edtSetValue, -99);
            if (this.FMF == TDevModeFunc.CC)
            {
                rResult = Math.Abs(AChl.CapData.VValue * lValue) <= AChl.HostChl.PMax;
            }
            else if (this.FMF == TDevModeFunc.CV)
            {
                rResult = Math.Abs(AChl.CapData.AValue * lValue) <= AChl.HostChl.PMax;
            }
            return rResult;
        }

        /// <summary>
        /// Locks the range while the channel is on, matching the Enabled check in PutCmd.
        /// </summary>
        private void UpdateCtrlZT(TChlPage AChl)
        {
            this.cbbRange.Enabled = !AChl.IsON;
        }

        /// <summary>
        /// Standard designer dispose: releases the components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout; the control positions here are the ones PutMF copies when it
        /// moves the readback row.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.lblRangeTwo = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.cbbRangeTwo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtSlope2 = new DevExpress.XtraEditors.TextEdit();
            this.lblSlope2 = new System.Windows.Forms.Label();
            this.edtSlope1 = new DevExpress.XtraEditors.TextEdit();
            this.edtSetValue = new DevExpress.XtraEditors.TextEdit();
            this.lblSlope1 = new System.Windows.Forms.Label();
            this.lblSetValue = new System.Windows.Forms.Label();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRangeTwo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSlope2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSlope1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(127, 297);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(208, 297);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.Controls.Add(this.lblRangeTwo);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.cbbRangeTwo);
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.edtSlope2);
            this.pnlWork.Controls.Add(this.lblSlope2);
            this.pnlWork.Controls.Add(this.edtSlope1);
            this.pnlWork.Controls.Add(this.edtSetValue);
            this.pnlWork.Controls.Add(this.lblSlope1);
            this.pnlWork.Controls.Add(this.lblSetValue);
            this.pnlWork.Location = new System.Drawing.Point(13, 10);
            this.pnlWork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(271, 282);
            this.pnlWork.TabIndex = 0;
            // 
            // lblRangeTwo
            // 
            this.lblRangeTwo.AutoSize = true;
            this.lblRangeTwo.Location = new System.Drawing.Point(14, 178);
            this.lblRangeTwo.Name = "lblRangeTwo";
            this.lblRangeTwo.Size = new System.Drawing.Size(55, 14);
            this.lblRangeTwo.TabIndex = 8;
            this.lblRangeTwo.Text = "回显量程";
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(14, 8);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(31, 14);
            this.lblRange.TabIndex = 0;
            this.lblRange.Text = "量程";
            // 
            // cbbRangeTwo
            // 
            this.cbbRangeTwo.Location = new System.Drawing.Point(14, 195);
            this.cbbRangeTwo.Name = "cbbRangeTwo";
            this.cbbRangeTwo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbRangeTwo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbRangeTwo.Size = new System.Drawing.Size(239, 20);
            this.cbbRangeTwo.TabIndex = 9;
            // 
            // cbbRange
            // 
            this.cbbRange.Location = new System.Drawing.Point(14, 25);
            this.cbbRange.Name = "cbbRange";
            this.cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbRange.Size = new System.Drawing.Size(239, 20);
            this.cbbRange.TabIndex = 1;
            // 
            // edtSlope2
            // 
            this.edtSlope2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtSlope2.EditValue = "0";
            this.edtSlope2.Location = new System.Drawing.Point(14, 152);
            this.edtSlope2.Margin = new System.Windows.Forms.Padding(2);
            this.edtSlope2.Name = "edtSlope2";
            this.edtSlope2.Size = new System.Drawing.Size(242, 20);
            this.edtSlope2.TabIndex = 7;
            // 
            // lblSlope2
            // 
            this.lblSlope2.AutoSize = true;
            this.lblSlope2.Location = new System.Drawing.Point(14, 136);
            this.lblSlope2.Name = "lblSlope2";
            this.lblSlope2.Size = new System.Drawing.Size(55, 14);
            this.lblSlope2.TabIndex = 6;
            this.lblSlope2.Text = "下降斜率";
            // 
            // edtSlope1
            // 
            this.edtSlope1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtSlope1.EditValue = "0";
            this.edtSlope1.Location = new System.Drawing.Point(14, 110);
            this.edtSlope1.Margin = new System.Windows.Forms.Padding(2);
            this.edtSlope1.Name = "edtSlope1";
            this.edtSlope1.Size = new System.Drawing.Size(242, 20);
            this.edtSlope1.TabIndex = 5;
            // 
            // edtSetValue
            // 
            this.edtSetValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtSetValue.EditValue = "0";
            this.edtSetValue.Location = new System.Drawing.Point(14, 68);
            this.edtSetValue.Margin = new System.Windows.Forms.Padding(2);
            this.edtSetValue.Name = "edtSetValue";
            this.edtSetValue.Size = new System.Drawing.Size(242, 20);
            this.edtSetValue.TabIndex = 3;
            // 
            // lblSlope1
            // 
            this.lblSlope1.AutoSize = true;
            this.lblSlope1.Location = new System.Drawing.Point(14, 94);
            this.lblSlope1.Name = "lblSlope1";
            this.lblSlope1.Size = new System.Drawing.Size(55, 14);
            this.lblSlope1.TabIndex = 4;
            this.lblSlope1.Text = "上升斜率";
            // 
            // lblSetValue
            // 
            this.lblSetValue.AutoSize = true;
            this.lblSetValue.Location = new System.Drawing.Point(14, 52);
            this.lblSetValue.Name = "lblSetValue";
            this.lblSetValue.Size = new System.Drawing.Size(43, 14);
            this.lblSetValue.TabIndex = 2;
            this.lblSetValue.Text = "设定值";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(13, 297);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "应用(&A)";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FormMFCC
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(295, 331);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.Name = "FormMFCC";
            this.Text = "设置";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRangeTwo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSlope2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSlope1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetValue.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #region IFormMFInterface 成员

        /// <summary>
        /// Explicit interface member that forwards to the form's own modal ShowDialog.
        /// </summary>
        DialogResult IFormMFInterface.ShowDialog()
        {
            return this.ShowDialog();
        }

        #endregion
    }
}
