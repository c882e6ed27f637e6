/*
 * Edits a single time setting for one channel, keyed by register 880, and moves it between the
 * channel's INI store, the device register and one text edit. CheckTJ range-checks the value and
 * PutCmd writes it under the port lock. ReadValueRange loads it from the device, and MgrData saves
 * or restores the raw text.
 */
namespace N61100.UIHost
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using CPub;
    using CPubN611;
    using DevExpress.XtraEditors;
    using global::N61100.Host;
    using FenveDor;

    internal class FormMFShortTest : N61100.UIHost.FormCustomMF
    {
        private int FRegSet1_f;
        private SimpleButton btnOK;
        private IContainer components;
        private LabelControl lblSet1;
        private PanelControl pnlWork;
        private SimpleButton btnApply;
        private SimpleButton btnCancel;
        private TextEdit edtSet1;

        public FormMFShortTest()
        {
            this.InitializeComponent();
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            base.PutLabelHint();
            // The label gets a unit suffix from GetDWTms(true) after PutLabelHint has run.
            this.lblSet1.Text = this.lblSet1.Text + G_AppGlobal.GetDWTms(true);
            this.FRegSet1_f = 880;
        }

        protected override bool CheckTJ()
        {
            bool passed = false;
            string errText;
            // Validation is a single range check. Its error text, joined to the label hint by
            // FmtLblHintB, becomes the message, and any failure shows it and returns false.
            if (!TPubCustomHostChlRange.InRangeTime0_6W(TAppDevExpress.GetEdtValue(this.edtSet1, -99), out errText))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSet1), errText));
            }
            else
            {
                passed = true;
            }
            return passed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMFShortTest));
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.pnlWork = new PanelControl();
            this.edtSet1 = new TextEdit();
            this.lblSet1 = new LabelControl();
            this.btnApply = new SimpleButton();
            this.pnlWork.BeginInit();
            this.pnlWork.SuspendLayout();
            this.edtSet1.Properties.BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.edtSet1);
            this.pnlWork.Controls.Add(this.lblSet1);
            this.pnlWork.Name = "pnlWork";
            resources.ApplyResources(this.edtSet1, "edtSet1");
            this.edtSet1.Name = "edtSet1";
            resources.ApplyResources(this.lblSet1, "lblSet1");
            this.lblSet1.Name = "lblSet1";
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            base.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.btnApply);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.pnlWork);
            base.IconOptions.ShowIcon = false;
            this.Name = "FormMFShortTest";
            this.pnlWork.EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            this.edtSet1.Properties.EndInit();
            base.ResumeLayout(false);
        }

        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            bool written = false;
            AErrStr = "";
            AChl.HostChl.LockPort();
            try
            {
                string errText;
                // The value is written as read from the edit, with no conversion and an empty unit
                // caption. On failure, AErrStr gets the label hint, a line break and the device
                // error, and finally releases the port lock either way.
                if (!(written = AChl.HostChl.WriteFloat(this.FRegSet1_f, TAppDevExpress.GetEdtValue(this.edtSet1, -99), out errText, "")))
                {
                    AErrStr = base.GetLabelHint(this.lblSet1) + PubTypes.NewLines + errText;
                }
                else
                {
                    written = true;
                }
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return written;
        }

        protected override void ReadValueRange(TChlPage AChl)
        {
            double AD_Out = 0.0;
            AChl.HostChl.LockPort();
            try
            {
                // A failed read leaves the edit unchanged; a successful one is shown with two
                // decimals.
                if (AChl.HostChl.ReadFloat(this.FRegSet1_f, out AD_Out))
                    PutEditValue(AD_Out, this.edtSet1, 2);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                this.edtSet1.Text = AChl.INIMgr.ReadRegValue(this.FRegSet1_f, "0");
            }
            else
            {
                // The edit text is stored as typed, without validation.
                AChl.INIMgr.WriteRegValue(this.FRegSet1_f, this.edtSet1.Text);
            }
        }
    }
}
