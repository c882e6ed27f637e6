/*
 * A dialog edits one device mode's channel settings: a range choice, two numeric setpoints, an on
 * flag and, optionally, a pair of PD limits. PutMF must run before the data methods because it
 * fixes the register numbers they all use. MgrData copies values between the controls and each
 * channel's INIMgr store, and ReadValueRange fills the controls from live device registers.
 * CheckTJ validates the entries, then PutCmd writes range, voltage and current to the device in
 * that order. The PD editors and their stored values exist only when G_AppGlobal.IsBRIVALIOCode is
 * true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CPub;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IXSATRA.Host;
using FenveDor;

namespace IXSATRA.UIHost
{
    internal class FormMFPower : FormCustomMF
    {
        #region 变量
        /// <summary>
        /// Register number for the range; while it is 0 (until PutMF sets it to 12), MgrData and
        /// ReadValueRange skip range handling.
        /// </summary>
        private int FRegRange;
        private int FRegSetV_f;
        private int FRegSetA_f;
        /// <summary>
        /// Parallel to cbbRange's items: item i shows vStrs[i] and stands for device value
        /// FRangeList[i].
        /// </summary>
        private List<int> FRangeList;

        #endregion

        #region 构造

        public FormMFPower()
        {
            InitializeComponent();

            InitComponent();

            btnCancel.Click += btnCancel_Click;
            btnOK.Click += btnOK_Click;
            btnApply.Click += btnApply_Click;

            FRangeList = new List<int>();

            // Visibility is read once here, so the PD controls do not follow later changes to
            // IsBRIVALIOCode.
            var vVisible = VisiblePD;

            lblPD.Visible = vVisible;
            lblPD2.Visible = vVisible;

            edtPDMaxA.Visible = vVisible;
            edtPDMinA.Visible = vVisible;
        }

        #endregion

        #region 方法

        /// <summary>
        /// Both lists are cleared and refilled by the same call so that combo indexes and
        /// FRangeList indexes stay aligned; the last argument is true when more than one channel is
        /// listed.
        /// </summary>
        protected override void LoadRangeList(TChlPage AChl)
        {
            FRangeList.Clear();
            cbbRange.Properties.Items.Clear();

            var vStrs = new TStringList();
            AChl.HostChl.LoadDLRangeTwo(vStrs, FRangeList, ChlList.Count > 1); 

            for (int i = 0; i < vStrs.Count; i++)
            {
                cbbRange.Properties.Items.Add(vStrs[i]);
            }
        }

        public override void PutMF(CPubBattery.APIInstrument.TDevModeFunc AMF)
        {
            base.PutMF(AMF);

            //用户自定义替换Label；
            base.PutLabelHint();

            lblSetV.Text += G_AppGlobal.GetDWV(true);
            lblRange.Text += G_AppGlobal.GetDWA(true);
            lblSetA.Text += G_AppGlobal.GetDWA(true);
            TAppDevExpress.LabelTextAddStr(lblPD, G_AppGlobal.GetDWA(true));
           
            // Fixed register numbers for this mode, used as device registers and as INIMgr keys.
            FRegRange = 12;
            FRegSetV_f = 20;
            FRegSetA_f = 21;
        }

        //限流点加固工装
        private bool VisiblePD { get { return G_AppGlobal.IsBRIVALIOCode; } }

        /// <summary>
        /// ARead true copies the store into the controls; false copies the controls back into the
        /// store.
        /// </summary>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                chkON.Checked = AChl.ChkON;
            }
            else
            {
                AChl.ChkON = chkON.Checked;
            }

            if (FRegRange > 0)
            {
                if (ARead)
                {
                    // The store keeps the combo index, not the device range value; a missing key
                    // gives index 0.
                    cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegRange, 0);
                }
                else
                {
                    AChl.INIMgr.WriteRegValue(FRegRange, cbbRange.SelectedIndex);
                }
            }

            if (ARead)
            {
                edtSetV.Text = AChl.INIMgr.ReadRegValue(FRegSetV_f, "0");
                edtSetA.Text = AChl.INIMgr.ReadRegValue(FRegSetA_f, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegSetV_f, edtSetV.Text);
                AChl.INIMgr.WriteRegValue(FRegSetA_f, edtSetA.Text);
            }

            //限流点加固工装
            if (VisiblePD)
            {
                if (ARead)
                {
                    // PD limits are kept under keys offset from the current register, e.g. 21 +
                    // 10000 = 10021 for the minimum and 20021 for the maximum.
                    edtPDMinA.Text = AChl.INIMgr.ReadRegValue(FRegSetA_f + 10000, "0");
                    edtPDMaxA.Text = AChl.INIMgr.ReadRegValue(FRegSetA_f + 20000, "0");
                }
                else
                {
                    AChl.INIMgr.WriteRegValue(FRegSetA_f + 10000, edtPDMinA.Text);
                    AChl.INIMgr.WriteRegValue(FRegSetA_f + 20000, edtPDMaxA.Text);
                }
            }
        }

        /// <summary>
        /// The port stays locked for the whole sequence of reads and is released in finally even if
        /// a read throws.
        /// </summary>
        protected override void ReadValueRange(TChlPage AChl)
        {
            AChl.HostChl.LockPort();
            try
            {
                if (FRegRange > 0)
                {
                    int vIndex;
                    // A failed read keeps the saved range selected.
                    bool vOk = AChl.HostChl.ReadInt(FRegRange, out vIndex);

                    // IndexOf gives -1 for a value not in FRangeList, so a successful read of an
                    // unknown value clears the selection.
                    var vSelectIndex = FRangeList.IndexOf(vIndex);
                    if (vOk) cbbRange.SelectedIndex = vSelectIndex;
                }

                double vValue;
                // Each float is read separately; a failed read leaves that edit's existing text in
                // place.
                if (AChl.HostChl.ReadFloat(FRegSetV_f, out vValue))
                    PutEditValue(vValue, edtSetV, 2);

                if (AChl.HostChl.ReadFloat(FRegSetA_f, out vValue))
                    PutEditValue(vValue, edtSetA, 2);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// Stops at the first failed check, shows its message and returns false; zero values pass
        /// and only negatives are rejected. The voltage check runs even if its editor is hidden.
        /// </summary>
        protected override bool CheckTJ()
        {
            bool Result = false;


            if (cbbRange.Visible && cbbRange.SelectedIndex < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblRange) + "," + TAppPublic.C_Error);
                return Result;
            }

            if (edtSetV.GetEdtValue() < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSetV) + "," + TAppPublic.C_Error);
                return Result;
            }

            if (edtSetA.Visible && edtSetA.GetEdtValue() < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSetA) + "," + TAppPublic.C_Error);
                return Result;
            }


            return true;
        }

        /// <summary>
        /// Holds the port lock across all three writes and returns false at the first failed write,
        /// setting AErrStr to the failing field's label plus an error text.
        /// </summary>
        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            bool Result = false;
            AChl.HostChl.LockPort();
            try
            {
                string vErrStr;
                if (cbbRange.Visible && cbbRange.Enabled)
                {
                    // Needs a selected index here; CheckTJ rejects an unselected range only while
                    // cbbRange is visible.
                    var vRange = FRangeList[cbbRange.SelectedIndex];
                    Result = AChl.HostChl.WriteInt(FRegRange, vRange, out vErrStr);
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(lblRange) + PubTypes.NewLines + TAppPublic.C_Error;
                        return Result;
                    }
                }

                // The voltage is written before the current, and a failed voltage write leaves the
                // current unwritten.
                Result = AChl.HostChl.WriteFloat(FRegSetV_f, edtSetV.GetEdtValue(), out vErrStr);
                if (!Result)
                {
                    AErrStr = GetLabelHint(lblSetV) + PubTypes.NewLines + vErrStr;
                    return Result;
                }

                Result = AChl.HostChl.WriteFloat(FRegSetA_f, edtSetA.GetEdtValue(), out vErrStr);
                if (!Result)
                {
                    AErrStr = GetLabelHint(lblSetA) + PubTypes.NewLines + vErrStr;
                    return Result;
                }

                Result = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }


            //限流点加固工装
            if (VisiblePD)
            {
                // Reached only when every write succeeded, since each failure returns earlier; it
                // runs after the port is unlocked and its outcome does not change Result.
                AChl.HostChl.PutCheckPDConfig(edtPDMinA.GetEdtValue(), edtPDMaxA.GetEdtValue());
            }

            return Result;
        }

        #endregion

        #region 设计器

        private IContainer components;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private PanelControl pnlWork;
        private LabelControl lblSetA;
        private LabelControl lblSetV;
        private SimpleButton btnApply;
        private TextEdit edtSetV;
        private TextEdit edtSetA;
        private ComboBoxEdit cbbRange;
        private LabelControl lblRange;
        private CheckEdit chkON;
        private TextEdit edtPDMaxA;
        private LabelControl lblPD2;
        private TextEdit edtPDMinA;
        private LabelControl lblPD;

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
        /// Builds the controls and applies their layout and text from the form's resources;
        /// BeginInit/EndInit and Suspend/ResumeLayout bracket the setup so layout runs once at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMFPower));
            this.btnApply = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.pnlWork = new PanelControl();
            this.chkON = new CheckEdit();
            this.cbbRange = new ComboBoxEdit();
            this.lblRange = new LabelControl();
            this.edtSetV = new TextEdit();
            this.lblSetV = new LabelControl();
            this.edtSetA = new TextEdit();
            this.lblSetA = new LabelControl();
            this.edtPDMaxA = new TextEdit();
            this.lblPD2 = new LabelControl();
            this.edtPDMinA = new TextEdit();
            this.lblPD = new LabelControl();
            ((ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((ISupportInitialize)(this.chkON.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtSetV.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtSetA.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtPDMaxA.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtPDMinA.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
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
            this.pnlWork.Controls.Add(this.edtPDMaxA);
            this.pnlWork.Controls.Add(this.lblPD2);
            this.pnlWork.Controls.Add(this.edtPDMinA);
            this.pnlWork.Controls.Add(this.lblPD);
            this.pnlWork.Controls.Add(this.chkON);
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.edtSetV);
            this.pnlWork.Controls.Add(this.lblSetV);
            this.pnlWork.Controls.Add(this.edtSetA);
            this.pnlWork.Controls.Add(this.lblSetA);
            this.pnlWork.Name = "pnlWork";
            // 
            // chkON
            // 
            resources.ApplyResources(this.chkON, "chkON");
            this.chkON.Name = "chkON";
            this.chkON.Properties.Caption = resources.GetString("chkON.Properties.Caption");
            // 
            // cbbRange
            // 
            resources.ApplyResources(this.cbbRange, "cbbRange");
            this.cbbRange.Name = "cbbRange";
            this.cbbRange.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("cbbRange.Properties.Buttons"))))});
            this.cbbRange.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // edtSetV
            // 
            resources.ApplyResources(this.edtSetV, "edtSetV");
            this.edtSetV.Name = "edtSetV";
            // 
            // lblSetV
            // 
            resources.ApplyResources(this.lblSetV, "lblSetV");
            this.lblSetV.Name = "lblSetV";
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
            // edtPDMaxA
            // 
            resources.ApplyResources(this.edtPDMaxA, "edtPDMaxA");
            this.edtPDMaxA.Name = "edtPDMaxA";
            // 
            // lblPD2
            // 
            resources.ApplyResources(this.lblPD2, "lblPD2");
            this.lblPD2.Name = "lblPD2";
            // 
            // edtPDMinA
            // 
            resources.ApplyResources(this.edtPDMinA, "edtPDMinA");
            this.edtPDMinA.Name = "edtPDMinA";
            // 
            // lblPD
            // 
            resources.ApplyResources(this.lblPD, "lblPD");
            this.lblPD.Name = "lblPD";
            // 
            // FormMFPower
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFPower";
            ((ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((ISupportInitialize)(this.chkON.Properties)).EndInit();
            ((ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((ISupportInitialize)(this.edtSetV.Properties)).EndInit();
            ((ISupportInitialize)(this.edtSetA.Properties)).EndInit();
            ((ISupportInitialize)(this.edtPDMaxA.Properties)).EndInit();
            ((ISupportInitialize)(this.edtPDMinA.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
