/*
 * Lets the user edit, check and send the settings for one measurement mode, then shows that
 * measurement's result. The constructor fills the three combo boxes and clears the result label.
 * ReadValueRange copies the device's current values into the editors once. TryCheckTJ validates
 * the editors, then PutCmd writes them to the device and arms the FbMeasure flag. DoCapData passes
 * each captured slice of the same device function to GetResult, which shows either an error or a
 * reading fetched from index 84, then disarms the flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenveDor;
using N69200.Host;
using N69200.APIInstrument;
using CPub;

namespace N69200.UIHost.MF
{
    internal class FrameMFESR : FrameCustomMF
    {
        /// <summary>
        /// Set only by a successful PutCmd and cleared by GetResult once a slice reports error or
        /// limit; while false, captured slices leave the result label unchanged.
        /// </summary>
        private bool FbMeasure;
        /// <summary>
        /// The result label's designer colour, kept so a reading shown after a red "Error" gets its
        /// normal colour back.
        /// </summary>
        private Color dPassColor;

        private IContainer components;
        private Panel pnlWork;
        private TextEdit edtOnTime;
        private TextEdit edtSetVal;
        private LabelControl lblOnTime;
        private LabelControl lblSetVal;
        private GroupControl grpZHRet;
        private LabelControl lblZHRet;
        private ComboBoxEdit cbbRange;
        private LabelControl lblRange;
        private ComboBoxEdit cbbCLFS;
        private LabelControl lblCLFS;
        private ComboBoxEdit cbbCLRange;
        private LabelControl lblCLRange;

        public FrameMFESR()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because lblZHRet is created there.
            dPassColor = lblZHRet.ForeColor;

            PutLabelHint();

            // [Range]
            cbbRange.Properties.Items.Clear();
            var lst = new TStringList();
            FrameCustomMF.LoadRangeStrList(lst);
            for (int i = 0; i < lst.Count; i++)
                cbbRange.Properties.Items.Add(lst[i]);

            // [CCRange]
            cbbCLRange.Properties.Items.Clear();
            // The item order matters: the SelectedIndex (0, 1 or 2) is read from and written to
            // index 89 as is.
            cbbCLRange.Properties.Items.Add(PubTypes.PutReplaceDWCaption("1000", "[MV]"));
            cbbCLRange.Properties.Items.Add(PubTypes.PutReplaceDWCaption("100", "[MV]"));
            cbbCLRange.Properties.Items.Add(PubTypes.PutReplaceDWCaption("10", "[MV]"));

            // [CCFilter]
            cbbCLFS.Properties.Items.Clear();
            // As above, the SelectedIndex 0 or 1 is the value stored at index 88.
            cbbCLFS.Properties.Items.Add("Square");
            cbbCLFS.Properties.Items.Add("N-ms");

            ClearResult();
        }

        public override void PutModeFunc(APIInstrument.TDevModeFunc AValue)
        {
            base.PutModeFunc(AValue);

            lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([A])");
            lblOnTime.Text = PubTypes.PutReplaceDWCaption(lblOnTime.Text, "([TMS])");
        }

        public override void MgrData(bool ARead)
        {
            // No Implement
        }

        public override void ReadValueRange()
        {
            // The flag is set only at the end, so an early return on EnabledInitDevValue leaves it
            // false and a later call loads again.
            if (FInitValueRange)
                return;

            if (!EnabledInitDevValue)
                return;

            double valueA = 0.0;
            int valueB;

            // The range at index 85 chooses where the set value lives: H reads 86, M reads 261 and
            // L reads 87; any other range leaves valueA at 0.0. PutCmd uses the same table.
            FChl.HostChl.ReadInt(85, out valueB);
            var valueC = NAPIConst.IntToDevCCRange(valueB);
            switch (valueC)
            {
                case TDevCCRange.H: ReadFloat(86, out valueA); break;
                case TDevCCRange.M: ReadFloat(261, out valueA); break;
                case TDevCCRange.L: ReadFloat(87, out valueA); break;
            }
            cbbRange.Text = GetTextFromRange(valueC);

            PutEditValue(valueA, edtSetVal, 2);

            ReadInt(89, out valueB);
            cbbCLRange.SelectedIndex = valueB;

            ReadInt(88, out valueB);
            cbbCLFS.SelectedIndex = valueB;

            ReadInt(90, out valueB);
            PutEditValue(valueB, edtOnTime, -1);

            FInitValueRange = true;
        }

        public override void DoCapData(TRXTimeSlice AObj)
        {
            // The base class sees every slice; only slices of this frame's device function reach
            // GetResult.
            base.DoCapData(AObj);

            if (!SameDevFunc(AObj))
                return;

            GetResult(AObj);
        }

        public override bool PutCmd()
        {
            bool result = false;
            string msg;
            int index = 0;

            // The same range-to-index table as ReadValueRange; a range text that maps to none of
            // H, M or L returns false before anything is written.
            var valueA = GetRangeFormStrB(cbbRange.Text);
            switch (valueA)
            {
                case TDevCCRange.H: index = 86; break;
                case TDevCCRange.M: index = 261; break;
                case TDevCCRange.L: index = 87; break;
                default:
                    return result;
            }

            // [Range]
            if ((cbbRange.Enabled) && (!WriteInt(85, NAPIConst.DevCCRangeToInt(valueA))))
            {
                _ChkRet(GetLabelHint(lblRange) + PubTypes.NewLines);
                return result;
            }

            // [ValueA]
            if (!WriteFloat(index, GetEdtValue(edtSetVal), out msg))
            {
                _ChkRet(GetLabelHint(lblSetVal) + PubTypes.NewLines + msg);
                return result;
            }

            // [CCRange]
            if (!WriteInt(89, cbbCLRange.SelectedIndex))
            {
                _ChkRet(GetLabelHint(lblCLRange) + PubTypes.NewLines);
                return result;
            }

            // [CCFilter]
            if (!WriteInt(88, cbbCLFS.SelectedIndex))
            {
                _ChkRet(GetLabelHint(lblCLFS) + PubTypes.NewLines);
                return result;
            }

            // [OnTime]
            if (!WriteInt(90, GetEdtValueInt(edtOnTime)))
            {
                _ChkRet(GetLabelHint(lblOnTime) + PubTypes.NewLines);
                return result;
            }

            // Does nothing in this class.
            MgrData(false);

            // Arms GetResult for the slices captured after these settings were sent.
            FbMeasure = true;
            result = true;

            return result;
        }

        private void _ChkRet(string A1)
        {
            PublicSys.InfMsg(A1);    
        }

        public override bool TryCheckTJ(ref string AHint)
        {
            bool result = false;

            // [Range]
            if (cbbRange.SelectedIndex < 0)
            {
                AHint = GetLabelHint(lblRange) + "," + TAppPublic.C_Error;
                return result;
            }

            double valueA;
            string msg;

            var valueB = GetRangeFormStrB(cbbRange.Text);

            valueA = GetEdtValue(edtSetVal);
            // The set value is checked against the limits of the range chosen in cbbRange, not a
            // fixed span.
            if (!RangeConfig.InRangeA(valueB, valueA, out msg))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal), msg);
                return result;
            }

            // [CCRange]
            if (cbbCLRange.SelectedIndex < 0)
            {
                AHint = GetLabelHint(lblCLRange) + "," + TAppPublic.C_Error;
                return result;
            }

            // [CCFilter]
            if (cbbCLFS.SelectedIndex < 0)
            {
                AHint = GetLabelHint(lblCLFS) + "," + TAppPublic.C_Error;
                return result;
            }

            // [OnTime]
            valueA = GetEdtValue(edtOnTime);
            if (!RangeConfig.InRangeESRTime(valueA, out msg))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblOnTime), msg);
                return result;
            }

            result = true;

            return result;
        }

        public override void PutVisibleZHRet(bool AValue)
        {
            grpZHRet.Visible = AValue;
        }

        private void ClearResult()
        {
            lblZHRet.Text = "";
        }

        private void GetResult(TRXTimeSlice AObj)
        {
            if (FbMeasure)
            {
                TZHRetSlice m = AObj.ZHRetOCP;
                if (m == null)
                    return;

                // Both bits are tested on the same state value, and the error bit wins: a state
                // with both bits shows "Error". With neither bit set, FbMeasure stays armed and
                // waits for a later slice.
                bool IsMeasureOK = TjcFuncWinEx.CmpFlag(m.State, (int)Host.TRXTimeSlice.TZHRetState.zrsLimit);    // 判定.
                bool IsError = TjcFuncWinEx.CmpFlag(m.State, (int)Host.TRXTimeSlice.TZHRetState.zrsError);       // 错误.
                if (IsError)
                {
                    _SetLbl("Error", Color.Red);
                    FbMeasure = false;
                }      
                else if (IsMeasureOK)
                {
                    string msg;

                    double valueA;
                    // The reading is fetched only once the limit flag is seen; a failed read shows
                    // "---" but still disarms the measurement.
                    if (ReadFloat(84, out valueA))
                        msg = PubTypes.ShowNoneData(valueA, 2) + "mΩ";
                    else
                        msg = "---";
                    _SetLbl(msg, dPassColor);

                    FbMeasure = false;
                }
            }
        }

        private void _SetLbl(string ACaption, Color AFontColor)
        {
            lblZHRet.ForeColor = AFontColor;
            lblZHRet.Text = ACaption;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, captions and fonts come from the resource file. The combo boxes are set to
        /// DisableTextEditor, so users can only pick listed items, which keeps SelectedIndex
        /// meaningful.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrameMFESR));
            this.pnlWork = new Panel();
            this.cbbCLFS = new ComboBoxEdit();
            this.lblCLFS = new LabelControl();
            this.cbbCLRange = new ComboBoxEdit();
            this.lblCLRange = new LabelControl();
            this.cbbRange = new ComboBoxEdit();
            this.lblRange = new LabelControl();
            this.edtSetVal = new TextEdit();
            this.lblSetVal = new LabelControl();
            this.edtOnTime = new TextEdit();
            this.lblOnTime = new LabelControl();
            this.grpZHRet = new GroupControl();
            this.lblZHRet = new LabelControl();
            this.pnlWork.SuspendLayout();
            ((ISupportInitialize)(this.cbbCLFS.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbbCLRange.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtSetVal.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtOnTime.Properties)).BeginInit();
            ((ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.cbbCLFS);
            this.pnlWork.Controls.Add(this.lblCLFS);
            this.pnlWork.Controls.Add(this.cbbCLRange);
            this.pnlWork.Controls.Add(this.lblCLRange);
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.edtSetVal);
            this.pnlWork.Controls.Add(this.lblSetVal);
            this.pnlWork.Controls.Add(this.edtOnTime);
            this.pnlWork.Controls.Add(this.lblOnTime);
            this.pnlWork.Controls.Add(this.grpZHRet);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // cbbCLFS
            // 
            resources.ApplyResources(this.cbbCLFS, "cbbCLFS");
            this.cbbCLFS.Name = "cbbCLFS";
            this.cbbCLFS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbCLFS.Properties.Buttons"))))});
            this.cbbCLFS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblCLFS
            // 
            resources.ApplyResources(this.lblCLFS, "lblCLFS");
            this.lblCLFS.Name = "lblCLFS";
            // 
            // cbbCLRange
            // 
            resources.ApplyResources(this.cbbCLRange, "cbbCLRange");
            this.cbbCLRange.Name = "cbbCLRange";
            this.cbbCLRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbCLRange.Properties.Buttons"))))});
            this.cbbCLRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblCLRange
            // 
            resources.ApplyResources(this.lblCLRange, "lblCLRange");
            this.lblCLRange.Name = "lblCLRange";
            // 
            // cbbRange
            // 
            resources.ApplyResources(this.cbbRange, "cbbRange");
            this.cbbRange.Name = "cbbRange";
            this.cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbRange.Properties.Buttons"))))});
            this.cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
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
            // edtOnTime
            // 
            resources.ApplyResources(this.edtOnTime, "edtOnTime");
            this.edtOnTime.Name = "edtOnTime";
            // 
            // lblOnTime
            // 
            resources.ApplyResources(this.lblOnTime, "lblOnTime");
            this.lblOnTime.Name = "lblOnTime";
            // 
            // grpZHRet
            // 
            this.grpZHRet.Controls.Add(this.lblZHRet);
            resources.ApplyResources(this.grpZHRet, "grpZHRet");
            this.grpZHRet.Name = "grpZHRet";
            // 
            // lblZHRet
            // 
            resources.ApplyResources(this.lblZHRet, "lblZHRet");
            this.lblZHRet.Appearance.Font = ((Font)(resources.GetObject("lblZHRet.Appearance.Font")));
            this.lblZHRet.Appearance.Options.UseFont = true;
            this.lblZHRet.Name = "lblZHRet";
            // 
            // FrameMFESR
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Name = "FrameMFESR";
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((ISupportInitialize)(this.cbbCLFS.Properties)).EndInit();
            ((ISupportInitialize)(this.cbbCLRange.Properties)).EndInit();
            ((ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((ISupportInitialize)(this.edtSetVal.Properties)).EndInit();
            ((ISupportInitialize)(this.edtOnTime.Properties)).EndInit();
            ((ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.grpZHRet.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
