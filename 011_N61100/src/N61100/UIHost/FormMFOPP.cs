/*
 * Moves five over-power protection values for one channel between the edit boxes, the device
 * registers and the channel's settings file. MgrData copies text between the edits and the
 * settings file, ReadValueRange fills the edits from the device, CheckTJ validates the edits, and
 * PutCmd sends them to the device in field order. The register numbers set in the constructor are
 * the only state these methods share, keying both device access and settings entries. Device
 * access in ReadValueRange and PutCmd runs under the channel's port lock, released in a finally
 * block.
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
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using global::N61100.Host;
    using FenveDor;

    /// <summary>
    /// Dialog for five over-power protection settings of one channel, each held in its own device
    /// register and mirrored by register number in the channel's settings file.
    /// </summary>
    internal class FormMFOPP : N61100.UIHost.FormCustomMF
    {
        /// <summary>
        /// Register numbers, assigned only in the constructor and then read by MgrData,
        /// ReadValueRange and PutCmd.
        /// </summary>
        private int FRegSet1_f;
        private int FRegSet2_f;
        private int FRegSetStepTime_f;
        private int FRegSet4_f;
        private int FRegSet5_f;
        private SimpleButton btnOK;
        private IContainer components;
        private LabelControl lblSet2;
        private LabelControl lblSet1;
        private PanelControl pnlWork;
        private SimpleButton btnApply;
        private SimpleButton btnCancel;
        private TextEdit edtSet1;
        private TextEdit edtSet2;
        private TextEdit edtSetStepTime;
        private LabelControl lblSetStepTime;
        private TextEdit edtSet5;
        private LabelControl lblSet5;
        private TextEdit edtSet4;
        private LabelControl lblSet4;

        public FormMFOPP()
        {
            // The controls must exist before the lines below touch their Click events and Text, so
            // InitializeComponent runs first.
            this.InitializeComponent();
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // Label hints are set before the unit suffixes below are appended to the label text.
            base.PutLabelHint();
            // The first, second and fifth labels get the power unit, the step-time label a time
            // unit and the fourth a voltage unit; each suffix is appended once per form instance.
            this.lblSet1.Text = this.lblSet1.Text + G_AppGlobal.GetDWP(true);
            this.lblSet2.Text = this.lblSet2.Text + G_AppGlobal.GetDWP(true);
            this.lblSetStepTime.Text = this.lblSetStepTime.Text + G_AppGlobal.GetDWTs(true);
            this.lblSet4.Text = this.lblSet4.Text + G_AppGlobal.GetDWV(true);
            this.lblSet5.Text = this.lblSet5.Text + G_AppGlobal.GetDWP(true);
            // Register numbers 860 to 864 are used both for the device writes and reads and as
            // keys in the settings file, so changing one moves both.
            this.FRegSet1_f = 860;
            this.FRegSet2_f = 861;
            this.FRegSetStepTime_f = 862;
            this.FRegSet4_f = 863;
            this.FRegSet5_f = 864;
        }

        /// <summary>
        /// Returns true only when every field passes; stops at the first bad field and shows one
        /// message for it.
        /// </summary>
        protected override bool CheckTJ()
        {
            // Starts false so that every branch that shows a message returns false; only the final
            // else sets it true.
            bool passed = false;
            // An empty or unparsable edit reads as -99, so it fails the same "below zero" check as
            // a negative entry.
            if (TAppDevExpress.GetEdtValue(this.edtSet1, -99) < 0.0)
            {
                PublicSys.InfMsg(base.GetLabelHint(this.lblSet1) + "," + TAppPublic.C_Error);
            }
            else if (TAppDevExpress.GetEdtValue(this.edtSet2, -99) < 0.0)
            {
                PublicSys.InfMsg(base.GetLabelHint(this.lblSet2) + "," + TAppPublic.C_Error);
            }
            else
            {
                // Set only by InRangeOCPStepTime and used only when that check fails.
                string errText;
                // The step time is checked against the shared range rule, whose message is added
                // to the label hint, rather than a plain sign test.
                if (!TPubCustomHostChlRange.InRangeOCPStepTime(TAppDevExpress.GetEdtValue(this.edtSetStepTime, -99), out errText))
                    PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblSetStepTime), errText));
                else if (TAppDevExpress.GetEdtValue(this.edtSet4, -99) < 0.0)
                    PublicSys.InfMsg(base.GetLabelHint(this.lblSet4) + "," + TAppPublic.C_Error);
                else if (TAppDevExpress.GetEdtValue(this.edtSet5, -99) < 0.0)
                    PublicSys.InfMsg(base.GetLabelHint(this.lblSet5) + "," + TAppPublic.C_Error);
                else
                    passed = true;
            }
            return passed;
        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and loads their layout and captions from the form's resources by
        /// control name; the BeginInit and EndInit calls bracket property setup so editors apply it
        /// in one step.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMFOPP));
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.pnlWork = new PanelControl();
            this.edtSet5 = new TextEdit();
            this.lblSet5 = new LabelControl();
            this.edtSet4 = new TextEdit();
            this.lblSet4 = new LabelControl();
            this.edtSetStepTime = new TextEdit();
            this.lblSetStepTime = new LabelControl();
            this.edtSet2 = new TextEdit();
            this.edtSet1 = new TextEdit();
            this.lblSet2 = new LabelControl();
            this.lblSet1 = new LabelControl();
            this.btnApply = new SimpleButton();
            this.pnlWork.BeginInit();
            this.pnlWork.SuspendLayout();
            this.edtSet5.Properties.BeginInit();
            this.edtSet4.Properties.BeginInit();
            this.edtSetStepTime.Properties.BeginInit();
            this.edtSet2.Properties.BeginInit();
            this.edtSet1.Properties.BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.edtSet5);
            this.pnlWork.Controls.Add(this.lblSet5);
            this.pnlWork.Controls.Add(this.edtSet4);
            this.pnlWork.Controls.Add(this.lblSet4);
            this.pnlWork.Controls.Add(this.edtSetStepTime);
            this.pnlWork.Controls.Add(this.lblSetStepTime);
            this.pnlWork.Controls.Add(this.edtSet2);
            this.pnlWork.Controls.Add(this.edtSet1);
            this.pnlWork.Controls.Add(this.lblSet2);
            this.pnlWork.Controls.Add(this.lblSet1);
            this.pnlWork.Name = "pnlWork";
            resources.ApplyResources(this.edtSet5, "edtSet5");
            this.edtSet5.Name = "edtSet5";
            resources.ApplyResources(this.lblSet5, "lblSet5");
            this.lblSet5.Name = "lblSet5";
            resources.ApplyResources(this.edtSet4, "edtSet4");
            this.edtSet4.Name = "edtSet4";
            resources.ApplyResources(this.lblSet4, "lblSet4");
            this.lblSet4.Name = "lblSet4";
            resources.ApplyResources(this.edtSetStepTime, "edtSetStepTime");
            this.edtSetStepTime.Name = "edtSetStepTime";
            resources.ApplyResources(this.lblSetStepTime, "lblSetStepTime");
            this.lblSetStepTime.Name = "lblSetStepTime";
            resources.ApplyResources(this.edtSet2, "edtSet2");
            this.edtSet2.Name = "edtSet2";
            resources.ApplyResources(this.edtSet1, "edtSet1");
            this.edtSet1.Name = "edtSet1";
            resources.ApplyResources(this.lblSet2, "lblSet2");
            this.lblSet2.Name = "lblSet2";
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
            this.Name = "FormMFOPP";
            this.pnlWork.EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            this.edtSet5.Properties.EndInit();
            this.edtSet4.Properties.EndInit();
            this.edtSetStepTime.Properties.EndInit();
            this.edtSet2.Properties.EndInit();
            this.edtSet1.Properties.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Writes stop at the first failure, so registers written earlier keep their new values
        /// while later ones keep the old; the error text names the field that failed.
        /// </summary>
        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            // Holds the result of the latest write and is returned; it is false unless all five
            // writes succeed.
            bool written = false;
            AErrStr = "";
            // The port lock is held for the whole sequence so no other command can interleave, and
            // the finally block releases it on early return or exception.
            AChl.HostChl.LockPort();
            try
            {
                string errText;
                // The assignment stores WriteFloat's result in written and tests it in the same
                // step, so a failed write returns false. Values go to the device as parsed from
                // the edit, with no unit conversion and an empty unit caption.
                if (!(written = AChl.HostChl.WriteFloat(this.FRegSet1_f, TAppDevExpress.GetEdtValue(this.edtSet1, -99), out errText, "")))
                {
                    AErrStr = base.GetLabelHint(this.lblSet1) + PubTypes.NewLines + errText;
                    return written;
                }
                if (!(written = AChl.HostChl.WriteFloat(this.FRegSet2_f, TAppDevExpress.GetEdtValue(this.edtSet2, -99), out errText, "")))
                {
                    AErrStr = base.GetLabelHint(this.lblSet2) + PubTypes.NewLines + errText;
                    return written;
                }
                if (!(written = AChl.HostChl.WriteFloat(this.FRegSetStepTime_f, TAppDevExpress.GetEdtValue(this.edtSetStepTime, -99), out errText, "")))
                {
                    AErrStr = base.GetLabelHint(this.lblSetStepTime) + PubTypes.NewLines + errText;
                    return written;
                }
                if (!(written = AChl.HostChl.WriteFloat(this.FRegSet4_f, TAppDevExpress.GetEdtValue(this.edtSet4, -99), out errText, "")))
                {
                    AErrStr = base.GetLabelHint(this.lblSet4) + PubTypes.NewLines + errText;
                    return written;
                }
                // A failure on this last write sets AErrStr but does not return here; it falls
                // through to the final return with written still false.
                if (!(written = AChl.HostChl.WriteFloat(this.FRegSet5_f, TAppDevExpress.GetEdtValue(this.edtSet5, -99), out errText, "")))
                {
                    AErrStr = base.GetLabelHint(this.lblSet5) + PubTypes.NewLines + errText;
                }
                else
                {
                    // Reached only after all five writes succeeded.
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
        /// Reads each register back into its edit with two decimals; a failed read keeps the
        /// saved value in its edit.
        /// </summary>
        protected override void ReadValueRange(TChlPage AChl)
        {
            AChl.HostChl.LockPort();
            try
            {
                // Reused for every read; each ReadFloat overwrites it, and only a value from a
                // successful read reaches an edit.
                double AD_Out = 0.0;
                // Device values are shown as read, with no unit conversion, matching PutCmd, which
                // also sends them unconverted.
                if (AChl.HostChl.ReadFloat(this.FRegSet1_f, out AD_Out))
                    PutEditValue(AD_Out, this.edtSet1, 2);
                if (AChl.HostChl.ReadFloat(this.FRegSet2_f, out AD_Out))
                    PutEditValue(AD_Out, this.edtSet2, 2);
                if (AChl.HostChl.ReadFloat(this.FRegSetStepTime_f, out AD_Out))
                    PutEditValue(AD_Out, this.edtSetStepTime, 2);
                if (AChl.HostChl.ReadFloat(this.FRegSet4_f, out AD_Out))
                    PutEditValue(AD_Out, this.edtSet4, 2);
                if (AChl.HostChl.ReadFloat(this.FRegSet5_f, out AD_Out))
                    PutEditValue(AD_Out, this.edtSet5, 2);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// true loads the edits from the settings file, with "0" for any missing key; false stores
        /// the edit text as typed, without validation.
        /// </summary>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                // Text is copied as stored, so whatever was saved from the edits comes back
                // unchanged and is validated only when CheckTJ runs.
                this.edtSet1.Text = AChl.INIMgr.ReadRegValue(this.FRegSet1_f, "0");
                this.edtSet2.Text = AChl.INIMgr.ReadRegValue(this.FRegSet2_f, "0");
                this.edtSetStepTime.Text = AChl.INIMgr.ReadRegValue(this.FRegSetStepTime_f, "0");
                this.edtSet4.Text = AChl.INIMgr.ReadRegValue(this.FRegSet4_f, "0");
                this.edtSet5.Text = AChl.INIMgr.ReadRegValue(this.FRegSet5_f, "0");
            }
            else
            {
                // Each edit is stored under its own register number, the same key the read branch
                // above uses, so a save followed by a load restores the same text.
                AChl.INIMgr.WriteRegValue(this.FRegSet1_f, this.edtSet1.Text);
                AChl.INIMgr.WriteRegValue(this.FRegSet2_f, this.edtSet2.Text);
                AChl.INIMgr.WriteRegValue(this.FRegSetStepTime_f, this.edtSetStepTime.Text);
                AChl.INIMgr.WriteRegValue(this.FRegSet4_f, this.edtSet4.Text);
                AChl.INIMgr.WriteRegValue(this.FRegSet5_f, this.edtSet5.Text);
            }
        }
    }
}
