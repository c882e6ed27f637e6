/*
 * Shows and writes a mode choice and two numeric settings, VOn and VOff, that are held in
 * registers of one or more device channels. PutChl sets the target channels and fills the editors
 * by reading the registers of the first one. OK and Apply both run PutOK, which checks the entries
 * against the first channel's range. It then writes all three registers to each channel in turn,
 * holding that channel's port lock. OK closes the dialog only after every write succeeded, while
 * Apply leaves it open for more edits.
 */
using CPub;
using DevExpress.XtraEditors;
using N69200.APIInstrument;
using N69200.Host;
using FenveDor;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace N69200.UIHost
{
    internal class FormMFDevVOnOff : TCustomDlgFormV2, IFormProp
    {
        private IContainer components;
        private PanelControl pnlWork;
        private LabelControl lblSetVOn;
        private LabelControl lblSetMode;
        private TextEdit edtSetVOn;
        private TextEdit edtSetVOff;
        private LabelControl lblSetVOff;
        private ComboBoxEdit cbbSetMode;
        private SimpleButton btnApply;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        /// <summary>
        /// Channels that PutOK writes to; entry 0 also supplies the starting editor values and the
        /// range used for validation.
        /// </summary>
        private TChlPageList FChlList;
        private int FRegMode;
        private int FRegVOn;
        private int FRegVOff;

        public FormMFDevVOnOff()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            PutLabelHint();
            lblSetVOn.Text += G_AppGlobal.GetDWV(true);
            lblSetVOff.Text += G_AppGlobal.GetDWV(true);
            // Register numbers used by both ReadValueRange and PutCmd, for mode, VOn and VOff
            // respectively.
            FRegMode = 50;
            FRegVOn = 49;
            FRegVOff = 51;
            // Index 0 is OFF and 1 is ON, so the mode register value maps straight to the combo
            // index.
            cbbSetMode.Properties.Items.Clear();
            cbbSetMode.Properties.Items.Add("OFF");
            cbbSetMode.Properties.Items.Add("ON");
        }

        public void PutMF(TDevPropFunc AMF)
        {
            Text = NAPIConst.GetDevPropLongStr(AMF);
        }

        /// <summary>
        /// When both arguments are given, AList replaces the single channel because it is applied
        /// second; when both are null, the earlier list is kept.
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

            // The device caption goes into the title only when there is a single target.
            if (FChlList.Count == 1)
                Text += "[" + FChlList[0].DevID.GetCaption() + "]";
            if (FChlList.Count > 0)
            {
                MgrData(true, FChlList[0]);
                ReadValueRange(FChlList[0]);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PutOK())
                Close();
        }

        /// <summary>
        /// Writes without closing, so the user can adjust the values and apply again.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            PutOK();
        }

        private int GetSetMode()
        {
            return cbbSetMode.SelectedIndex;
        }

        private double GetSetVOn()
        {
            // Text that does not parse yields -99; PutOK reaches this only after TryCheckTJ has
            // judged the same editor, which uses the same -99 default.
            return PublicSys.StrToFloatDef(edtSetVOn.Text, -99);
        }

        private double GetSetVOff()
        {
            return PublicSys.StrToFloatDef(edtSetVOff.Text, -99);
        }

        private void ReadValueRange(TChlPage AChl)
        {
            double value;
            int ivalue;
            // A register value of 1 selects ON and 0 selects OFF; a value that leaves no item
            // selected falls back to OFF.
            AChl.HostChl.ReadInt(FRegMode, out ivalue);
            cbbSetMode.SelectedIndex = ivalue;
            if (cbbSetMode.SelectedIndex < 0)
                cbbSetMode.SelectedIndex = 0;

            AChl.HostChl.ReadFloat(FRegVOn, out value);
            TAppDevExpress.PutEditValue(value, edtSetVOn, 2);
            AChl.HostChl.ReadFloat(FRegVOff, out value);
            TAppDevExpress.PutEditValue(value, edtSetVOff, 2);
        }

        private void MgrData(bool ARead, TChlPage AChl)
        {
        }

        private bool CheckTJ()
        {
            string hint = "";
            bool rs = TryCheckTJ(ref hint);
            if (!rs)
                PublicSys.InfMsg(hint);

            return rs;
        }

        /// <summary>
        /// Only the range of FChlList[0] is consulted, even when several channels will be written,
        /// and the list must hold at least one channel. VOn is checked before VOff, and the first
        /// failure sets AHint from that editor's label.
        /// </summary>
        private bool TryCheckTJ(ref string AHint)
        {
            bool rs = false;

            string errstr;
            double rvalue;
            THostChlRange range;
            range = FChlList[0].HostChl.RangeConfig;

            rvalue = TAppDevExpress.GetEdtValue(edtSetVOn, -99);
            if (!range.InRangeV(rvalue, out errstr))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVOn), errstr);
                return rs;
            }
            rvalue = TAppDevExpress.GetEdtValue(edtSetVOff, -99);
            if (!range.InRangeV(rvalue, out errstr))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVOff), errstr);
                return rs;
            }

            return true;
        }

        private bool PutCmd(TChlPage AChl, out string AErrStr)
        {
            bool rs = false;
            AErrStr = "";

            // The lock is held across all three writes and released in finally, including on the
            // early returns after a failed write.
            AChl.HostChl.LockPort();
            try
            {
                string errStr;
                // Writes go in the order mode, VOn, VOff; the first failure stops the sequence, so
                // later registers keep their old values, and AErrStr gives the failing field's
                // label followed by the device error.
                rs = AChl.HostChl.WriteInt(FRegMode, GetSetMode(), out errStr);
                if (!rs)
                {
                    AErrStr = GetLabelHint(lblSetMode) + PubTypes.NewLines + errStr;
                    return rs;
                }

                rs = AChl.HostChl.WriteFloat(FRegVOn, GetSetVOn(), out errStr);
                if (!rs)
                {
                    AErrStr = GetLabelHint(lblSetVOn) + PubTypes.NewLines + errStr;
                    return rs;
                }
                rs = AChl.HostChl.WriteFloat(FRegVOff, GetSetVOff(), out errStr);
                if (!rs)
                {
                    AErrStr = GetLabelHint(lblSetVOff) + PubTypes.NewLines + errStr;
                    return rs;
                }

                rs = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }

            return rs;
        }

        private bool PutOK()
        {
            bool rs = false;
            if (!CheckTJ())
                return rs;

            // Stops at the first channel that fails: channels before it have already been written,
            // channels after it are skipped, and FIsUpdate is not set.
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPage page = FChlList[i];

                string errStr;
                if (!PutCmd(page, out errStr))
                {
                    PublicSys.InfMsg(page.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + errStr);
                    return rs;
                }
                MgrData(false, page);
            }
            // Reached only when every channel was written.
            FIsUpdate = true;

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFDevVOnOff));
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.lblSetMode = new DevExpress.XtraEditors.LabelControl();
            this.cbbSetMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtSetVOff = new DevExpress.XtraEditors.TextEdit();
            this.lblSetVOff = new DevExpress.XtraEditors.LabelControl();
            this.edtSetVOn = new DevExpress.XtraEditors.TextEdit();
            this.lblSetVOn = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbSetMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVOff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVOn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.lblSetMode);
            this.pnlWork.Controls.Add(this.cbbSetMode);
            this.pnlWork.Controls.Add(this.edtSetVOff);
            this.pnlWork.Controls.Add(this.lblSetVOff);
            this.pnlWork.Controls.Add(this.edtSetVOn);
            this.pnlWork.Controls.Add(this.lblSetVOn);
            this.pnlWork.Name = "pnlWork";
            // 
            // lblSetMode
            // 
            resources.ApplyResources(this.lblSetMode, "lblSetMode");
            this.lblSetMode.Name = "lblSetMode";
            // 
            // cbbSetMode
            // 
            resources.ApplyResources(this.cbbSetMode, "cbbSetMode");
            this.cbbSetMode.Name = "cbbSetMode";
            this.cbbSetMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbSetMode.Properties.Buttons"))))});
            this.cbbSetMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // edtSetVOff
            // 
            resources.ApplyResources(this.edtSetVOff, "edtSetVOff");
            this.edtSetVOff.Name = "edtSetVOff";
            // 
            // lblSetVOff
            // 
            resources.ApplyResources(this.lblSetVOff, "lblSetVOff");
            this.lblSetVOff.Name = "lblSetVOff";
            // 
            // edtSetVOn
            // 
            resources.ApplyResources(this.edtSetVOn, "edtSetVOn");
            this.edtSetVOn.Name = "edtSetVOn";
            // 
            // lblSetVOn
            // 
            resources.ApplyResources(this.lblSetVOn, "lblSetVOn");
            this.lblSetVOn.Name = "lblSetVOn";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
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
            // FormMFDevVOnOff
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFDevVOnOff";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbSetMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVOff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVOn.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Explicit IFormProp member that forwards to the form's own modal ShowDialog.
        /// </summary>
        DialogResult IFormProp.ShowDialog()
        {
            return ShowDialog();
        }
    }
}
