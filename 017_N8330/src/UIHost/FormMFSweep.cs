/*
 * A dialog for a sweep device mode that collects voltage, current, current range, mode, step and
 * timing values and applies them to one or more channels. PutChl must run first: it fills the
 * channel list and the range choices from the first channel, and loads that channel's stored
 * values into the editors. On OK or Apply, PutOK checks the inputs, writes every value to each
 * channel's device registers under a port lock, and saves them per channel. Each register number
 * is used both as the device write address and as the key for the stored value, so reads and
 * writes stay paired.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenveDor;
using CPubBattery;
using CPub;
using N8330.Host;
using CSTX;

namespace N8330.UIHost
{
    internal class FormMFSweep : TCustomDlgFormV2, IFormMF
    {
        /// <summary>
        /// Channels that Apply targets, filled by PutChl; CheckTJ and the range list use only entry
        /// 0.
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// Device range codes, kept in the same order as cbbARange items, so a combo index maps to
        /// the code that PutCmd writes.
        /// </summary>
        private List<int> FARangeList;      //电流量程的范围描叙

        /// <summary>
        /// Comes from the first channel's DLRangeTwoEnabled; it controls both whether the range row
        /// is shown and whether the range register is written.
        /// </summary>
        private bool FVisibleARange;        //电流低量程是否可修改

        /// <summary>
        /// The mode function that PutCmd switches a channel to before writing, and only when that
        /// channel is not on.
        /// </summary>
        private CPubBattery.APIInstrument.TDevModeFunc FMF;
        //寄存器
        private int FRegSetV;       //电压
        /// <summary>
        /// Register numbers below are set in the constructor and used by MgrData for storage and by
        /// PutCmd for device writes.
        /// </summary>
        private int FRegSetA;       //电流
        private int FRegSetRange_n;     //高量程/低量程 切换
        private int FRegMode_n;
        private int FRegStepV_f;
        private int FRegStepTime_f;
        private int FRegPropV_f;
        private int FRegStopRelayTime_f;
        #region 窗体设计器生成代码

        public FormMFSweep()
            : base()
        {
            //该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
            PutLabelHint();
            FChlList = new TChlPageList();
            FARangeList = new List<int>();
            // Each label gets the text returned by G_AppGlobal appended to its designer text.
            lblSetV.Text = lblSetV.Text + G_AppGlobal.GetDWV(true);
            lblSetA.Text = lblSetA.Text + G_AppGlobal.GetDWA(true);
            lblStepV.Text = lblStepV.Text + G_AppGlobal.GetDWV(true);
            lblStepTime.Text = lblStepTime.Text + G_AppGlobal.GetDWTs(true);
            lblPropV.Text = lblPropV.Text + G_AppGlobal.GetDWV(true);
            lblStopRelayTime.Text = lblStopRelayTime.Text + G_AppGlobal.GetDWTs(true);
            FRegSetV = 8;
            FRegSetA = 9;
            FRegSetRange_n = 44;
            FRegMode_n = 61;
            FRegStepV_f = 62;
            FRegStepTime_f = 63;
            FRegPropV_f = 64;
            FRegStopRelayTime_f = 65;
            // Leaves the range combo empty until PutChl loads choices from a channel.
            ClearRangeList();
        }

        public void PutMF(CPubBattery.APIInstrument.TDevModeFunc AMF)
        {
            // PutCmd later passes this value to PutModeFunc.
            FMF = CPubBattery.APIInstrument.TDevModeFunc.DevSweep;
        }

        private void ClearRangeList()
        {
            FARangeList.Clear();
            cbbARange.Properties.Items.Clear();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PutOK())
            {
                Close();
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            PutOK();
        }

        /// <summary>
        /// Validates editor values against the first channel only, and shows a message for the
        /// first failing field and returns false. AHintStr is filled by the check and becomes part
        /// of the message. The range combo is required only while it is visible, and the mode combo
        /// is always required.
        /// </summary>
        private bool CheckTJ()
        {
            bool result = false;

            double AValue;
            string AHintStr = "";
            TChlPage AChl = FChlList[0];

            // -99 is the fallback passed to GetEdtValue here and in PutCmd, so both read the
            // editors the same way.
            AValue = TAppDevExpress.GetEdtValue(edtSetV, -99);
            if (!AChl.HostChl.ChkRangeV(AValue, ref AHintStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetV), AHintStr));
                return result;
            }
            AValue = TAppDevExpress.GetEdtValue(edtSetA, -99);
            if (!AChl.HostChl.ChkRangeA(AValue, ref AHintStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetA), AHintStr));
                return result;
            }
            if (FVisibleARange && cbbARange.SelectedIndex < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblARange) + "," + TAppPublic.C_Error);
                return result;
            }
            if (cbbMode.SelectedIndex < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblMode) + "," + TAppPublic.C_Error);
                return result;
            }
            AValue = TAppDevExpress.GetEdtValue(edtStepV, -99);
            if (!AChl.HostChl.ChkRangeV(AValue, ref AHintStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblStepV), AHintStr));
                return result;
            }
            AValue = TAppDevExpress.GetEdtValue(edtStepTime, -99);
            if (!AChl.HostChl.ChkRangeTime(AValue, ref AHintStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblStepTime), AHintStr));
                return result;
            }
            AValue = TAppDevExpress.GetEdtValue(edtPropV, -99);
            if (!AChl.HostChl.ChkRangeV(AValue, ref AHintStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblPropV), AHintStr));
                return result;
            }
            AValue = TAppDevExpress.GetEdtValue(edtStopRelayTime, -99);
            if (!AChl.HostChl.ChkRangeTime(AValue, ref AHintStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblStopRelayTime), AHintStr));
                return result;
            }
            result = true;
            return result;
        }

        /// <summary>
        /// With ARead true it fills the editors from the channel's stored register values,
        /// defaulting to "0" or index 0; otherwise it stores the current editor text and combo
        /// indexes. Combo indexes are stored as indexes, not as the range codes sent to the device.
        /// </summary>
        private void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                edtSetV.Text = AChl.INIMgr.ReadRegValue(FRegSetV, "0");
                edtSetA.Text = AChl.INIMgr.ReadRegValue(FRegSetA, "0");
                cbbARange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegSetRange_n, 0);
                // A negative stored index would leave no selection, so it falls back to the first
                // item.
                if (cbbARange.SelectedIndex < 0) { cbbARange.SelectedIndex = 0; }
                cbbMode.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegMode_n, 0);
                if (cbbMode.SelectedIndex < 0) { cbbMode.SelectedIndex = 0; }

                edtStepV.Text = AChl.INIMgr.ReadRegValue(FRegStepV_f, "0");
                edtStepTime.Text = AChl.INIMgr.ReadRegValue(FRegStepTime_f, "0");
                edtPropV.Text = AChl.INIMgr.ReadRegValue(FRegPropV_f, "0");
                edtStopRelayTime.Text = AChl.INIMgr.ReadRegValue(FRegStopRelayTime_f, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegSetV, edtSetV.Text);
                AChl.INIMgr.WriteRegValue(FRegSetA, edtSetA.Text);
                AChl.INIMgr.WriteRegValue(FRegSetRange_n, cbbARange.SelectedIndex);
                AChl.INIMgr.WriteRegValue(FRegMode_n, cbbMode.SelectedIndex);
                AChl.INIMgr.WriteRegValue(FRegStepV_f, edtStepV.Text);
                AChl.INIMgr.WriteRegValue(FRegStepTime_f, edtStepTime.Text);
                AChl.INIMgr.WriteRegValue(FRegPropV_f, edtPropV.Text);
                AChl.INIMgr.WriteRegValue(FRegStopRelayTime_f, edtStopRelayTime.Text);
            }
        }

        /// <summary>
        /// If both arguments are given, AList replaces AChl because the list is cleared again. If
        /// both are null, the earlier channel list stays.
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
                // The device caption is added to the title only when exactly one channel is
                // targeted.
                Text = Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            }
            if (FChlList.Count > 0)
            {
                TChlPage AChl1 = FChlList[0];
                FVisibleARange = AChl1.HostChl.DLRangeTwoEnabled;
                TStringList AList1 = new TStringList();
                List<int> AintIList = new List<int>();
                // Fills parallel lists: display strings for the combo and codes for FARangeList,
                // matched by index I.
                AChl1.HostChl.LoadDLRangeTwo(AList1, AintIList);
                cbbARange.Properties.Items.Clear();
                FARangeList.Clear();
                for (int I = 0; I < AList1.Count; I++)
                {
                    cbbARange.Properties.Items.Add(AList1[I]);
                    FARangeList.Add(AintIList[I]);
                }
                // Editors show the first channel's stored values, even when several channels are
                // targeted.
                MgrData(true, FChlList[0]);
            }
            // Runs even with no channels, so the range row uses whatever FVisibleARange already
            // holds.
            lblARange.Visible = FVisibleARange;
            cbbARange.Visible = FVisibleARange;
        }

        /// <summary>
        /// Writes all values to one channel in a fixed order and stops at the first failed write,
        /// with AErrStr set to the field label plus a reason. The mode switch happens before the
        /// lock. UnlockPort is in finally, so the port is released on early returns and exceptions
        /// too.
        /// </summary>
        private bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            AErrStr = "";
            bool result = false;
            if (!AChl.IsON)
            {
                AChl.HostChl.PutModeFunc(FMF);
            }
            AChl.HostChl.LockPort();
            try
            {
                int ZRangeN;
                string AHintStr;
                result = AChl.HostChl.WriteFloat(FRegSetV, TAppDevExpress.GetEdtValue(edtSetV, -99), out AHintStr);
                if (!result)
                {
                    AErrStr = GetLabelHint(lblSetV) + PubTypes.NewLines + AHintStr;
                    return result;
                }

                result = AChl.HostChl.WriteFloat(FRegSetA, TAppDevExpress.GetEdtValue(edtSetA, -99), out AHintStr);
                if (!result)
                {
                    AErrStr = GetLabelHint(lblSetA) + PubTypes.NewLines + AHintStr;
                    return result;
                }
                if (FVisibleARange)//电流低量程是否可修改
                {
                    // Sends the range code, not the combo index: if index 1 is selected and
                    // FARangeList is {a, b}, b is written.
                    ZRangeN = FARangeList[cbbARange.SelectedIndex];
                    result = AChl.HostChl.WriteInt(FRegSetRange_n, ZRangeN, out AHintStr);
                    if (!result)
                    {
                        // Integer writes report the generic error text rather than AHintStr.
                        AErrStr = GetLabelHint(lblARange) + PubTypes.NewLines + TAppPublic.C_Error;
                        return result;
                    }
                }

                // The mode combo index itself is the value written.
                result = AChl.HostChl.WriteInt(FRegMode_n, cbbMode.SelectedIndex, out AHintStr);
                if (!result)
                {
                    AErrStr = GetLabelHint(lblMode) + PubTypes.NewLines + TAppPublic.C_Error;
                    return result;
                }
                result = AChl.HostChl.WriteFloat(FRegStepV_f, TAppDevExpress.GetEdtValue(edtStepV, -99), out AHintStr);
                if (!result)
                {
                    AErrStr = GetLabelHint(lblStepV) + PubTypes.NewLines + AHintStr;
                    return result;
                }
                result = AChl.HostChl.WriteFloat(FRegStepTime_f, TAppDevExpress.GetEdtValue(edtStepTime, -99), out AHintStr);
                if (!result)
                {
                    AErrStr = GetLabelHint(lblStepTime) + PubTypes.NewLines + AHintStr;
                    return result;
                }
                result = AChl.HostChl.WriteFloat(FRegPropV_f, TAppDevExpress.GetEdtValue(edtPropV, -99), out AHintStr);
                if (!result)
                {
                    AErrStr = GetLabelHint(lblPropV) + PubTypes.NewLines + AHintStr;
                    return result;
                }
                result = AChl.HostChl.WriteFloat(FRegStopRelayTime_f, TAppDevExpress.GetEdtValue(edtStopRelayTime, -99), out AHintStr);
                if (!result)
                {
                    AErrStr = GetLabelHint(lblStopRelayTime) + PubTypes.NewLines + AHintStr;
                    return result;
                }
                // Set only after every register write succeeded.
                AChl.HostChl.MNObj.VValue = TAppDevExpress.GetEdtValue(edtSetV, -99);
                AChl.HostChl.MNObj.AValue = TAppDevExpress.GetEdtValue(edtSetA, -99);
                result = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return result;
        }

        /// <summary>
        /// Stops at the first channel that fails. Earlier channels stay written and saved, and no
        /// channel is started. For example, with three channels and a failure on the second, only
        /// the first is written and saved. Channels that are not yet on are started only after all
        /// channels succeed.
        /// </summary>
        private bool PutOK()
        {
            bool result = false;
            if (!CheckTJ()) { return result; }
            for (int I = 0; I < FChlList.Count; I++)
            {
                TChlPage AChl = FChlList[I];
                string AErrStr = "";
                if (!PutCmd(AChl, ref AErrStr))
                {
                    PublicSys.InfMsg(AChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + AErrStr);
                    return result;
                }

                // Stored only after the device accepted the values, so saved settings match what
                // was sent.
                MgrData(false, AChl);
            }
            for (int I = 0; I < FChlList.Count; I++)
            {
                if (!FChlList[I].IsON)
                {
                    FChlList[I].StartTest(true);
                }
            }
            // Set only on full success.
            FIsUpdate = true;
            result = true;
            return result;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when managed disposal is requested and it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFSweep));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtStopRelayTime = new DevExpress.XtraEditors.TextEdit();
            this.lblStopRelayTime = new DevExpress.XtraEditors.LabelControl();
            this.edtPropV = new DevExpress.XtraEditors.TextEdit();
            this.lblPropV = new DevExpress.XtraEditors.LabelControl();
            this.edtStepTime = new DevExpress.XtraEditors.TextEdit();
            this.lblStepTime = new DevExpress.XtraEditors.LabelControl();
            this.edtStepV = new DevExpress.XtraEditors.TextEdit();
            this.lblStepV = new DevExpress.XtraEditors.LabelControl();
            this.cbbMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMode = new DevExpress.XtraEditors.LabelControl();
            this.cbbARange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblARange = new DevExpress.XtraEditors.LabelControl();
            this.edtSetA = new DevExpress.XtraEditors.TextEdit();
            this.edtSetV = new DevExpress.XtraEditors.TextEdit();
            this.lblSetA = new DevExpress.XtraEditors.LabelControl();
            this.lblSetV = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopRelayTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPropV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbARange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.edtStopRelayTime);
            this.pnlWork.Controls.Add(this.lblStopRelayTime);
            this.pnlWork.Controls.Add(this.edtPropV);
            this.pnlWork.Controls.Add(this.lblPropV);
            this.pnlWork.Controls.Add(this.edtStepTime);
            this.pnlWork.Controls.Add(this.lblStepTime);
            this.pnlWork.Controls.Add(this.edtStepV);
            this.pnlWork.Controls.Add(this.lblStepV);
            this.pnlWork.Controls.Add(this.cbbMode);
            this.pnlWork.Controls.Add(this.lblMode);
            this.pnlWork.Controls.Add(this.cbbARange);
            this.pnlWork.Controls.Add(this.lblARange);
            this.pnlWork.Controls.Add(this.edtSetA);
            this.pnlWork.Controls.Add(this.edtSetV);
            this.pnlWork.Controls.Add(this.lblSetA);
            this.pnlWork.Controls.Add(this.lblSetV);
            this.pnlWork.Name = "pnlWork";
            // 
            // edtStopRelayTime
            // 
            resources.ApplyResources(this.edtStopRelayTime, "edtStopRelayTime");
            this.edtStopRelayTime.Name = "edtStopRelayTime";
            // 
            // lblStopRelayTime
            // 
            resources.ApplyResources(this.lblStopRelayTime, "lblStopRelayTime");
            this.lblStopRelayTime.Name = "lblStopRelayTime";
            // 
            // edtPropV
            // 
            resources.ApplyResources(this.edtPropV, "edtPropV");
            this.edtPropV.Name = "edtPropV";
            // 
            // lblPropV
            // 
            resources.ApplyResources(this.lblPropV, "lblPropV");
            this.lblPropV.Name = "lblPropV";
            // 
            // edtStepTime
            // 
            resources.ApplyResources(this.edtStepTime, "edtStepTime");
            this.edtStepTime.Name = "edtStepTime";
            // 
            // lblStepTime
            // 
            resources.ApplyResources(this.lblStepTime, "lblStepTime");
            this.lblStepTime.Name = "lblStepTime";
            // 
            // edtStepV
            // 
            resources.ApplyResources(this.edtStepV, "edtStepV");
            this.edtStepV.Name = "edtStepV";
            // 
            // lblStepV
            // 
            resources.ApplyResources(this.lblStepV, "lblStepV");
            this.lblStepV.Name = "lblStepV";
            // 
            // cbbMode
            // 
            resources.ApplyResources(this.cbbMode, "cbbMode");
            this.cbbMode.Name = "cbbMode";
            this.cbbMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbMode.Properties.Buttons"))))});
            this.cbbMode.Properties.Items.AddRange(new object[] {
            resources.GetString("cbbMode.Properties.Items"),
            resources.GetString("cbbMode.Properties.Items1")});
            this.cbbMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblMode
            // 
            resources.ApplyResources(this.lblMode, "lblMode");
            this.lblMode.Name = "lblMode";
            // 
            // cbbARange
            // 
            resources.ApplyResources(this.cbbARange, "cbbARange");
            this.cbbARange.Name = "cbbARange";
            this.cbbARange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbARange.Properties.Buttons"))))});
            this.cbbARange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblARange
            // 
            resources.ApplyResources(this.lblARange, "lblARange");
            this.lblARange.Name = "lblARange";
            // 
            // edtSetA
            // 
            resources.ApplyResources(this.edtSetA, "edtSetA");
            this.edtSetA.Name = "edtSetA";
            // 
            // edtSetV
            // 
            resources.ApplyResources(this.edtSetV, "edtSetV");
            this.edtSetV.Name = "edtSetV";
            // 
            // lblSetA
            // 
            resources.ApplyResources(this.lblSetA, "lblSetA");
            this.lblSetA.Name = "lblSetA";
            // 
            // lblSetV
            // 
            resources.ApplyResources(this.lblSetV, "lblSetV");
            this.lblSetV.Name = "lblSetV";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FormMFSweep
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFSweep";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtStopRelayTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPropV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbARange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        /// <summary>
        /// Disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private PanelControl pnlWork;
        private LabelControl lblSetA;
        private LabelControl lblSetV;
        private SimpleButton btnApply;
        /// <summary>
        /// Its value is also copied to MNObj.VValue after a successful write.
        /// </summary>
        private TextEdit edtSetV;
        /// <summary>
        /// Its value is also copied to MNObj.AValue after a successful write.
        /// </summary>
        private TextEdit edtSetA;
        /// <summary>
        /// Items are reloaded by PutChl and line up index for index with FARangeList.
        /// </summary>
        private ComboBoxEdit cbbARange;
        private LabelControl lblARange;
        private TextEdit edtStopRelayTime;
        private LabelControl lblStopRelayTime;
        private TextEdit edtPropV;
        private LabelControl lblPropV;
        private TextEdit edtStepTime;
        private LabelControl lblStepTime;
        private TextEdit edtStepV;
        private LabelControl lblStepV;
        /// <summary>
        /// Its two items come from resources, and the selected index is the mode value that is
        /// stored and written.
        /// </summary>
        private ComboBoxEdit cbbMode;
        private LabelControl lblMode;

    }
}
