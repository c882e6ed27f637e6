/*
 * Edits one float setting that is kept in register 960 on the device and under the same key in the
 * channel's settings file. The constructor wires the buttons to click handlers from the base form.
 * The overrides supply the parts that handlers can use: CheckTJ validates the entry, PutCmd writes
 * it to the device, ReadValueRange reads the device value back into the edit, and MgrData loads or
 * saves the text. Every device access runs between LockPort and UnlockPort on the channel's host.
 */
namespace N61100.UIHost
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using CPub;
    using DevExpress.XtraEditors;
    using global::N61100.Host;
    using FenveDor;

    /// <summary>
    /// Dialog for the single over-voltage protection setting, register 960, used for both the
    /// device and the settings-file key.
    /// </summary>
    internal class FormMFOVP : N61100.UIHost.FormCustomMF
    {
        /// <summary>
        /// Holds 960, used both as the device register and as the settings key; both device calls
        /// treat it as a float.
        /// </summary>
        private int FRegSet1_f;
        private SimpleButton btnOK;
        private IContainer components;
        private LabelControl lblSet1;
        private PanelControl pnlWork;
        private SimpleButton btnApply;
        private SimpleButton btnCancel;
        private TextEdit edtSet1;

        public FormMFOVP()
        {
            this.InitializeComponent();
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // Runs before the unit suffix is added on the next line, so the hint used in messages
            // does not include the unit.
            base.PutLabelHint();
            this.lblSet1.Text = this.lblSet1.Text + G_AppGlobal.GetDWV(true);
            this.FRegSet1_f = 960;
        }

        /// <summary>
        /// An empty or unparsable entry reads as -99 and is rejected along with negative values;
        /// zero is accepted.
        /// </summary>
        protected override bool CheckTJ()
        {
            bool passed = false;
            // For example, "-0.5" fails here, while "0" and "12.5" pass.
            if (TAppDevExpress.GetEdtValue(this.edtSet1, -99) < 0.0)
            {
                PublicSys.InfMsg(base.GetLabelHint(this.lblSet1) + "," + TAppPublic.C_Error);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMFOVP));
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
            this.Name = "FormMFOVP";
            this.pnlWork.EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            this.edtSet1.Properties.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The port lock covers the write, and the finally block releases it even if the write
        /// throws.
        /// </summary>
        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            bool written = false;
            AErrStr = "";
            AChl.HostChl.LockPort();
            try
            {
                string errText;
                // The value sent is the number parsed from the edit text; an unparsable entry
                // would be sent as -99.
                if (!(written = AChl.HostChl.WriteFloat(this.FRegSet1_f, TAppDevExpress.GetEdtValue(this.edtSet1, -99), out errText, "")))
                {
                    // The message is the label hint, then a line break, then the device's own
                    // message.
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

        /// <summary>
        /// The value read back is shown with two decimals; a failed read keeps the saved value.
        /// </summary>
        protected override void ReadValueRange(TChlPage AChl)
        {
            double AD_Out = 0.0;
            AChl.HostChl.LockPort();
            try
            {
                // AD_Out is used only when the read succeeds, so a failed read leaves the edit
                // unchanged.
                if (AChl.HostChl.ReadFloat(this.FRegSet1_f, out AD_Out))
                    PutEditValue(AD_Out, this.edtSet1, 2);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// true loads from the settings file, defaulting to "0"; false saves the raw edit text.
        /// </summary>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                // The stored text goes into the edit unparsed, so CheckTJ is what judges it later.
                this.edtSet1.Text = AChl.INIMgr.ReadRegValue(this.FRegSet1_f, "0");
            }
            else
            {
                // Saves the text exactly as typed, not the parsed number, so "12.500" is stored as
                // "12.500".
                AChl.INIMgr.WriteRegValue(this.FRegSet1_f, this.edtSet1.Text);
            }
        }
    }
}
