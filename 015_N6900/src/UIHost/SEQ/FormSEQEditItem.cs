/*
 * Runs a dialog for editing one sequence step, split into a mode/function part and a check part.
 * Each part pairs a combo box with a set of stacked option panels, and the combo's change handler
 * makes only the matching panel visible and records its index. PutData pushes a step's values (or
 * defaults) into every panel. GetData copies back only from the panel that is visible at the time.
 * OK validates just the visible panels before setting FIsUpdate and closing. Setting Chl forwards
 * the channel to every panel.
 */
using CPub;
using FenveDor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using N6900.Host;

namespace N6900.UIHost.SEQ
{
    /// <summary>
    /// 编辑测试步
    /// </summary>
    internal class FormSEQEditItem : TCustomDlgFormV2
    {
        /// <summary>
        /// Index in FPnlList of the panel that matches the selected mode/function, or -1 when none
        /// matches; set by cbbCS_EditValueChanged.
        /// </summary>
        private int FPnlPZIndex;
        /// <summary>
        /// Index in FPnlChkList of the visible check panel, or -1 when none matches; set by
        /// cbbCheck_EditValueChanged.
        /// </summary>
        private int FPnlChkIndex;
        private List<FramePnlSEQItem> FPnlList;
        private List<FramePnlSEQChkItem> FPnlChkList;
        private TChlPage FChl;
        private IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private Panel pnlWork;
        private DevExpress.XtraEditors.GroupControl grpCheck;
        private DevExpress.XtraEditors.GroupControl grpCS;
        private DevExpress.XtraEditors.LabelControl lblHint;
        private Panel pnlCheck;
        private DevExpress.XtraEditors.ComboBoxEdit cbbCheckFS;
        private Panel pnlCS;
        private DevExpress.XtraEditors.ComboBoxEdit cbbMF;

        public FormSEQEditItem()
            : base()
        {
            // InitializeComponent must run first, because CreatePZUI and CreateCheckUI fill
            // cbbMF/cbbCheckFS and parent panels to pnlCS/pnlCheck. The lists must also exist
            // before those calls add to them.
            InitializeComponent();

            FPnlPZIndex = -1;
            FPnlChkIndex = -1;
            FPnlChkList = new List<FramePnlSEQChkItem>();
            FPnlList = new List<FramePnlSEQItem>();
            CreatePZUI();
            CreateCheckUI();
        }
        /// <summary>
        /// 当前通道
        /// </summary>
        public TChlPage Chl
        {
            get { return FChl; }
            set
            {
                FChl = value;
                // Every panel, visible or not, gets the new channel, so switching the selection
                // later needs no reassignment.
                for (int i = 0; i < FPnlChkList.Count; i++)
                    FPnlChkList[i].Chl = FChl;
                for (int i = 0; i < FPnlList.Count; i++)
                    FPnlList[i].Chl = FChl;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validation failure keeps the dialog open with FIsUpdate unchanged; the Cancel button
            // closes without ever setting it.
            if (!CheckTJ()) return;

            FIsUpdate = true;
            this.Close();

        }
        /// <summary>
        /// 模式功能切换
        /// </summary>
        private void cbbCS_EditValueChanged(object sender, EventArgs e)
        {
            // Picks the panel whose MF equals the mode converted from the combo text. If no panel
            // matches, all are hidden and FPnlPZIndex stays -1, which makes GetData and CheckTJ
            // skip the mode part.
            TSEQ_MF mf = TSEQStepItem.ConvertMF(cbbMF.Text);
            FPnlPZIndex = -1;
            for (int i = 0; i < FPnlList.Count; i++)
            {
                bool vb = FPnlList[i].MF == mf;
                FPnlList[i].Visible = vb;
                if (vb) FPnlPZIndex = i;
            }
        }

        /// <summary>
        /// 选择检测项目
        /// </summary>
        private void cbbCheck_EditValueChanged(object sender, EventArgs e)
        {
            // The cast treats the combo position as a TSEQ_CheckLB value, so the order of
            // CAFCheckLBStr must follow the enum. With no selection, SelectedIndex is -1, no panel
            // matches, and all check panels are hidden.
            TSEQ_CheckLB type = (TSEQ_CheckLB)cbbCheckFS.SelectedIndex;
            FPnlChkIndex = -1;
            for (int i = 0; i < FPnlChkList.Count; i++)
            {
                bool vb = FPnlChkList[i].MF == type;
                FPnlChkList[i].Visible = vb;
                if (vb) FPnlChkIndex = i;
            }
        }
        /// <summary>
        /// 数据显示
        /// </summary>
        /// <param name="AItem"></param>
        public void PutData(TSEQStepItem AItem)
        {
            // The combo values set here fire the selection handlers, which decide the visible
            // panels that GetData later reads.
            MgrData(true, AItem);
        }
        /// <summary>
        /// 取数据
        /// </summary>
        /// <param name="AItem"></param>
        public void GetData(TSEQStepItem AItem)
        {
            // Reads from the panels chosen by the current combo selections. Call it after the
            // dialog closes with FIsUpdate set.
            MgrData(false, AItem);
        }
        /// <summary>
        /// 数据处理
        /// </summary>
        private void MgrData(bool ARead, TSEQStepItem AItem)
        {
            // On read, every mode panel receives the same values, so whichever mode the user
            // switches to starts from the step's data.
            if (ARead)
            {
                if (AItem != null)
                {
                    cbbMF.Text = TSEQStepItem.ConvertMFText(AItem.ModeFunc);
                    for (int i = 0; i < FPnlList.Count; i++)
                    {
                        FPnlList[i].SetValue = AItem.SetValue;
                        FPnlList[i].SetRate1 = AItem.Rate1;
                        FPnlList[i].SetRate2 = AItem.Rate2;
                        FPnlList[i].SetOnTime = AItem.OnTime;
                    }
                }
                else
                {
                    // A null item means a new step: first mode, set value 1, both rates 0, on-time
                    // 1.
                    cbbMF.SelectedIndex = 0;
                    for (int i = 0; i < FPnlList.Count; i++)
                    {
                        FPnlList[i].SetValue = 1;
                        FPnlList[i].SetRate1 = 0;
                        FPnlList[i].SetRate2 = 0;
                        FPnlList[i].SetOnTime = 1;
                    }
                }
            }
            else
            {
                if (AItem == null) return;
                // This return exits the whole method, so when no mode panel is visible the check
                // fields below are not written either.
                if (GetPnlPZ() == null) return;

                FramePnlSEQItem pnlItem = GetPnlPZ();
                AItem.ModeFunc = TSEQStepItem.ConvertMF(cbbMF.Text);
                AItem.SetValue = pnlItem.SetValue;
                AItem.Rate1 = pnlItem.SetRate1;
                AItem.Rate2 = pnlItem.SetRate2;
                AItem.OnTime = pnlItem.SetOnTime;
            }
            // Second half handles the check section with the same read/write split as the mode
            // section above.
            if (ARead)
            {
                if (AItem != null)
                {
                    cbbCheckFS.SelectedIndex = AItem.GetChkLBInt();
                    for (int i = 0; i < FPnlChkList.Count; i++)
                    {
                        FPnlChkList[i].SetMin = AItem.ChkMin;
                        FPnlChkList[i].SetMax = AItem.ChkMax;
                    }
                }
                else
                {
                    // New step defaults: first check type, min and max both 0.
                    cbbCheckFS.SelectedIndex = 0;
                    for (int i = 0; i < FPnlChkList.Count; i++)
                    {
                        FPnlChkList[i].SetMin = 0d;
                        FPnlChkList[i].SetMax = 0d;
                    }
                }
            }
            else
            {
                if (AItem == null) return;

                // ChkLB is always stored from the combo. ChkMin/ChkMax are only copied when a
                // check panel is visible; otherwise the item keeps its earlier limits.
                AItem.ChkLB = (TSEQ_CheckLB)cbbCheckFS.SelectedIndex;
                if (FPnlChkIndex >= 0)
                {
                    FramePnlSEQChkItem pnlItem = GetPnlChk();
                    AItem.ChkMin = pnlItem.SetMin;
                    AItem.ChkMax = pnlItem.SetMax;
                }
            }
        }
        /// <summary>
        /// 获取[通道模式/功能]配置界面
        /// </summary>
        private FramePnlSEQItem GetPnlPZ()
        {
            FramePnlSEQItem vRlt = null;
            // A negative index means no panel matches the current mode; callers treat null as
            // nothing to read or validate.
            if (FPnlPZIndex < 0) return vRlt;

            vRlt = FPnlList[FPnlPZIndex];
            return vRlt;
        }

        /// <summary>
        /// 获取[跳转判断]配置界面
        /// </summary>
        private FramePnlSEQChkItem GetPnlChk()
        {
            FramePnlSEQChkItem vRlt = null;
            // Same convention as GetPnlPZ: -1 yields null.
            if (FPnlChkIndex < 0) return vRlt;
            vRlt = FPnlChkList[FPnlChkIndex];
            return vRlt;
        }
        /// <summary>
        /// 创建[通道模式/功能]的界面
        /// </summary>
        private void CreatePZUI()
        {
            // Combo items come from CAFModeFunctionStr, and ConvertMF later maps the chosen text
            // back to a TSEQ_MF. So each string needs a panel below with the matching MF for its
            // settings to show.
            cbbMF.Properties.Items.Clear();
            foreach (string str in TSEQStepItem.CAFModeFunctionStr)
                cbbMF.Properties.Items.Add(str);

            FramePnlSEQItem pnlSEQ;
            // Nine panels, one per TSEQ_MF value. Each gets the unit captions for its value field
            // and rate field passed through PutReplaceDWCaption.
            pnlSEQ = new FramePnlSEQItem();
            FPnlList.Add(pnlSEQ);
            pnlSEQ.Name = " FrameSEQ_CCH";
            pnlSEQ.PutValueDW(PubTypes.PutReplaceDWCaption("[A]", ""));
            pnlSEQ.PutRateDW(PubTypes.PutReplaceDWCaption("[A]/[TMS]", ""));
            pnlSEQ.MF = TSEQ_MF.CCH;

            pnlSEQ = new FramePnlSEQItem();
            FPnlList.Add(pnlSEQ);
            pnlSEQ.Name = " FrameSEQ_CCL";
            pnlSEQ.PutValueDW(PubTypes.PutReplaceDWCaption("[A]", ""));
            pnlSEQ.PutRateDW(PubTypes.PutReplaceDWCaption("[A]/[TMS]", ""));
            pnlSEQ.MF = TSEQ_MF.CCL;

            pnlSEQ = new FramePnlSEQItem();
            FPnlList.Add(pnlSEQ);
            pnlSEQ.Name = " FrameSEQ_CVH";
            pnlSEQ.PutValueDW(PubTypes.PutReplaceDWCaption("[V]", ""));
            pnlSEQ.PutRateDW(PubTypes.PutReplaceDWCaption("[V]/[TMS]", ""));
            pnlSEQ.MF = TSEQ_MF.CVH;

            pnlSEQ = new FramePnlSEQItem();
            FPnlList.Add(pnlSEQ);
            pnlSEQ.Name = " FrameSEQ_CVL";
            pnlSEQ.PutValueDW(PubTypes.PutReplaceDWCaption("[V]", ""));
            pnlSEQ.PutRateDW(PubTypes.PutReplaceDWCaption("[V]/[TMS]", ""));
            pnlSEQ.MF = TSEQ_MF.CVL;

            pnlSEQ = new FramePnlSEQItem();
            FPnlList.Add(pnlSEQ);
            pnlSEQ.Name = " FrameSEQ_CVBH";
            pnlSEQ.PutValueDW(PubTypes.PutReplaceDWCaption("[V]", ""));
            pnlSEQ.PutRateDW(PubTypes.PutReplaceDWCaption("[V]/[TMS]", ""));
            pnlSEQ.MF = TSEQ_MF.CVBH;

            pnlSEQ = new FramePnlSEQItem();
            FPnlList.Add(pnlSEQ);
            pnlSEQ.Name = " FrameSEQ_CVBL";
            pnlSEQ.PutValueDW(PubTypes.PutReplaceDWCaption("[V]", ""));
            pnlSEQ.PutRateDW(PubTypes.PutReplaceDWCaption("[V]/[TMS]", ""));
            pnlSEQ.MF = TSEQ_MF.CVBL;

            pnlSEQ = new FramePnlSEQItem();
            FPnlList.Add(pnlSEQ);
            pnlSEQ.Name = " FrameSEQ_CRH";
            pnlSEQ.PutValueDW(PubTypes.PutReplaceDWCaption("[R]", ""));
            pnlSEQ.PutRateDW(PubTypes.PutReplaceDWCaption("[A]/[TMS]", ""));
            pnlSEQ.MF = TSEQ_MF.CRH;

            pnlSEQ = new FramePnlSEQItem();
            FPnlList.Add(pnlSEQ);
            pnlSEQ.Name = " FrameSEQ_CRL";
            pnlSEQ.PutValueDW(PubTypes.PutReplaceDWCaption("[R]", ""));
            pnlSEQ.PutRateDW(PubTypes.PutReplaceDWCaption("[A]/[TMS]", ""));
            pnlSEQ.MF = TSEQ_MF.CRL;


            pnlSEQ = new FramePnlSEQItem();
            FPnlList.Add(pnlSEQ);
            pnlSEQ.Name = " FrameSEQ_CP";
            pnlSEQ.PutValueDW(PubTypes.PutReplaceDWCaption("[W]", ""));
            pnlSEQ.PutRateDW(PubTypes.PutReplaceDWCaption("[A]/[TMS]", ""));
            pnlSEQ.MF = TSEQ_MF.CP;

            // All panels fill the same pnlCS area and overlap; only Visible, set by the combo
            // handler, decides which one the user sees.
            for (int i = 0; i < FPnlList.Count; i++)
            {
                FPnlList[i].Parent = pnlCS;
                FPnlList[i].Dock = DockStyle.Fill;
            }
            for (int i = 0; i < FPnlList.Count; i++)
            {
                // During construction FChl is still null, so panels only get a real channel once
                // the Chl setter runs.
                FPnlList[i].Chl = Chl;
            }
        }
        /// <summary>
        /// 创建[跳转判断]的界面
        /// </summary>
        private void CreateCheckUI()
        {
            // Item order here defines the SelectedIndex values that are cast to TSEQ_CheckLB
            // elsewhere.
            cbbCheckFS.Properties.Items.Clear();
            foreach (string str in TSEQStepItem.CAFCheckLBStr)
                cbbCheckFS.Properties.Items.Add(str);

            FramePnlSEQChkItem pnlChk;
            // Three check panels, for ChkV, ChkA and ChkW. Like the mode panels, they overlap in
            // pnlCheck and are shown one at a time.
            pnlChk = new FramePnlSEQChkItem();
            FPnlChkList.Add(pnlChk);
            pnlChk.Name = " FrameSEQCheck_V";
            pnlChk.MF = TSEQ_CheckLB.ChkV;

            pnlChk = new FramePnlSEQChkItem();
            FPnlChkList.Add(pnlChk);
            pnlChk.Name = " FrameSEQCheck_A";
            pnlChk.MF = TSEQ_CheckLB.ChkA;

            pnlChk = new FramePnlSEQChkItem();
            FPnlChkList.Add(pnlChk);
            pnlChk.Name = " FrameSEQCheck_W";
            pnlChk.MF = TSEQ_CheckLB.ChkW;

            for (int i = 0; i < FPnlChkList.Count; i++)
            {
                FPnlChkList[i].Parent = this.pnlCheck;
                this.FPnlChkList[i].Dock = System.Windows.Forms.DockStyle.Fill;
            }
            for (int i = 0; i < FPnlChkList.Count; i++)
            {
                FPnlChkList[i].Chl = Chl;
            }
        }
        /// <summary>
        /// 参数数据校验
        /// </summary>
        private bool CheckTJ()
        {
            bool vRlt = false;
            string str = "";
            // The mode panel is checked first, then the check panel. The first failing panel's
            // message is shown and false returned. A part with no visible panel is skipped, so
            // with neither visible the result is true.
            FramePnlSEQItem pnlPZItem = GetPnlPZ();
            if (pnlPZItem != null)
            {
                if (!pnlPZItem.TryCheckTJ(ref str))
                {
                    PublicSys.InfMsg(str);
                    return vRlt;
                }
            }
            FramePnlSEQChkItem pnlChkItem = GetPnlChk();
            if (pnlChkItem != null)
            {
                // str is reset so the check panel's message does not start from text left by the
                // first check.
                str = "";
                if (!pnlChkItem.TryCheckTJ(ref str))
                {
                    PublicSys.InfMsg(str);
                    return vRlt;
                }
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposing is true; base.Dispose
            // always runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources and wires the OK/Cancel click handlers and both combo
        /// EditValueChanged handlers. The dynamic panels are added later by CreatePZUI and
        /// CreateCheckUI.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSEQEditItem));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new Panel();
            this.grpCheck = new DevExpress.XtraEditors.GroupControl();
            this.pnlCheck = new Panel();
            this.cbbCheckFS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpCS = new DevExpress.XtraEditors.GroupControl();
            this.pnlCS = new Panel();
            this.cbbMF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblHint = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork.SuspendLayout();
            ((ISupportInitialize)this.grpCheck).BeginInit();
            this.grpCheck.SuspendLayout();
            ((ISupportInitialize)this.cbbCheckFS.Properties).BeginInit();
            ((ISupportInitialize)this.grpCS).BeginInit();
            this.grpCS.SuspendLayout();
            ((ISupportInitialize)this.cbbMF.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.grpCheck);
            this.pnlWork.Controls.Add(this.grpCS);
            this.pnlWork.Name = "pnlWork";
            // 
            // grpCheck
            // 
            this.grpCheck.Controls.Add(this.pnlCheck);
            this.grpCheck.Controls.Add(this.cbbCheckFS);
            resources.ApplyResources(this.grpCheck, "grpCheck");
            this.grpCheck.Name = "grpCheck";
            // 
            // pnlCheck
            // 
            resources.ApplyResources(this.pnlCheck, "pnlCheck");
            this.pnlCheck.Name = "pnlCheck";
            // 
            // cbbCheckFS
            // 
            resources.ApplyResources(this.cbbCheckFS, "cbbCheckFS");
            this.cbbCheckFS.Name = "cbbCheckFS";
            this.cbbCheckFS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbbCheckFS.Properties.Buttons"))});
            this.cbbCheckFS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbCheckFS.EditValueChanged += new EventHandler(this.cbbCheck_EditValueChanged);
            // 
            // grpCS
            // 
            this.grpCS.Controls.Add(this.pnlCS);
            this.grpCS.Controls.Add(this.cbbMF);
            resources.ApplyResources(this.grpCS, "grpCS");
            this.grpCS.Name = "grpCS";
            // 
            // pnlCS
            // 
            resources.ApplyResources(this.pnlCS, "pnlCS");
            this.pnlCS.Name = "pnlCS";
            // 
            // cbbMF
            // 
            resources.ApplyResources(this.cbbMF, "cbbMF");
            this.cbbMF.Name = "cbbMF";
            this.cbbMF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbbMF.Properties.Buttons"))});
            this.cbbMF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbMF.EditValueChanged += new EventHandler(this.cbbCS_EditValueChanged);
            // 
            // lblHint
            // 
            this.lblHint.Appearance.Options.UseTextOptions = true;
            this.lblHint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.lblHint, "lblHint");
            this.lblHint.Name = "lblHint";
            // 
            // FormSEQEditItem
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormSEQEditItem";
            this.pnlWork.ResumeLayout(false);
            ((ISupportInitialize)this.grpCheck).EndInit();
            this.grpCheck.ResumeLayout(false);
            ((ISupportInitialize)this.cbbCheckFS.Properties).EndInit();
            ((ISupportInitialize)this.grpCS).EndInit();
            this.grpCS.ResumeLayout(false);
            ((ISupportInitialize)this.cbbMF.Properties).EndInit();
            this.ResumeLayout(false);
        }
    }
}
