/*
 * Provides a settings dialog that sends one mode's setpoints to one or more instrument channels
 * and keeps a copy of them in each channel's INI store. The caller calls PutMF first, which picks
 * the register numbers and hides controls for some models, and then PutChl, which picks the target
 * channels and loads the controls from the first one. OK and Apply both go through PutOK: CheckTJ
 * validates the form, and then each channel is checked against its power limit, written by PutCmd
 * and saved by MgrData. After every channel succeeds, testing starts on all of them. Control
 * visibility decides which fields are validated and written, so the hide calls change both the
 * layout and the data that is sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using FenveDor;

using N6140.APIInstrument;
using N6140.Host;


namespace N6140.UIHost
{
    internal class FormMFCCD : CPub.TCustomDlgFormV2, IFormMFInterface
    {
        /// <summary>
        /// Target channels for this dialog. PutChl replaces the contents, and PutOK loops over it
        /// in order.
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// Mode function set by PutMF. PutCmd switches an idle channel to it, and CheckTJ_MaxP only
        /// checks power when it is CCD.
        /// </summary>
        private TDevModeFunc FMF;

        /// <summary>
        /// Register numbers used both as device register addresses in PutCmd and as INI keys in
        /// MgrData. They stay 0 until PutMF assigns them for CCD, so PutMF has to run before PutChl
        /// reads any values.
        /// </summary>
        private int FRegSet_n_Range;
        private int FRegSet1_n_RangeTwo;
        private int FRegSet11_f;
        private int FRegSet21_f;
        private int FRegSet31_f;
        private int FRegSet41_n;

        private int FRegSet12_f;
        private int FRegSet22_f;
        private int FRegSet32_f;
        private int FRegSet42_n;
        /// <summary>
        /// When greater than zero, PutCmd writes 0 to this register after all other settings. It
        /// stays 0, so the write is skipped, unless the mode is CCD.
        /// </summary>
        private int FRegSet_f_OnTime;

        /// <summary>
        /// Parallel to the range combo items: item index i maps to the device ID at position i, so
        /// both lists must be filled in the same order as the combo items.
        /// </summary>
        private List<int> FRangeIDList;
        private List<int> FRangeTwoIDList;

        private bool FVisibleSlope;
        private bool FVisibleRange;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private System.Windows.Forms.Label lblSlope1;
        private System.Windows.Forms.Label lblSet11;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.TextEdit edtSet11;
        private DevExpress.XtraEditors.TextEdit edtSlope1;
        private DevExpress.XtraEditors.TextEdit edtSlope2;
        private System.Windows.Forms.Label lblSlope2;
        private DevExpress.XtraEditors.ComboBoxEdit cbbDCMode;
        private System.Windows.Forms.Label lblDCMode;
        private DevExpress.XtraEditors.TextEdit edtSet22;
        private System.Windows.Forms.Label lblSet22;
        private DevExpress.XtraEditors.TextEdit edtSet21;
        private System.Windows.Forms.Label lblSet21;
        private DevExpress.XtraEditors.TextEdit edtSet12;
        private System.Windows.Forms.Label lblSet12;
        private System.Windows.Forms.Label lblRange;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
        private System.Windows.Forms.Label lblRangeTwo;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRangeTwo;
        private DevExpress.XtraEditors.TextEdit edtDCCount;
        private System.Windows.Forms.Label lblDCCount;

        public FormMFCCD()
        {
            InitializeComponent();
            PutLabelHint();
            FChlList = new TChlPageList();

            // The first item maps to ID 2 and the second to ID 1. Choosing the second range item
            // therefore sends 1 to the device.
            FRangeIDList = new List<int>();
            FRangeTwoIDList = new List<int>();
            cbbRange.Properties.Items.Clear();
            cbbRange.Properties.Items.Add("大量程");
            FRangeIDList.Add(2);
            cbbRange.Properties.Items.Add("小量程");
            FRangeIDList.Add(1);

            cbbRangeTwo.Properties.Items.Clear();
            cbbRangeTwo.Properties.Items.Add("大量程");
            FRangeTwoIDList.Add(2);
            cbbRangeTwo.Properties.Items.Add("小量程");
            FRangeTwoIDList.Add(1);

            cbbDCMode.Properties.Items.Clear();
            cbbDCMode.Properties.Items.Add("CONT");
            cbbDCMode.Properties.Items.Add("PULSE");
            cbbDCMode.Properties.Items.Add("TOGGLE");
            // A DC mode index is written to the device as-is, so the item order here is the value
            // encoding.
            cbbDCMode.SelectedIndex = 0;

            // Everything starts visible. PutMF may hide groups later for some models.
            _PutVisibleRange(true);
            _PutVisibleSlope(true);
            _PutVisibleDCMode(true);
            _PutVisibleDCCount(true);
            _PutVisibleRangeTwo(true);
        }

        /// <summary>
        /// Converts the selected combo index to a device ID, or returns -1 when nothing is
        /// selected. CheckTJ blocks the -1 case while the combo is visible.
        /// </summary>
        private int GetRangeID()
        {
            int result = -1;
            if (cbbRange.SelectedIndex >= 0)
            {
                result = FRangeIDList[cbbRange.SelectedIndex];
            }
            return result;
        }

        private int GetRangeTwoID()
        {
            int result = -1;
            if (cbbRangeTwo.SelectedIndex >= 0)
            {
                result = FRangeTwoIDList[cbbRangeTwo.SelectedIndex];
            }
            return result;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closes only when every channel was written. A failure leaves the dialog open with the
        /// message already shown.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PutOK())
            {
                Close();
            }
        }

        /// <summary>
        /// Same work as OK, but the dialog stays open for further edits.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            PutOK();
        }

        /// <summary>
        /// Stops at the first invalid field and shows that field's label with an error suffix.
        /// Values below zero fail, which includes the -99 fallback passed to GetEdtValue. Set11 and
        /// Set12 are always checked, while every other field is checked only while it is visible,
        /// so hidden groups never block submission.
        /// </summary>
        private bool CheckTJ()
        {
            bool r = false;
            if (cbbRange.Visible && (cbbRange.SelectedIndex < 0))
            {
                PublicSys.InfMsg(GetLabelHint(lblRange) + "," + CPub.TAppPublic.C_Error);
                return r;
            }

            if (CPub.TAppDevExpress.GetEdtValue(edtSet11, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSet11) + "," + CPub.TAppPublic.C_Error);
                return r;
            }
            if (CPub.TAppDevExpress.GetEdtValue(edtSet12, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSet12) + "," + CPub.TAppPublic.C_Error);
                return r;
            }
            if (edtSet21.Visible && (CPub.TAppDevExpress.GetEdtValue(edtSet21, -99) < 0))
            {
                PublicSys.InfMsg(GetLabelHint(lblSet21) + "," + CPub.TAppPublic.C_Error);
                return r;
            }
            if (edtSet22.Visible && (CPub.TAppDevExpress.GetEdtValue(edtSet22, -99) < 0))
            {
                PublicSys.InfMsg(GetLabelHint(lblSet22) + "," + CPub.TAppPublic.C_Error);
                return r;
            }

            if (edtSlope1.Visible && (CPub.TAppDevExpress.GetEdtValue(edtSlope1, -99) < 0))
            {
                PublicSys.InfMsg(GetLabelHint(lblSlope1) + "," + CPub.TAppPublic.C_Error);
                return r;
            }
            if (edtSlope2.Visible && (CPub.TAppDevExpress.GetEdtValue(edtSlope2, -99) < 0))
            {
                PublicSys.InfMsg(GetLabelHint(lblSlope2) + "," + CPub.TAppPublic.C_Error);
                return r;
            }

            if (cbbDCMode.Visible && (cbbDCMode.SelectedIndex < 0))
            {
                PublicSys.InfMsg(GetLabelHint(lblDCMode) + "," + CPub.TAppPublic.C_Error);
                return r;
            }

            if (edtDCCount.Visible && (CPub.TAppDevExpress.GetEdtValue(edtDCCount, -99) < 0))
            {
                PublicSys.InfMsg(GetLabelHint(lblDCCount) + "," + CPub.TAppPublic.C_Error);
                return r;
            }

            if (cbbRangeTwo.Visible && (cbbRangeTwo.SelectedIndex < 0))
            {
                PublicSys.InfMsg(GetLabelHint(lblRangeTwo) + "," + CPub.TAppPublic.C_Error);
                return r;
            }

            r = true;
            return r;
        }

        /// <summary>
        /// With ARead true, loads the controls from the channel's INI store, using index 0 or text
        /// "0" when a key is absent; otherwise saves the controls. The combos are stored as
        /// selected indexes, not device IDs. For example, the first range item is saved as 0 but
        /// sent to the device as 2.
        /// </summary>
        private void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegSet_n_Range, 0);
                edtSet11.Text = AChl.INIMgr.ReadRegValue(FRegSet11_f, "0");
                edtSet12.Text = AChl.INIMgr.ReadRegValue(FRegSet12_f, "0");
                edtSet21.Text = AChl.INIMgr.ReadRegValue(FRegSet21_f, "0");
                edtSet22.Text = AChl.INIMgr.ReadRegValue(FRegSet22_f, "0");
                edtSlope1.Text = AChl.INIMgr.ReadRegValue(FRegSet31_f, "0");
                edtSlope2.Text = AChl.INIMgr.ReadRegValue(FRegSet32_f, "0");
                cbbDCMode.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegSet41_n, 0);
                edtDCCount.Text = AChl.INIMgr.ReadRegValue(FRegSet42_n, "0");
                cbbRangeTwo.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegSet1_n_RangeTwo, 0);
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegSet_n_Range, cbbRange.SelectedIndex);
                AChl.INIMgr.WriteRegValue(FRegSet11_f, edtSet11.Text);
                AChl.INIMgr.WriteRegValue(FRegSet12_f, edtSet12.Text);
                AChl.INIMgr.WriteRegValue(FRegSet21_f, edtSet21.Text);
                AChl.INIMgr.WriteRegValue(FRegSet22_f, edtSet22.Text);
                AChl.INIMgr.WriteRegValue(FRegSet31_f, edtSlope1.Text);
                AChl.INIMgr.WriteRegValue(FRegSet32_f, edtSlope2.Text);
                AChl.INIMgr.WriteRegValue(FRegSet41_n, cbbDCMode.SelectedIndex);
                AChl.INIMgr.WriteRegValue(FRegSet42_n, edtDCCount.Text);
                AChl.INIMgr.WriteRegValue(FRegSet1_n_RangeTwo, cbbRangeTwo.SelectedIndex);
            }
        }

        /// <summary>
        /// Hides or shows the slope group. Because CheckTJ and PutCmd test Visible, hidden slopes
        /// are neither validated nor written.
        /// </summary>
        private void _PutVisibleSlope(bool AValue)
        {
            FVisibleSlope = AValue;
            lblSlope1.Visible = AValue;
            edtSlope1.Visible = AValue;
            lblSlope2.Visible = AValue;
            edtSlope2.Visible = AValue;
        }

        private void _PutVisibleRange(bool AValue)
        {
            FVisibleRange = AValue;
            lblRange.Visible = AValue;
            cbbRange.Visible = AValue;
        }

        /// <summary>
        /// Hidden DC mode and DC count controls are skipped by validation and by PutCmd. MgrData
        /// still saves and loads them.
        /// </summary>
        private void _PutVisibleDCMode(bool AValue)
        {
            lblDCMode.Visible = AValue;
            cbbDCMode.Visible = AValue;
        }

        private void _PutVisibleDCCount(bool AValue)
        {
            lblDCCount.Visible = AValue;
            edtDCCount.Visible = AValue;
        }

        private void _PutVisibleRangeTwo(bool AValue)
        {
            lblRangeTwo.Visible = AValue;
            cbbRangeTwo.Visible = AValue;
        }

        /// <summary>
        /// Only CCD assigns register numbers and unit suffixes. For any other mode, the numbers
        /// stay 0. The unit suffixes are appended to the designer label text instead of replacing
        /// it.
        /// </summary>
        public void PutMF(TDevModeFunc AMF)
        {
            FMF = AMF;
            string C_ms = @"(ms)";
            if (AMF == TDevModeFunc.CCD)
            {
                lblRange.Text = "设定电流量程";
                lblSet11.Text += CPub.TAppPublic.GetADW(true);
                lblSet12.Text += CPub.TAppPublic.GetADW(true);

                lblSet21.Text += C_ms;
                lblSet22.Text += C_ms;

                lblSlope1.Text += "(A/ms)";
                lblSlope2.Text += "(A/ms)";

                lblRangeTwo.Text = @"电压回显量程";

                FRegSet_n_Range = 110;
                FRegSet11_f = 113;
                FRegSet12_f = 114;
                FRegSet21_f = 115;
                FRegSet22_f = 116;
                FRegSet31_f = 118;
                FRegSet32_f = 119;
                FRegSet41_n = 111;
                FRegSet42_n = 117;
                FRegSet1_n_RangeTwo = 120;

                FRegSet_f_OnTime = 32;
            }

            // On N8091 hardware, slope, DC mode, DC count and the second range are hidden, so only
            // the first range and the four setpoints are validated and sent.
            if (G_AppGlobal.IsN8091)
            {
                _PutVisibleSlope(false);
                _PutVisibleDCMode(false);
                _PutVisibleDCCount(false);
                _PutVisibleRangeTwo(false);
            }
        }

        public bool VisiblePortName { get; set; }

        /// <summary>
        /// When both arguments are given, AList wins because it clears the list last. With a null
        /// AChl and a null AList, the list is unchanged and nothing is loaded.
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
            // The caption and range-enable state are set only for a single channel. With several
            // channels, the range combo stays enabled, and the controls show the first channel's
            // saved values.
            if (FChlList.Count == 1)
            {
                Text += @"[" + FChlList[0].DevID.GetCaption() + @"]";
                UpdateCtrlZT(FChlList[0]);
            }

            if (FChlList.Count > 0)
            {
                MgrData(true, FChlList[0]);
            }
        }

        /// <summary>
        /// If the channel is off, the mode function is set first; a failure there returns false
        /// with an empty AErrStr. The writes then run in a fixed order under the port lock. On the
        /// first failed write, AErrStr gets that field's label, a line break and the device error.
        /// The finally block unlocks the port even on those early returns.
        /// </summary>
        private bool PutCmd(TChlPage AChl, out string AErrStr)
        {
            bool r = false;
            AErrStr = "";
            if (!AChl.IsON)
            {
                r = AChl.HostChl.PutModeFunc(FMF);
                if (!r)
                {
                    return r;
                }
            }
            AChl.HostChl.LockPort();
            try
            {
                int FRange;
                string EStr;
                // UpdateCtrlZT disables the range combo while a single channel is on, which keeps
                // the range from being rewritten on a running channel.
                if (cbbRange.Enabled && cbbRange.Visible)
                {
                    FRange = GetRangeID();
                    r = AChl.HostChl.WriteInteger(FRegSet_n_Range, FRange, out EStr);
                    if (!r)
                    {
                        AErrStr = (GetLabelHint(lblRange) + PubTypes.NewLines) + EStr;
                        return r;
                    }
                }
                r = AChl.HostChl.WriteFloat(FRegSet11_f, CPub.TAppDevExpress.GetEdtValue(edtSet11, -99), out EStr);
                if (!r)
                {
                    AErrStr = (GetLabelHint(lblSet11) + PubTypes.NewLines) + EStr;
                    return r;
                }
                r = AChl.HostChl.WriteFloat(FRegSet12_f, CPub.TAppDevExpress.GetEdtValue(edtSet12, -99), out EStr);
                if (!r)
                {
                    AErrStr = (GetLabelHint(lblSet12) + PubTypes.NewLines) + EStr;
                    return r;
                }

                if (edtSet21.Visible)
                {
                    r = AChl.HostChl.WriteFloat(FRegSet21_f, CPub.TAppDevExpress.GetEdtValue(edtSet21, -99), out EStr);
                    if (!r)
                    {
                        AErrStr = (GetLabelHint(lblSet21) + PubTypes.NewLines) + EStr;
                        return r;
                    }
                }
                if (edtSet22.Visible)
                {
                    r = AChl.HostChl.WriteFloat(FRegSet22_f, CPub.TAppDevExpress.GetEdtValue(edtSet22, -99), out EStr);
                    if (!r)
                    {
                        AErrStr = (GetLabelHint(lblSet22) + PubTypes.NewLines) + EStr;
                        return r;
                    }
                }
                if (edtSlope1.Visible)
                {
                    r = AChl.HostChl.WriteFloat(FRegSet31_f, CPub.TAppDevExpress.GetEdtValue(edtSlope1, -99), out EStr);
                    if (!r)
                    {
                        AErrStr = (GetLabelHint(lblSlope1) + PubTypes.NewLines) + EStr;
                        return r;
                    }
                }
                if (edtSlope2.Visible)
                {
                    r = AChl.HostChl.WriteFloat(FRegSet32_f, CPub.TAppDevExpress.GetEdtValue(edtSlope2, -99), out EStr);
                    if (!r)
                    {
                        AErrStr = (GetLabelHint(lblSlope2) + PubTypes.NewLines) + EStr;
                        return r;
                    }
                }
                if (cbbDCMode.Visible)
                {
                    int FValue = cbbDCMode.SelectedIndex;
                    r = AChl.HostChl.WriteInteger(FRegSet41_n, FValue, out EStr);
                    if (!r)
                    {
                        AErrStr = (GetLabelHint(lblDCMode) + PubTypes.NewLines) + EStr;
                        return r;
                    }
                }
                if (edtDCCount.Visible)
                {
                    // Unlike the other numeric fields, the count is read and written as an
                    // integer.
                    r = AChl.HostChl.WriteInteger(FRegSet42_n, CPub.TAppDevExpress.GetEdtValueInt(edtDCCount, -99), out EStr);
                    if (!r)
                    {
                        AErrStr = (GetLabelHint(lblDCCount) + PubTypes.NewLines) + EStr;
                        return r;
                    }
                }
                if (cbbRangeTwo.Enabled && cbbRangeTwo.Visible)
                {
                    FRange = GetRangeTwoID();
                    r = AChl.HostChl.WriteInteger(FRegSet1_n_RangeTwo, FRange, out EStr);
                    if (!r)
                    {
                        AErrStr = (GetLabelHint(lblRangeTwo) + PubTypes.NewLines) + EStr;
                        return r;
                    }
                }

                // This write has no error check, and success is reported even if it fails.
                if (FRegSet_f_OnTime > 0)
                {
                    AChl.HostChl.WriteInteger(FRegSet_f_OnTime, 0);
                }
                r = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            
            return r;
        }

        /// <summary>
        /// Form-level validation runs once, and the per-channel power check and write run inside
        /// one BeginCmd/EndCmd pair. A failure on any channel stops the loop: earlier channels keep
        /// the values already written and saved, and no channel starts testing. Only after all
        /// channels succeed does StartTest run on each channel and FIsUpdate become true.
        /// </summary>
        private bool PutOK()
        {
            bool r = false;
            if (!CheckTJ())
            {
                return r;
            }
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                string EStr;
                TChlPage FChl;
                for (int i = 0; i < FChlList.Count; i++)
                {
                    FChl = FChlList[i];
                    if (!CheckTJ_MaxP(FChl))
                    {
                        PublicSys.InfMsg(FChl.DevID.GetCaption() + PubTypes.NewLines + "设定值超过允许的最大功率");
                        return r;
                    }
                    if (!PutCmd(FChl, out EStr))
                    {
                        PublicSys.InfMsg(FChl.DevID.GetCaption() + CPub.TAppPublic.C_Error + PubTypes.NewLines + EStr);
                        return r;
                    }
                    // Saves to the INI store only after the device accepted the settings, so the
                    // stored values match what was sent.
                    MgrData(false, FChl);
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }

            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StartTest();
            }
            FIsUpdate = true;
            return true;
        }

        //判断是最大功率
        private bool CheckTJ_MaxP(TChlPage AChl)
        {
            // When the config switch is off, no power check is made at all.
            if (Config.AfxAppConfig.EnabledMaxP == false)
            {
                return true;
            }
            bool r = true;
            // Both setpoints are read without the visibility checks used elsewhere. CheckTJ has
            // already rejected negative values, but Math.Abs still guards the product's sign.
            double v = CPub.TAppDevExpress.GetEdtValue(edtSet11, -99);
            double i = CPub.TAppDevExpress.GetEdtValue(edtSet12, -99);
            double pMax = 0;
            double p = 0;
            if (FMF == TDevModeFunc.CCD)
            {
                // The larger of |V×Set1| and |V×Set2| must not exceed the channel PMax. For
                // example, with V=12, Set1=5 and Set2=8 the check uses 96. When the config switch
                // is off, and for any mode other than CCD, this returns true.
                pMax = Math.Abs(AChl.CapData.VValue * v);
                p = Math.Abs(AChl.CapData.VValue * i);

                if (p > pMax)
                {
                    pMax = p;
                }

                r = (pMax <= AChl.HostChl.PMax);
            }

            return r;
        }

        /// <summary>
        /// A channel that is on gets a disabled range combo. PutCmd then skips the range write,
        /// because it requires Enabled.
        /// </summary>
        private void UpdateCtrlZT(TChlPage AChl)
        {
            cbbRange.Enabled = !AChl.IsON;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container holds designer-created components, which are disposed with
            // the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The combos use HideTextEditor, so a value can only come from choosing
        /// a list item, and SelectedIndex is the only input PutCmd and MgrData read from them.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtDCCount = new DevExpress.XtraEditors.TextEdit();
            this.lblDCCount = new System.Windows.Forms.Label();
            this.lblRangeTwo = new System.Windows.Forms.Label();
            this.cbbRangeTwo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRange = new System.Windows.Forms.Label();
            this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbDCMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDCMode = new System.Windows.Forms.Label();
            this.edtSet22 = new DevExpress.XtraEditors.TextEdit();
            this.lblSet22 = new System.Windows.Forms.Label();
            this.edtSet21 = new DevExpress.XtraEditors.TextEdit();
            this.lblSet21 = new System.Windows.Forms.Label();
            this.edtSet12 = new DevExpress.XtraEditors.TextEdit();
            this.lblSet12 = new System.Windows.Forms.Label();
            this.edtSlope2 = new DevExpress.XtraEditors.TextEdit();
            this.lblSlope2 = new System.Windows.Forms.Label();
            this.edtSlope1 = new DevExpress.XtraEditors.TextEdit();
            this.edtSet11 = new DevExpress.XtraEditors.TextEdit();
            this.lblSlope1 = new System.Windows.Forms.Label();
            this.lblSet11 = new System.Windows.Forms.Label();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDCCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRangeTwo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDCMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSlope2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSlope1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet11.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(278, 364);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(359, 364);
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
            this.pnlWork.Controls.Add(this.edtDCCount);
            this.pnlWork.Controls.Add(this.lblDCCount);
            this.pnlWork.Controls.Add(this.lblRangeTwo);
            this.pnlWork.Controls.Add(this.cbbRangeTwo);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.cbbDCMode);
            this.pnlWork.Controls.Add(this.lblDCMode);
            this.pnlWork.Controls.Add(this.edtSet22);
            this.pnlWork.Controls.Add(this.lblSet22);
            this.pnlWork.Controls.Add(this.edtSet21);
            this.pnlWork.Controls.Add(this.lblSet21);
            this.pnlWork.Controls.Add(this.edtSet12);
            this.pnlWork.Controls.Add(this.lblSet12);
            this.pnlWork.Controls.Add(this.edtSlope2);
            this.pnlWork.Controls.Add(this.lblSlope2);
            this.pnlWork.Controls.Add(this.edtSlope1);
            this.pnlWork.Controls.Add(this.edtSet11);
            this.pnlWork.Controls.Add(this.lblSlope1);
            this.pnlWork.Controls.Add(this.lblSet11);
            this.pnlWork.Location = new System.Drawing.Point(13, 10);
            this.pnlWork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(421, 349);
            this.pnlWork.TabIndex = 0;
            // 
            // edtDCCount
            // 
            this.edtDCCount.EditValue = "0";
            this.edtDCCount.Location = new System.Drawing.Point(213, 217);
            this.edtDCCount.Margin = new System.Windows.Forms.Padding(2);
            this.edtDCCount.Name = "edtDCCount";
            this.edtDCCount.Size = new System.Drawing.Size(182, 20);
            this.edtDCCount.TabIndex = 17;
            // 
            // lblDCCount
            // 
            this.lblDCCount.AutoSize = true;
            this.lblDCCount.Location = new System.Drawing.Point(213, 201);
            this.lblDCCount.Name = "lblDCCount";
            this.lblDCCount.Size = new System.Drawing.Size(55, 14);
            this.lblDCCount.TabIndex = 16;
            this.lblDCCount.Text = "运行次数";
            // 
            // lblRangeTwo
            // 
            this.lblRangeTwo.AutoSize = true;
            this.lblRangeTwo.Location = new System.Drawing.Point(15, 247);
            this.lblRangeTwo.Name = "lblRangeTwo";
            this.lblRangeTwo.Size = new System.Drawing.Size(55, 14);
            this.lblRangeTwo.TabIndex = 18;
            this.lblRangeTwo.Text = "回显量程";
            // 
            // cbbRangeTwo
            // 
            this.cbbRangeTwo.Location = new System.Drawing.Point(15, 264);
            this.cbbRangeTwo.Name = "cbbRangeTwo";
            this.cbbRangeTwo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbRangeTwo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbRangeTwo.Size = new System.Drawing.Size(380, 20);
            this.cbbRangeTwo.TabIndex = 19;
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(15, 3);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(31, 14);
            this.lblRange.TabIndex = 0;
            this.lblRange.Text = "量程";
            // 
            // cbbRange
            // 
            this.cbbRange.Location = new System.Drawing.Point(15, 20);
            this.cbbRange.Name = "cbbRange";
            this.cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbRange.Size = new System.Drawing.Size(380, 20);
            this.cbbRange.TabIndex = 1;
            // 
            // cbbDCMode
            // 
            this.cbbDCMode.Location = new System.Drawing.Point(15, 217);
            this.cbbDCMode.Margin = new System.Windows.Forms.Padding(2);
            this.cbbDCMode.Name = "cbbDCMode";
            this.cbbDCMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbDCMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbDCMode.Size = new System.Drawing.Size(182, 20);
            this.cbbDCMode.TabIndex = 15;
            // 
            // lblDCMode
            // 
            this.lblDCMode.AutoSize = true;
            this.lblDCMode.Location = new System.Drawing.Point(15, 201);
            this.lblDCMode.Name = "lblDCMode";
            this.lblDCMode.Size = new System.Drawing.Size(55, 14);
            this.lblDCMode.TabIndex = 14;
            this.lblDCMode.Text = "运行方式";
            // 
            // edtSet22
            // 
            this.edtSet22.EditValue = "0";
            this.edtSet22.Location = new System.Drawing.Point(213, 121);
            this.edtSet22.Margin = new System.Windows.Forms.Padding(2);
            this.edtSet22.Name = "edtSet22";
            this.edtSet22.Size = new System.Drawing.Size(182, 20);
            this.edtSet22.TabIndex = 9;
            // 
            // lblSet22
            // 
            this.lblSet22.AutoSize = true;
            this.lblSet22.Location = new System.Drawing.Point(213, 103);
            this.lblSet22.Name = "lblSet22";
            this.lblSet22.Size = new System.Drawing.Size(38, 14);
            this.lblSet22.TabIndex = 8;
            this.lblSet22.Text = "脉宽2";
            // 
            // edtSet21
            // 
            this.edtSet21.EditValue = "0";
            this.edtSet21.Location = new System.Drawing.Point(15, 121);
            this.edtSet21.Margin = new System.Windows.Forms.Padding(2);
            this.edtSet21.Name = "edtSet21";
            this.edtSet21.Size = new System.Drawing.Size(182, 20);
            this.edtSet21.TabIndex = 7;
            // 
            // lblSet21
            // 
            this.lblSet21.AutoSize = true;
            this.lblSet21.Location = new System.Drawing.Point(15, 103);
            this.lblSet21.Name = "lblSet21";
            this.lblSet21.Size = new System.Drawing.Size(38, 14);
            this.lblSet21.TabIndex = 6;
            this.lblSet21.Text = "脉宽1";
            // 
            // edtSet12
            // 
            this.edtSet12.EditValue = "0";
            this.edtSet12.Location = new System.Drawing.Point(213, 72);
            this.edtSet12.Margin = new System.Windows.Forms.Padding(2);
            this.edtSet12.Name = "edtSet12";
            this.edtSet12.Size = new System.Drawing.Size(182, 20);
            this.edtSet12.TabIndex = 5;
            // 
            // lblSet12
            // 
            this.lblSet12.AutoSize = true;
            this.lblSet12.Location = new System.Drawing.Point(213, 54);
            this.lblSet12.Name = "lblSet12";
            this.lblSet12.Size = new System.Drawing.Size(50, 14);
            this.lblSet12.TabIndex = 4;
            this.lblSet12.Text = "设定值2";
            // 
            // edtSlope2
            // 
            this.edtSlope2.EditValue = "0";
            this.edtSlope2.Location = new System.Drawing.Point(213, 171);
            this.edtSlope2.Margin = new System.Windows.Forms.Padding(2);
            this.edtSlope2.Name = "edtSlope2";
            this.edtSlope2.Size = new System.Drawing.Size(182, 20);
            this.edtSlope2.TabIndex = 13;
            // 
            // lblSlope2
            // 
            this.lblSlope2.AutoSize = true;
            this.lblSlope2.Location = new System.Drawing.Point(213, 153);
            this.lblSlope2.Name = "lblSlope2";
            this.lblSlope2.Size = new System.Drawing.Size(55, 14);
            this.lblSlope2.TabIndex = 12;
            this.lblSlope2.Text = "下降斜率";
            // 
            // edtSlope1
            // 
            this.edtSlope1.EditValue = "0";
            this.edtSlope1.Location = new System.Drawing.Point(15, 171);
            this.edtSlope1.Margin = new System.Windows.Forms.Padding(2);
            this.edtSlope1.Name = "edtSlope1";
            this.edtSlope1.Size = new System.Drawing.Size(182, 20);
            this.edtSlope1.TabIndex = 11;
            // 
            // edtSet11
            // 
            this.edtSet11.EditValue = "0";
            this.edtSet11.Location = new System.Drawing.Point(15, 72);
            this.edtSet11.Margin = new System.Windows.Forms.Padding(2);
            this.edtSet11.Name = "edtSet11";
            this.edtSet11.Size = new System.Drawing.Size(182, 20);
            this.edtSet11.TabIndex = 3;
            // 
            // lblSlope1
            // 
            this.lblSlope1.AutoSize = true;
            this.lblSlope1.Location = new System.Drawing.Point(15, 153);
            this.lblSlope1.Name = "lblSlope1";
            this.lblSlope1.Size = new System.Drawing.Size(55, 14);
            this.lblSlope1.TabIndex = 10;
            this.lblSlope1.Text = "上升斜率";
            // 
            // lblSet11
            // 
            this.lblSet11.AutoSize = true;
            this.lblSet11.Location = new System.Drawing.Point(15, 54);
            this.lblSet11.Name = "lblSet11";
            this.lblSet11.Size = new System.Drawing.Size(50, 14);
            this.lblSet11.TabIndex = 2;
            this.lblSet11.Text = "设定值1";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(13, 364);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "应用(&A)";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FormMFCCD
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(444, 397);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.Name = "FormMFCCD";
            this.Text = "设置";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDCCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRangeTwo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDCMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet22.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet21.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSlope2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSlope1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet11.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Explicit interface member that shows the dialog modally through the form's own
        /// ShowDialog and returns its result.
        /// </summary>
        DialogResult IFormMFInterface.ShowDialog()
        {
            return ShowDialog();
        }
    }
}
