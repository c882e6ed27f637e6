/*
 * Edits four per-channel discharge settings: current, end voltage, end time and end capacity. The
 * constructor sets four register numbers that MgrData uses to move text between the editors and
 * the channel's stored values, and that ReadValueRange and PutCmd use to read and write floats on
 * the instrument. Both device methods hold the channel port lock for the whole sequence and
 * release it in a finally block. Current is the only value scaled between device and display
 * units.
 */
using CPub;
using CPubN611.APIInstrument;
using FenveDor;
using N61100.Host;
using System;
using System.Windows.Forms;

namespace N61100.UIHost
{
    /// <summary>
    /// Dialog for discharge current, end voltage, end time and end capacity. The base class drives
    /// the check, read and write per channel, and this class supplies the fields and registers.
    /// </summary>
    internal class FormMFDischarge : FormCustomMF
    {
        #region  && Constructors && Destructor &&

        public FormMFDischarge()
        {
            InitializeComponent();
            // Neither handler is defined in this class, so both are inherited.
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            PutLabelHint();
            // Each unit suffix is appended to the label text loaded from the resources by
            // InitializeComponent.
            lblSetA.Text = lblSetA.Text + G_AppGlobal.GetDWA(true);
            lblSetEndV.Text = lblSetEndV.Text + G_AppGlobal.GetDWV(true);
            lblSetEndTime.Text = lblSetEndTime.Text + G_AppGlobal.GetDWTs(true);
            lblSetEndCap.Text = lblSetEndCap.Text + G_AppGlobal.GetDWAh(true);
            // These register numbers are both the device addresses and the keys of the local saved
            // values. The registers are not in field order: time is 163 and voltage is 164.
            FRegSetA_f = 161;
            FRegSetEndV_f = 164;
            FRegSetEndTime_f = 163;
            FRegSetEndCap_f = 165;
        }
        #endregion

        #region  && class methods && mark Startup &&

        /// <summary>
        /// Fields are checked in screen order and only the first failure is reported. An empty or
        /// unparsable field reads as -99 and goes through the same range test.
        /// </summary>
        protected override bool CheckTJ()
        {
            // Every early return below passes this false value, so any failed check rejects the
            // whole dialog.
            bool result = false;
            // An empty or unparsable current becomes -99, which the range check then rejects along
            // with any other out-of-range value.
            double dVal = TAppDevExpress.GetEdtValue(this.edtSetA, -99);
            string sHint;
            if (!RangeConfig.InRangeA(dVal, out sHint))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblSetA), sHint));
                return result;
            }
            dVal = TAppDevExpress.GetEdtValue(this.edtSetEndV, -99);
            if (!RangeConfig.InRangeV(dVal, out sHint))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblSetEndV), sHint));
                return result;
            }
            dVal = TAppDevExpress.GetEdtValue(this.edtSetEndTime, -99);
            // This field uses the charge-time range and passes the hint by ref, unlike the
            // out-style checks above it.
            if (!RangeConfig.InRangeChargeTime(dVal, out sHint))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblSetEndTime), sHint));
                return result;
            }
            dVal = TAppDevExpress.GetEdtValue(this.edtSetEndCap, -99);
            // Capacity has only a "not negative" test, so zero is accepted. The message reuses the
            // hint left by the time check.
            if (dVal < 0)
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblSetEndCap), sHint));
                return result;
            }
            return true;
        }

        /// <summary>
        /// ARead true fills the editors from the channel's stored values, and a missing entry shows
        /// as "0". False stores the editor text exactly as typed, without going through CheckTJ.
        /// </summary>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                // The current is stored and restored as typed text, so this path skips the ATomA
                // and mAToA conversions used on the device path.
                this.edtSetA.Text = AChl.INIMgr.ReadRegValue(FRegSetA_f, "0");
                this.edtSetEndV.Text = AChl.INIMgr.ReadRegValue(FRegSetEndV_f, "0");
                this.edtSetEndTime.Text = AChl.INIMgr.ReadRegValue(FRegSetEndTime_f, "0");
                this.edtSetEndCap.Text = AChl.INIMgr.ReadRegValue(FRegSetEndCap_f, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegSetA_f, this.edtSetA.Text);
                AChl.INIMgr.WriteRegValue(FRegSetEndV_f, this.edtSetEndV.Text);
                AChl.INIMgr.WriteRegValue(FRegSetEndTime_f, this.edtSetEndTime.Text);
                AChl.INIMgr.WriteRegValue(FRegSetEndCap_f, this.edtSetEndCap.Text);
            }
        }

        /// <summary>
        /// Each register is read on its own, and a failed read leaves that editor's current text in
        /// place, so the form can show a mix of device and stored values.
        /// </summary>
        protected override void ReadValueRange(TChlPage AChl)
        {
            // The lock keeps this read sequence from interleaving with other traffic on the same
            // channel.
            AChl.HostChl.LockPort();
            try
            {
                double d;
                if (AChl.HostChl.ReadFloat(this.FRegSetA_f, out d))
                {
                    // The device value is converted with ATomA before display, and PutCmd converts
                    // back with mAToA before writing. Both conversions must change together, or the
                    // current is scaled wrongly in one direction.
                    d = G_AppGlobal.ATomA(d);
                    // Current and voltage are shown with 3 decimals, time and capacity with 2.
                    PutEditValue(d, this.edtSetA, 3);
                }
                // End voltage, time and capacity go to the editors unscaled.
                if (AChl.HostChl.ReadFloat(this.FRegSetEndV_f, out d))
                    this.PutEditValue(d, this.edtSetEndV, 3);
                if (AChl.HostChl.ReadFloat(this.FRegSetEndTime_f, out d))
                    this.PutEditValue(d, this.edtSetEndTime, 2);
                if (AChl.HostChl.ReadFloat(this.FRegSetEndCap_f, out d))
                    this.PutEditValue(d, this.edtSetEndCap, 2);
            }
            finally
            {
                // Runs even if a read throws, so the port is never left locked.
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// Writes go in the order current, end voltage, end time, end capacity and stop at the
        /// first failure. Earlier registers keep their new values. The error text is set only on
        /// failure, otherwise the caller's string is left as it was.
        /// </summary>
        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            // Stays false unless all four writes succeed.
            bool ok = false;
            AChl.HostChl.LockPort();
            try
            {
                string sErr;
                // An unparsable current gives -99 here, and that value is converted and sent like
                // any other number.
                double d = TAppDevExpress.GetEdtValue(this.edtSetA, -99);
                // The entered current is converted with mAToA before the write, matching the ATomA
                // conversion used when reading.
                d = G_AppGlobal.mAToA(d);
                ok = AChl.HostChl.WriteFloat(this.FRegSetA_f, d, out sErr, "");
                if (!ok)
                {
                    // The message is the field's label hint, a line break, then the device error
                    // text. The label tells which of the four writes failed.
                    AErrStr = base.GetLabelHint(this.lblSetA) + PubTypes.NewLines + sErr;
                    return ok;
                }
                // End voltage, time and capacity are written as entered, with no unit conversion,
                // so the device and the editors use the same units for them.
                ok = AChl.HostChl.WriteFloat(this.FRegSetEndV_f, TAppDevExpress.GetEdtValue(this.edtSetEndV, -99), out sErr, "");
                if (!ok)
                {
                    AErrStr = base.GetLabelHint(this.lblSetEndV) + PubTypes.NewLines + sErr;
                    return ok;
                }
                ok = AChl.HostChl.WriteFloat(FRegSetEndTime_f, TAppDevExpress.GetEdtValue(this.edtSetEndTime, -99), out sErr, "");
                if (!ok)
                {
                    AErrStr = base.GetLabelHint(this.lblSetEndTime) + PubTypes.NewLines + sErr;
                    return ok;
                }
                ok = AChl.HostChl.WriteFloat(FRegSetEndCap_f, TAppDevExpress.GetEdtValue(this.edtSetEndCap, -99), out sErr, "");
                if (!ok)
                {
                    AErrStr = base.GetLabelHint(this.lblSetEndCap) + PubTypes.NewLines + sErr;
                    return ok;
                }

                ok = true;
            }
            finally
            {
                // Releases the lock on every exit, including the early returns above.
                AChl.HostChl.UnlockPort();
            }
            return ok;
        }
        #endregion
        #region  && class variables &&
        /// <summary>
        /// Each of these is set once in the constructor and used as both the device register and
        /// the storage key.
        /// </summary>
        private int FRegSetA_f;
        private int FRegSetEndV_f;
        private int FRegSetEndTime_f;
        private int FRegSetEndCap_f;
        #endregion
        #region cv
        /// <summary>
        /// Disposes the designer container before the base form's own cleanup.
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
        /// Builds the OK and Cancel buttons and a panel holding four label and editor pairs. Their
        /// text and layout come from the form's resources. The BeginInit and EndInit calls,
        /// together with suspended layout, let the settings apply as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFDischarge));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtSetEndCap = new DevExpress.XtraEditors.TextEdit();
            this.lblSetEndCap = new DevExpress.XtraEditors.LabelControl();
            this.edtSetEndTime = new DevExpress.XtraEditors.TextEdit();
            this.lblSetEndTime = new DevExpress.XtraEditors.LabelControl();
            this.edtSetEndV = new DevExpress.XtraEditors.TextEdit();
            this.lblSetEndV = new DevExpress.XtraEditors.LabelControl();
            this.edtSetA = new DevExpress.XtraEditors.TextEdit();
            this.lblSetA = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetEndCap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetEndV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).BeginInit();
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
            this.pnlWork.Controls.Add(this.edtSetEndCap);
            this.pnlWork.Controls.Add(this.lblSetEndCap);
            this.pnlWork.Controls.Add(this.edtSetEndTime);
            this.pnlWork.Controls.Add(this.lblSetEndTime);
            this.pnlWork.Controls.Add(this.edtSetEndV);
            this.pnlWork.Controls.Add(this.lblSetEndV);
            this.pnlWork.Controls.Add(this.edtSetA);
            this.pnlWork.Controls.Add(this.lblSetA);
            this.pnlWork.Name = "pnlWork";
            // 
            // edtSetEndCap
            // 
            resources.ApplyResources(this.edtSetEndCap, "edtSetEndCap");
            this.edtSetEndCap.Name = "edtSetEndCap";
            // 
            // lblSetEndCap
            // 
            resources.ApplyResources(this.lblSetEndCap, "lblSetEndCap");
            this.lblSetEndCap.Name = "lblSetEndCap";
            // 
            // edtSetEndTime
            // 
            resources.ApplyResources(this.edtSetEndTime, "edtSetEndTime");
            this.edtSetEndTime.Name = "edtSetEndTime";
            // 
            // lblSetEndTime
            // 
            resources.ApplyResources(this.lblSetEndTime, "lblSetEndTime");
            this.lblSetEndTime.Name = "lblSetEndTime";
            // 
            // edtSetEndV
            // 
            resources.ApplyResources(this.edtSetEndV, "edtSetEndV");
            this.edtSetEndV.Name = "edtSetEndV";
            // 
            // lblSetEndV
            // 
            resources.ApplyResources(this.lblSetEndV, "lblSetEndV");
            this.lblSetEndV.Name = "lblSetEndV";
            // 
            // edtSetA
            // 
            resources.ApplyResources(this.edtSetA, "edtSetA");
            this.edtSetA.Name = "edtSetA";
            // 
            // lblSetA
            // 
            resources.ApplyResources(this.lblSetA, "lblSetA");
            this.lblSetA.Name = "lblSetA";
            // 
            // FormMFDischarge
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFDischarge";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetEndCap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetEndV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds designer-created components so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.LabelControl lblSetEndV;
        private DevExpress.XtraEditors.LabelControl lblSetA;
        private DevExpress.XtraEditors.TextEdit edtSetA;
        private DevExpress.XtraEditors.TextEdit edtSetEndV;
        private DevExpress.XtraEditors.TextEdit edtSetEndTime;
        private DevExpress.XtraEditors.LabelControl lblSetEndTime;
        private DevExpress.XtraEditors.TextEdit edtSetEndCap;
        private DevExpress.XtraEditors.LabelControl lblSetEndCap;
        #endregion
    }
}
