/*
 * Edits three float settings of a channel, labelled V, A and R, which live in device registers
 * 980, 981 and 982 and are reached through the channel's HostChl. The same numbers serve as keys
 * for the channel's INIMgr store. The overrides of FormCustomMF split the work: MgrData moves text
 * between the editors and that store, ReadValueRange fills the editors from the device, CheckTJ
 * validates the editors, and PutCmd writes the values back. Device access runs with the port
 * locked and releases it in a finally block.
 */
using CPub;
using CPubN611;
using DevExpress.XtraEditors;
using N61100.Host;
using FenveDor;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace N61100.UIHost
{
    internal class FormMFLED : FormCustomMF
    {
        /// <summary>
        /// Register numbers, assigned in the constructor; each one addresses a value both on the
        /// device and in the INI store.
        /// </summary>
        private int FRegSetV_f;
        private int FRegSetA_f;
        private int FRegSetR_f;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.LabelControl lblSetA;
        private DevExpress.XtraEditors.LabelControl lblSetV;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.TextEdit edtSetV;
        private DevExpress.XtraEditors.TextEdit edtSetA;
        private DevExpress.XtraEditors.TextEdit edtSetR;
        private DevExpress.XtraEditors.LabelControl lblSetR;

        public FormMFLED()
        {
            InitializeComponent();
            // Button clicks go to handlers inherited from the base form, and the wiring is done
            // here rather than in InitializeComponent.
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            PutLabelHint();
            // V and A labels get a unit suffix from G_AppGlobal, while R keeps its resource text.
            lblSetV.Text = lblSetV.Text + G_AppGlobal.GetDWV(true);
            lblSetA.Text = lblSetA.Text + G_AppGlobal.GetDWA(true);
            FRegSetV_f = 980;
            FRegSetA_f = 981;
            FRegSetR_f = 982;
        }

        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                // Editors receive the stored text verbatim, with "0" passed to ReadRegValue as the
                // default. Saving below writes the editor text unparsed and unchecked.
                edtSetV.Text = AChl.INIMgr.ReadRegValue(FRegSetV_f, "0");
                edtSetA.Text = AChl.INIMgr.ReadRegValue(FRegSetA_f, "0");
                edtSetR.Text = AChl.INIMgr.ReadRegValue(FRegSetR_f, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegSetV_f, edtSetV.Text);
                AChl.INIMgr.WriteRegValue(FRegSetA_f, edtSetA.Text);
                AChl.INIMgr.WriteRegValue(FRegSetR_f, edtSetR.Text);
            }
        }

        protected override void ReadValueRange(TChlPage AChl)
        {
            double valueF;
            // One lock covers all three reads, and the finally block releases it even if a read
            // throws.
            AChl.HostChl.LockPort();
            try
            {
                // When a read fails, that editor keeps its previous text.
                if (AChl.HostChl.ReadFloat(FRegSetV_f, out valueF))
                    this.PutEditValue(valueF, this.edtSetV, 2);
                // Current is shown in the display unit (mA on NXI3200), see G_AppGlobal.ATomA.
                if (AChl.HostChl.ReadFloat(FRegSetA_f, out valueF))
                    this.PutEditValue(G_AppGlobal.ATomA(valueF), this.edtSetA, 2);
                // R is shown as read, with no unit conversion.
                if (AChl.HostChl.ReadFloat(FRegSetR_f, out valueF))
                    this.PutEditValue(valueF, this.edtSetR, 2);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        protected override bool CheckTJ()
        {
            bool result = false;
            string hvs;
            double V;
            var t = this.RangeConfig;
            // Checks run in V, A, R order and stop at the first out-of-range value. That failure
            // shows one message built from the label's hint and the range text. -99 is the
            // fallback handed to GetEdtValue.
            V = TAppDevExpress.GetEdtValue(edtSetV, -99);
            if (!t.InRangeV(V, out hvs))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetV), hvs));
                return result;
            }
            V = TAppDevExpress.GetEdtValue(edtSetA, -99);
            if (!t.InRangeA(V, out hvs))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetA), hvs));
                return result;
            }
            V = TAppDevExpress.GetEdtValue(edtSetR, -99);
            // Unlike V and A, R is checked against a fixed static range rather than the form's
            // RangeConfig.
            if (!TPubCustomHostChlRange.InRangeLED_R(V, out hvs))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetR), hvs));
                return result;
            }
            return true;
        }

        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            bool result = false;
            // Cleared first, so a fully successful run leaves no stale message.
            AErrStr = "";
            AChl.HostChl.LockPort();
            try
            {
                string errMsg;
                // Writes go V, A, R under one lock, and a failure returns at once. Registers
                // written before the failure keep their new values, and later ones are left
                // untouched.
                result = AChl.HostChl.WriteFloat(FRegSetV_f, TAppDevExpress.GetEdtValue(this.edtSetV, -99), out errMsg);
                if (!result)
                {
                    // The error text is the label hint, a line break, and then the device message.
                    AErrStr = base.GetLabelHint(this.lblSetV) + PubTypes.NewLines + errMsg;
                    return result;
                }
                // The editor holds current in the display unit, so mAToA converts it back before
                // writing. This reverses ATomA in ReadValueRange, and the two must stay paired.
                result = AChl.HostChl.WriteFloat(FRegSetA_f, G_AppGlobal.mAToA(TAppDevExpress.GetEdtValue(this.edtSetA, -99)), out errMsg);
                if (!result)
                {
                    AErrStr = base.GetLabelHint(this.lblSetA) + PubTypes.NewLines + errMsg;
                    return result;
                }
                result = AChl.HostChl.WriteFloat(FRegSetR_f, TAppDevExpress.GetEdtValue(this.edtSetR, -99), out errMsg);
                if (!result)
                {
                    AErrStr = base.GetLabelHint(this.lblSetR) + PubTypes.NewLines + errMsg;
                    return result;
                }
                return true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, and the base then
        /// releases the rest.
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
        /// Designer layout: texts and positions come from the form's resources. Each BeginInit and
        /// SuspendLayout call is matched by EndInit and ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFLED));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtSetA = new DevExpress.XtraEditors.TextEdit();
            this.lblSetA = new DevExpress.XtraEditors.LabelControl();
            this.edtSetV = new DevExpress.XtraEditors.TextEdit();
            this.lblSetV = new DevExpress.XtraEditors.LabelControl();
            this.edtSetR = new DevExpress.XtraEditors.TextEdit();
            this.lblSetR = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetR.Properties)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.edtSetA);
            this.pnlWork.Controls.Add(this.lblSetA);
            this.pnlWork.Controls.Add(this.edtSetV);
            this.pnlWork.Controls.Add(this.lblSetV);
            this.pnlWork.Controls.Add(this.edtSetR);
            this.pnlWork.Controls.Add(this.lblSetR);
            this.pnlWork.Name = "pnlWork";
            resources.ApplyResources(this.edtSetA, "edtSetA");
            this.edtSetA.Name = "edtSetA";
            resources.ApplyResources(this.lblSetA, "lblSetA");
            this.lblSetA.Name = "lblSetA";
            resources.ApplyResources(this.edtSetV, "edtSetV");
            this.edtSetV.Name = "edtSetV";
            resources.ApplyResources(this.lblSetV, "lblSetV");
            this.lblSetV.Name = "lblSetV";
            resources.ApplyResources(this.edtSetR, "edtSetR");
            this.edtSetR.Name = "edtSetR";
            resources.ApplyResources(this.lblSetR, "lblSetR");
            this.lblSetR.Name = "lblSetR";
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFLED";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetR.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
