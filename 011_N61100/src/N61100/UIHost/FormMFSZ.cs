/*
 * Edits four float settings of a channel, shown with unit suffixes Ω, μH, Ω and μF and held in
 * device registers 990 to 993 through the channel's HostChl. The register numbers are assigned in
 * PutMF rather than the constructor, so ReadValueRange and PutCmd use 0 for all four until PutMF
 * has run. MgrData is empty, so nothing is saved to or loaded from the INI store. CheckTJ
 * validates the editors in order with InRange402 to InRange405. PutCmd then writes them in the
 * same order under a port lock and stops at the first failed write.
 */
using CPubN611;
using DevExpress.XtraEditors;
using N61100.Host;
using CPub;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenveDor;

namespace N61100.UIHost
{
    internal class FormMFSZ : FormCustomMF
    {
        /// <summary>
        /// Register numbers for the four values; as int fields they stay 0 until PutMF assigns
        /// them.
        /// </summary>
        private int FRegSet1_f;
        private int FRegSet2_f;
        private int FRegSet3_f;
        private int FRegSet4_f;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.LabelControl lblSetRegSet2;
        private DevExpress.XtraEditors.LabelControl lblSetRegSet1;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.TextEdit edtSetRegSet1;
        private DevExpress.XtraEditors.TextEdit edtSetRegSet2;
        private DevExpress.XtraEditors.TextEdit edtSetRegSet3;
        private DevExpress.XtraEditors.LabelControl lblSetRegSet3;
        private DevExpress.XtraEditors.TextEdit edtSetRegSet4;
        private DevExpress.XtraEditors.LabelControl lblSetRegSet4;

        public FormMFSZ()
        {
            InitializeComponent();
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            PutLabelHint();
            // The unit suffixes are fixed text here, appended after PutLabelHint has run.
            lblSetRegSet1.Text = lblSetRegSet1.Text + "(Ω)";
            lblSetRegSet2.Text = lblSetRegSet2.Text + "(μH)";
            lblSetRegSet3.Text = lblSetRegSet3.Text + "(Ω)";
            lblSetRegSet4.Text = lblSetRegSet4.Text + "(μF)";
        }

        public override void PutMF(CPubN611.APIInstrument.TDevModeFunc AMF)
        {
            // base.PutMF runs first, so the register numbers are not yet assigned during that
            // call.
            base.PutMF(AMF);
            FRegSet1_f = 990;
            FRegSet2_f = 991;
            FRegSet3_f = 992;
            FRegSet4_f = 993;
        }

        /// <summary>
        /// Left empty, so these values are only read from and written to the device.
        /// </summary>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
        }

        protected override void ReadValueRange(TChlPage AChl)
        {
            double valueF;
            // The port is held across all four reads and released in finally, even if a read
            // throws.
            AChl.HostChl.LockPort();
            try
            {
                AChl.HostChl.ReadFloat(FRegSet1_f, out valueF);
                this.PutEditValue(valueF, edtSetRegSet1, 2);
                AChl.HostChl.ReadFloat(FRegSet2_f, out valueF);
                this.PutEditValue(valueF, edtSetRegSet2, 2);
                AChl.HostChl.ReadFloat(FRegSet3_f, out valueF);
                this.PutEditValue(valueF, edtSetRegSet3, 2);
                AChl.HostChl.ReadFloat(FRegSet4_f, out valueF);
                this.PutEditValue(valueF, edtSetRegSet4, 2);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        protected override bool CheckTJ()
        {
            bool result = false;
            // Each editor is checked in order, and the first failure shows one message made of
            // that label's hint plus the range text. -99 is the fallback handed to GetEdtValue.
            double V = TAppDevExpress.GetEdtValue(edtSetRegSet1, -99);
            string hvs;
            if (!InRange402(V, out hvs))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetRegSet1), hvs));
                return result;
            }
            V = TAppDevExpress.GetEdtValue(edtSetRegSet2, -99);
            if (!InRange403(V, out hvs))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetRegSet2), hvs));
                return result;
            }
            V = TAppDevExpress.GetEdtValue(edtSetRegSet3, -99);
            if (!InRange404(V, out hvs))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(lblSetRegSet3), hvs));
                return result;
            }
            V = TAppDevExpress.GetEdtValue(this.edtSetRegSet4, -99);
            if (!InRange405(V, out hvs))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetRegSet4), hvs));
                return result;
            }
            return true;
        }

        /// <summary>
        /// Checks against fixed bounds 0.03 to 20; for example, 0.01 fails and 5 passes. AErr
        /// starts empty because an out parameter must be assigned before it is passed by ref.
        /// </summary>
        public static bool InRange402(double AValue, out string AErr)
        {
            AErr = "";
            double MinV = 0.03;
            double MaxV = 20;
            return TPubCustomHostChlRange.InRange(AValue, MinV, MaxV, ref AErr);
        }

        /// <summary>
        /// Same pattern with bounds 0.2 to 20; for example, 0.1 fails and 10 passes.
        /// </summary>
        public static bool InRange403(double AValue, out string AErr)
        {
            AErr = "";
            double MinV = 0.2;
            double MaxV = 20;
            return TPubCustomHostChlRange.InRange(AValue, MinV, MaxV, ref AErr);
        }

        /// <summary>
        /// An instance method rather than static, because it delegates to the form's
        /// RangeConfig.InRangeR instead of using fixed bounds.
        /// </summary>
        public bool InRange404(double AValue, out string AErr)
        {
            return RangeConfig.InRangeR(AValue, out AErr);
        }

        /// <summary>
        /// Bounds 20 to 50000; for example, 10 fails and 1000 passes.
        /// </summary>
        public static bool InRange405(double AValue, out string AErr)
        {
            AErr = "";
            double MinV = 20;
            double MaxV = 50000;
            return TPubCustomHostChlRange.InRange(AValue, MinV, MaxV, ref AErr);
        }

        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            bool result = false;
            // All four writes share one lock, which is released in finally on every exit path.
            AChl.HostChl.LockPort();
            try
            {
                string errMsg;
                // Writes stop at the first failure, and earlier registers keep their new values.
                // AErrStr is assigned only on failure, as the label hint, a line break and the
                // device message.
                result = AChl.HostChl.WriteFloat(FRegSet1_f, TAppDevExpress.GetEdtValue(this.edtSetRegSet1, -99), out errMsg);
                if (!result)
                {
                    AErrStr = base.GetLabelHint(this.lblSetRegSet1) + PubTypes.NewLines + errMsg;
                    return result;
                }
                result = AChl.HostChl.WriteFloat(FRegSet2_f, TAppDevExpress.GetEdtValue(this.edtSetRegSet2, -99), out errMsg);
                if (!result)
                {
                    AErrStr = base.GetLabelHint(this.lblSetRegSet2) + PubTypes.NewLines + errMsg;
                    return result;
                }
                result = AChl.HostChl.WriteFloat(FRegSet3_f, TAppDevExpress.GetEdtValue(this.edtSetRegSet3, -99), out errMsg);
                if (!result)
                {
                    AErrStr = base.GetLabelHint(this.lblSetRegSet3) + PubTypes.NewLines + errMsg;
                    return result;
                }
                result = AChl.HostChl.WriteFloat(FRegSet4_f, TAppDevExpress.GetEdtValue(this.edtSetRegSet4, -99), out errMsg);
                if (!result)
                {
                    AErrStr = base.GetLabelHint(this.lblSetRegSet4) + PubTypes.NewLines + errMsg;
                    return result;
                }
                return result=true;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFSZ));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtSetRegSet4 = new DevExpress.XtraEditors.TextEdit();
            this.lblSetRegSet4 = new DevExpress.XtraEditors.LabelControl();
            this.edtSetRegSet3 = new DevExpress.XtraEditors.TextEdit();
            this.lblSetRegSet3 = new DevExpress.XtraEditors.LabelControl();
            this.edtSetRegSet1 = new DevExpress.XtraEditors.TextEdit();
            this.lblSetRegSet1 = new DevExpress.XtraEditors.LabelControl();
            this.edtSetRegSet2 = new DevExpress.XtraEditors.TextEdit();
            this.lblSetRegSet2 = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet2.Properties)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.edtSetRegSet4);
            this.pnlWork.Controls.Add(this.lblSetRegSet4);
            this.pnlWork.Controls.Add(this.edtSetRegSet3);
            this.pnlWork.Controls.Add(this.lblSetRegSet3);
            this.pnlWork.Controls.Add(this.edtSetRegSet1);
            this.pnlWork.Controls.Add(this.lblSetRegSet1);
            this.pnlWork.Controls.Add(this.edtSetRegSet2);
            this.pnlWork.Controls.Add(this.lblSetRegSet2);
            this.pnlWork.Name = "pnlWork";
            resources.ApplyResources(this.edtSetRegSet4, "edtSetRegSet4");
            this.edtSetRegSet4.Name = "edtSetRegSet4";
            resources.ApplyResources(this.lblSetRegSet4, "lblSetRegSet4");
            this.lblSetRegSet4.Name = "lblSetRegSet4";
            resources.ApplyResources(this.edtSetRegSet3, "edtSetRegSet3");
            this.edtSetRegSet3.Name = "edtSetRegSet3";
            resources.ApplyResources(this.lblSetRegSet3, "lblSetRegSet3");
            this.lblSetRegSet3.Name = "lblSetRegSet3";
            resources.ApplyResources(this.edtSetRegSet1, "edtSetRegSet1");
            this.edtSetRegSet1.Name = "edtSetRegSet1";
            resources.ApplyResources(this.lblSetRegSet1, "lblSetRegSet1");
            this.lblSetRegSet1.Name = "lblSetRegSet1";
            resources.ApplyResources(this.edtSetRegSet2, "edtSetRegSet2");
            this.edtSetRegSet2.Name = "edtSetRegSet2";
            resources.ApplyResources(this.lblSetRegSet2, "lblSetRegSet2");
            this.lblSetRegSet2.Name = "lblSetRegSet2";
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFSZ";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetRegSet2.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
