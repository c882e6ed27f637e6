/*
 * Provides the dialog that switches one or more channels into power mode and sends their voltage,
 * current and optional current-range settings. PutMF and PutChl are called before the dialog is
 * shown. PutMF fixes the mode and the register numbers. PutChl then loads the range choices and
 * the stored values from the first channel in FChlList. On OK or Apply, PutOK validates the inputs
 * once against the first channel's limits. It then sends the command to every channel in the list,
 * saves the values to each channel's INI registers, and starts the test on any channel that was
 * off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CPub;
using CSTX;
using CPubBattery.APIInstrument;
using N8330.Host;
using FenveDor;

namespace N8330.UIHost
{
    internal class FormMFPower : CPub.TCustomDlgFormV2, IFormMF
    {
        /// <summary>
        /// Channels the dialog acts on. Index 0 supplies the limits, the range options and the
        /// initial field values.
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// Maps each combo item index to the range number passed to PutSetVICmd. For example, with
        /// vNo = [3, 5], picking the second item sends 5.
        /// </summary>
        private List<int> FARangeList; //和显示的范围设置索序列 一一对应
        /// <summary>
        /// Taken from the first channel's DLRangeTwoEnabled in PutChl. It controls both whether the
        /// range combo is shown and whether a range is sent.
        /// </summary>
        private bool FVisibleARange;
        private TDevModeFunc FMF;
        /// <summary>
        /// Register numbers used with INIMgr; they are set in PutMF. The two PD limits are stored
        /// at the current register plus 10000 and plus 20000, so 10009 and 20009.
        /// </summary>
        int FRegSetV;
        int FRegSetA;
        int FRegSetRange_n;

        private IContainer components;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private PanelControl pnlWork;
        private LabelControl lblSetA;
        private LabelControl lblSetV;
        private SimpleButton btnApply;
        private TextEdit edtSetV;
        private TextEdit edtSetA;
        private ComboBoxEdit cbbARange;
        private LabelControl lblARange;
        private TextEdit edtPDMaxA;
        private LabelControl lblPD2;
        private TextEdit edtPDMinA;
        private LabelControl lblPD;


        public FormMFPower()
        {
            // InitializeComponent must run first because the lines below use the controls it
            // creates.
            InitializeComponent();
            FChlList = new TChlPageList();
            FARangeList = new List<int>();
            // The PD min/max fields and labels are shown only when the global flag behind
            // VisiblePD is set. CheckTJ and MgrData follow this same visibility.
            bool vBool = VisiblePD;
            lblPD.Visible = vBool;
            lblPD2.Visible = vBool;
            edtPDMaxA.Visible = vBool;
            edtPDMinA.Visible = vBool;

            ClearRangeList();
        }

        public void PutMF(TDevModeFunc AMF)
        {
            // The mode is always power, whatever value is passed in.
            FMF = TDevModeFunc.tmf_Power;
            PutLabelHint();
            // These register numbers are what MgrData reads and writes. PutChl calls MgrData, so
            // PutMF must run before PutChl.
            FRegSetV = 8;
            FRegSetA = 9;
            FRegSetRange_n = 44;

            // The unit text is appended to the designer label text, so calling this more than once
            // would repeat the suffix.
            lblSetV.Text = lblSetV.Text + G_AppGlobal.GetDWV(true);
            lblSetA.Text = lblSetA.Text + G_AppGlobal.GetDWA(true);
            TAppDevExpress.LabelTextAddStr(lblPD, G_AppGlobal.GetDWA(true));

        }

        //是否显示判定范围设置
        private bool VisiblePD
        {
            get
            {
                return G_AppGlobal.IsBRIVALIOCode;

            }
        }

        private void ClearRangeList()
        {
            FARangeList.Clear();
            cbbARange.Properties.Items.Clear();
        }



        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PutOK())
            {
                Close();
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            PutOK();
        }

        /// <summary>
        /// Returns false and shows a message on the first failed check. The checks run in order:
        /// voltage and current against the first channel's limits, a selected range when ranges are
        /// shown, then PD min &gt;= 0 and PD max &gt; 0 when those fields are visible.
        /// </summary>
        private bool CheckTJ()
        {
            bool Result = false;
            double vV;
            double vA;
            string vErrInfo = "";
            // Throws if PutChl has not added at least one channel.
            TChlPage c0 = FChlList[0];

            // Reads with -99 as the fallback argument. For the PD fields, a -99 result fails both
            // checks because it is below zero.
            vV = TAppDevExpress.GetEdtValue(edtSetV, -99);
            if (c0.HostChl.ChkRangeV(vV, ref vErrInfo) == false)
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetV), vErrInfo));
                return Result;
            }
            vA = TAppDevExpress.GetEdtValue(edtSetA, -99);
            if (c0.HostChl.ChkRangeA(vA, ref vErrInfo) == false)
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetA), vErrInfo));
                return Result;
            }

            if (FVisibleARange && cbbARange.SelectedIndex < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblARange) + "," + TAppPublic.C_Error);
                return Result;
            }

            if (edtPDMinA.Visible == true)
            {
                vA = TAppDevExpress.GetEdtValue(edtPDMinA, -99);
                if (vA < 0)
                {
                    PublicSys.InfMsg("检查判定范围值 ,设置错误");
                    return Result;
                }
            }
            if (edtPDMaxA.Visible == true)
            {
                vA = TAppDevExpress.GetEdtValue(edtPDMaxA, -99);
                if (vA <= 0)
                {
                    PublicSys.InfMsg("检查判定范围值 ,设置错误");
                    return Result;
                }
            }
            return true;
        }

        /// <summary>
        /// ARead true loads the controls from the channel's INI registers, and false saves them
        /// back. The PD limits are handled only when VisiblePD is set.
        /// </summary>
        private void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                edtSetV.Text = AChl.INIMgr.ReadRegValue(FRegSetV, "0");
                edtSetA.Text = AChl.INIMgr.ReadRegValue(FRegSetA, "0");
                cbbARange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegSetRange_n, 0);

                // A stored index below zero is replaced by the first item.
                if (cbbARange.SelectedIndex < 0)
                {
                    cbbARange.SelectedIndex = 0;
                }
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegSetV, edtSetV.Text);
                AChl.INIMgr.WriteRegValue(FRegSetA, edtSetA.Text);
                AChl.INIMgr.WriteRegValue(FRegSetRange_n, cbbARange.SelectedIndex);
            }

            if (VisiblePD)
            {
                if (ARead)
                {
                    edtPDMinA.Text = AChl.INIMgr.ReadRegValue(FRegSetA + 10000, "0");
                    edtPDMaxA.Text = AChl.INIMgr.ReadRegValue(FRegSetA + 20000, "0");
                }
                else
                {
                    AChl.INIMgr.WriteRegValue(FRegSetA + 10000, edtPDMinA.Text);
                    AChl.INIMgr.WriteRegValue(FRegSetA + 20000, edtPDMaxA.Text);
                }
            }
        }

        /// <summary>
        /// When both arguments are given, AList replaces AChl because it clears the list again. The
        /// title gets the channel caption only when exactly one channel is targeted.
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

            if (FChlList.Count == 1)
            {
                Text = Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            }

            if (FChlList.Count > 0)
            {
                TChlPage cp = FChlList[0];

                FVisibleARange = cp.HostChl.DLRangeTwoEnabled;
                TStringList vStr = new TStringList();
                List<int> vNo = new List<int>();
                // Fills parallel lists, with display strings in vStr and range numbers in vNo.
                // They are copied so that combo index i maps to FARangeList[i].
                cp.HostChl.LoadDLRangeTwo(vStr, vNo);

                cbbARange.Properties.Items.Clear();
                FARangeList.Clear();
                for (int i = 0; i < vStr.Count; i++)
                {
                    cbbARange.Properties.Items.Add(vStr[i]);
                    FARangeList.Add(vNo[i]);
                }
                MgrData(true, FChlList[0]);
                // The range can't be changed while the first channel is on, and in that case
                // PutCmd sends no range.
                cbbARange.Enabled = !FChlList[0].IsON;
            }
            lblARange.Visible = FVisibleARange;
            cbbARange.Visible = FVisibleARange;
        }

        /// <summary>
        /// Builds one channel's command. The range number stays -1 unless ranges are shown and the
        /// combo is enabled, and it is forced back to -1 for a channel that is already on. The mode
        /// is sent only to channels that are off.
        /// </summary>
        private bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            AErrStr = "";
            double vV;
            double vA;
            int vARange_no = -1;
            vV = TAppDevExpress.GetEdtValue(edtSetV, -99);
            vA = TAppDevExpress.GetEdtValue(edtSetA, -99);
            

            if (FVisibleARange && cbbARange.Enabled)
            {
                vARange_no = FARangeList[cbbARange.SelectedIndex];
            }


            if (AChl.IsON == false)
            {
                AChl.HostChl.PutModeFunc(FMF);

            }
            if (VisiblePD)
            {
                AChl.HostChl.PutCheckPDConfig(TAppDevExpress.GetEdtValue(edtPDMinA, -99), TAppDevExpress.GetEdtValue(edtPDMaxA, -99));
            }

            if (AChl.IsON)
            {
                vARange_no = -1;
            }

            AChl.HostChl.PutSetVICmd(vV, vA, vARange_no);
            return true;
        }

        /// <summary>
        /// Processing stops at the first failed channel, so channels handled earlier keep their new
        /// settings and saved values. Tests are started only after every command has been sent.
        /// </summary>
        private bool PutOK()
        {
            bool Result = false;
            if (CheckTJ() == false)
            {
                return Result;
            }
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPage cp = FChlList[i];
                string vErrInfo = "";
                if (PutCmd(cp, ref vErrInfo) == false)
                {
                    PublicSys.InfMsg(cp.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + vErrInfo);
                    return Result;
                }
                MgrData(false, cp);

            }

            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].IsON == false)
                {
                    FChlList[i].StartTest(true);
                }
            }

            // Inherited flag set after a successful send.
            FIsUpdate = true;
            return true;
        }

        DialogResult IFormMF.ShowDialog()
        {
            return ShowDialog();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMFPower));
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            pnlWork = new PanelControl();
            edtPDMaxA = new TextEdit();
            lblPD2 = new LabelControl();
            edtPDMinA = new TextEdit();
            lblPD = new LabelControl();
            cbbARange = new ComboBoxEdit();
            lblARange = new LabelControl();
            edtSetA = new TextEdit();
            edtSetV = new TextEdit();
            lblSetA = new LabelControl();
            lblSetV = new LabelControl();
            btnApply = new SimpleButton();
            ((ISupportInitialize)pnlWork).BeginInit();
            pnlWork.SuspendLayout();
            ((ISupportInitialize)edtPDMaxA.Properties).BeginInit();
            ((ISupportInitialize)edtPDMinA.Properties).BeginInit();
            ((ISupportInitialize)cbbARange.Properties).BeginInit();
            ((ISupportInitialize)edtSetA.Properties).BeginInit();
            ((ISupportInitialize)edtSetV.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // pnlWork
            // 
            resources.ApplyResources(pnlWork, "pnlWork");
            pnlWork.Controls.Add(edtPDMaxA);
            pnlWork.Controls.Add(lblPD2);
            pnlWork.Controls.Add(edtPDMinA);
            pnlWork.Controls.Add(lblPD);
            pnlWork.Controls.Add(cbbARange);
            pnlWork.Controls.Add(lblARange);
            pnlWork.Controls.Add(edtSetA);
            pnlWork.Controls.Add(edtSetV);
            pnlWork.Controls.Add(lblSetA);
            pnlWork.Controls.Add(lblSetV);
            pnlWork.Name = "pnlWork";
            // 
            // edtPDMaxA
            // 
            resources.ApplyResources(edtPDMaxA, "edtPDMaxA");
            edtPDMaxA.Name = "edtPDMaxA";
            // 
            // lblPD2
            // 
            resources.ApplyResources(lblPD2, "lblPD2");
            lblPD2.Name = "lblPD2";
            // 
            // edtPDMinA
            // 
            resources.ApplyResources(edtPDMinA, "edtPDMinA");
            edtPDMinA.Name = "edtPDMinA";
            // 
            // lblPD
            // 
            resources.ApplyResources(lblPD, "lblPD");
            lblPD.Name = "lblPD";
            // 
            // cbbARange
            // 
            resources.ApplyResources(cbbARange, "cbbARange");
            cbbARange.Name = "cbbARange";
            cbbARange.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("cbbARange.Properties.Buttons"))});
            cbbARange.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // lblARange
            // 
            resources.ApplyResources(lblARange, "lblARange");
            lblARange.Name = "lblARange";
            // 
            // edtSetA
            // 
            resources.ApplyResources(edtSetA, "edtSetA");
            edtSetA.Name = "edtSetA";
            // 
            // edtSetV
            // 
            resources.ApplyResources(edtSetV, "edtSetV");
            edtSetV.Name = "edtSetV";
            // 
            // lblSetA
            // 
            resources.ApplyResources(lblSetA, "lblSetA");
            lblSetA.Name = "lblSetA";
            // 
            // lblSetV
            // 
            resources.ApplyResources(lblSetV, "lblSetV");
            lblSetV.Name = "lblSetV";
            // 
            // btnApply
            // 
            resources.ApplyResources(btnApply, "btnApply");
            btnApply.Name = "btnApply";
            btnApply.Click += new EventHandler(btnApply_Click);
            // 
            // FormMFPower
            // 
            Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            Controls.Add(btnApply);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(pnlWork);
            IconOptions.ShowIcon = false;
            Name = "FormMFPower";
            ((ISupportInitialize)pnlWork).EndInit();
            pnlWork.ResumeLayout(false);
            pnlWork.PerformLayout();
            ((ISupportInitialize)edtPDMaxA.Properties).EndInit();
            ((ISupportInitialize)edtPDMinA.Properties).EndInit();
            ((ISupportInitialize)cbbARange.Properties).EndInit();
            ((ISupportInitialize)edtSetA.Properties).EndInit();
            ((ISupportInitialize)edtSetV.Properties).EndInit();
            ResumeLayout(false);
        }

    }
}
