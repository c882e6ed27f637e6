/*
 * Dialog that edits one TSEQStepItem: a mode with its set value, two rates and on-time, plus a
 * check type with min and max limits. The constructor builds one parameter panel per mode and one
 * check panel per check type, each group docked into a shared host panel. Picking an entry in
 * either combo shows the panel whose MF matches and records its list index. PutData copies the
 * item's values into every panel and selects the combos, while GetData reads values back from only
 * the panel currently shown. GetData therefore depends on the indexes set by the combo handlers.
 */
using FenveDor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace N8350.UIHost.SEQ
{
    /// <summary>
    /// 步阶编辑窗口
    /// </summary>
    internal class FormSEQEditItem : CPub.TCustomDlgFormV2
    {
        #region UI  Create

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.GroupControl grpCheck;
        private DevExpress.XtraEditors.GroupControl grpCS;
        private DevExpress.XtraEditors.ComboBoxEdit cbbCheckFS;
        private DevExpress.XtraEditors.ComboBoxEdit cbbMF;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Panel pnlCheck;
        private System.Windows.Forms.Panel pnlCS;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.grpCheck = new DevExpress.XtraEditors.GroupControl();
            this.pnlCheck = new System.Windows.Forms.Panel();
            this.cbbCheckFS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpCS = new DevExpress.XtraEditors.GroupControl();
            this.pnlCS = new System.Windows.Forms.Panel();
            this.cbbMF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblHint = new System.Windows.Forms.Label();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCheck)).BeginInit();
            this.grpCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCheckFS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCS)).BeginInit();
            this.grpCS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMF.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(531, 468);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(450, 468);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.Controls.Add(this.grpCheck);
            this.pnlWork.Controls.Add(this.grpCS);
            this.pnlWork.Location = new System.Drawing.Point(8, 8);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(598, 452);
            this.pnlWork.TabIndex = 15;
            // 
            // grpCheck
            // 
            this.grpCheck.Controls.Add(this.pnlCheck);
            this.grpCheck.Controls.Add(this.cbbCheckFS);
            this.grpCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCheck.Location = new System.Drawing.Point(300, 0);
            this.grpCheck.Name = "grpCheck";
            this.grpCheck.Size = new System.Drawing.Size(298, 452);
            this.grpCheck.TabIndex = 1;
            this.grpCheck.Text = "检测内容";
            // 
            // pnlCheck
            // 
            this.pnlCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCheck.Location = new System.Drawing.Point(8, 48);
            this.pnlCheck.Name = "pnlCheck";
            this.pnlCheck.Size = new System.Drawing.Size(282, 399);
            this.pnlCheck.TabIndex = 4;
            // 
            // cbbCheckFS
            // 
            this.cbbCheckFS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbCheckFS.Location = new System.Drawing.Point(8, 23);
            this.cbbCheckFS.Margin = new System.Windows.Forms.Padding(2);
            this.cbbCheckFS.Name = "cbbCheckFS";
            this.cbbCheckFS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbCheckFS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbCheckFS.Size = new System.Drawing.Size(282, 20);
            this.cbbCheckFS.TabIndex = 2;
            this.cbbCheckFS.EditValueChanged += new EventHandler(this.cbbCheck_EditValueChanged);
            // 
            // grpCS
            // 
            this.grpCS.Controls.Add(this.pnlCS);
            this.grpCS.Controls.Add(this.cbbMF);
            this.grpCS.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpCS.Location = new System.Drawing.Point(0, 0);
            this.grpCS.Name = "grpCS";
            this.grpCS.Size = new System.Drawing.Size(300, 452);
            this.grpCS.TabIndex = 0;
            this.grpCS.Text = "基本参数";
            // 
            // pnlCS
            // 
            this.pnlCS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCS.Location = new System.Drawing.Point(8, 48);
            this.pnlCS.Name = "pnlCS";
            this.pnlCS.Size = new System.Drawing.Size(282, 399);
            this.pnlCS.TabIndex = 3;
            // 
            // cbbMF
            // 
            this.cbbMF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbMF.Location = new System.Drawing.Point(8, 23);
            this.cbbMF.Margin = new System.Windows.Forms.Padding(2);
            this.cbbMF.Name = "cbbMF";
            this.cbbMF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbMF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbMF.Size = new System.Drawing.Size(282, 20);
            this.cbbMF.TabIndex = 2;
            this.cbbMF.EditValueChanged += new EventHandler(this.cbbCS_EditValueChanged);
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(12, 463);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(369, 31);
            this.lblHint.TabIndex = 16;
            this.lblHint.Text = "斜率值小于等于零时，表示不更新设定值。";
            // 
            // FormSEQEditItem
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(618, 503);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "FormSEQEditItem";
            this.Text = "编辑";
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpCheck)).EndInit();
            this.grpCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbCheckFS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCS)).EndInit();
            this.grpCS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbMF.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region 当前页面控件值控制
        /// <summary>
        /// Index into FPnlList of the panel matching the selected mode, or -1 when none is shown;
        /// only cbbCS_EditValueChanged sets it after construction.
        /// </summary>
        private int FPnlPZIndex;
        private List<FramePnlSEQItem> FPnlList;

        /// <summary>
        /// Same role as FPnlPZIndex, for FPnlChkList and the check combo, set by
        /// cbbCheck_EditValueChanged.
        /// </summary>
        private int FPnlChkIndex;
        private List<FramePnlSEQChkItem> FPnlChkList;
        #endregion

        public FormSEQEditItem()
        {
            InitializeComponent();
            G_AppGlobal.Lang.ReadForm(this, "", false);

            // Both indexes start at -1 so GetPnlPZ and GetPnlChk return null until a combo
            // selection picks a panel.
            FPnlPZIndex = -1;
            FPnlChkIndex = -1;
            this.FPnlChkList = new List<FramePnlSEQChkItem>();
            this.FPnlList = new List<FramePnlSEQItem>();
            // Panels and combo items must exist before PutData selects combo entries, since the
            // selection handlers search these lists.
            CreateUI();
            CreateCheckUI();
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // CheckTJ gates confirmation; on success the inherited FIsUpdate flag marks the dialog
            // as accepted before it closes, while Cancel closes without it.
            if (!CheckTJ())
            {
                return;
            }
            this.FIsUpdate = true;

            this.Close();
        }

        #region  页面事件

        /// <summary>
        /// 切换控制方式
        /// </summary>
        private void cbbCS_EditValueChanged(Object sender, EventArgs e)
        {
            // The combo position is cast straight to TSEQ_MF, so the order of CAFModeFunctionStr
            // must match the enum order. With no selection the index is -1, no panel matches, and
            // every panel is hidden.
            TSEQ_MF LMF = (TSEQ_MF)this.cbbMF.SelectedIndex;

            this.FPnlPZIndex = -1;
            // Reset first so the index stays -1 if no panel's MF matches; if several match, all
            // are shown and the last one's index is kept.
            for (int i = 0; i < this.FPnlList.Count; i++)
            {
                bool LIsB = this.FPnlList[i].MF == LMF;
                this.FPnlList[i].Visible = LIsB;
                if (LIsB)
                    FPnlPZIndex = i;
            }
        }

        /// <summary>
        /// 切换检测项目
        /// </summary>
        private void cbbCheck_EditValueChanged(Object sender, EventArgs e)
        {
            // Same lookup as for the mode combo, with the order of CAFCheckLBStr tied to
            // TSEQ_CheckLB.
            TSEQ_CheckLB LMF = (TSEQ_CheckLB)this.cbbCheckFS.SelectedIndex;

            this.FPnlChkIndex = -1;
            for (int i = 0; i < this.FPnlChkList.Count; i++)
            {
                bool LIsB = this.FPnlChkList[i].MF == LMF;
                this.FPnlChkList[i].Visible = LIsB;
                if (LIsB)
                    this.FPnlChkIndex = i;
            }
        }

        #endregion

        public void PutData(TSEQStepItem AItem)
        {
            MgrData(true, AItem);
        }
        public void GetData(TSEQStepItem AItem)
        {
            MgrData(false, AItem);
        }
        /// <summary>
        /// ARead true copies AItem into the controls, and false copies the controls into AItem.
        /// Setting SelectedIndex fires the EditValueChanged handlers, which show the matching panel
        /// and update the indexes that the write path later relies on.
        /// </summary>
        private void MgrData(bool ARead, TSEQStepItem AItem)
        {
            #region 基本参数显示
            if (ARead)
            {
                if (AItem != null)
                { 
                    cbbMF.SelectedIndex = AItem.GetModeFuncToInt();
                    // Every mode panel gets the same values, so switching mode in the dialog keeps
                    // the numbers the item already had.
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
                    // A null item fills defaults: the first mode, set value 1, both rates 0 and
                    // on-time 1.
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
                // Writing into a null item does nothing, and this return also skips the check
                // section below.
                if (AItem == null)
                    return;

                // ModeFunc is stored even when no panel is shown; the numeric fields then keep
                // their previous values.
                AItem.ModeFunc = (TSEQ_MF)cbbMF.SelectedIndex;

                var LPnl = GetPnlPZ();
                if (LPnl != null)
                {
                    AItem.SetValue = LPnl.SetValue;
                    AItem.Rate1 = LPnl.SetRate1;
                    AItem.Rate2 = LPnl.SetRate2;
                    AItem.OnTime = LPnl.SetOnTime;
                }
            }
            #endregion

            #region 检测内容

            if (ARead)
            {
                if (AItem != null)
                {
                    // Min and max go to every check panel, like the mode values above.
                    this.cbbCheckFS.SelectedIndex = AItem.GetChkLBInt();
                    for (int i = 0; i < FPnlChkList.Count; i++)
                    {
                        FPnlChkList[i].SetMin = AItem.ChkMin;
                        FPnlChkList[i].SetMax = AItem.ChkMax;
                    }
                }
                else 
                {
                    // A null item selects the first check type with both limits at 0.
                    cbbCheckFS.SelectedIndex = 0;
                    for (int i = 0; i < FPnlChkList.Count; i++)
                    {
                        FPnlChkList[i].SetMin = 0;
                        FPnlChkList[i].SetMax = 0;
                    }
                }
            }
            else 
            {
                if (AItem == null)
                    return;

                // As with ModeFunc, the check type is saved even if no panel is shown; ChkMin and
                // ChkMax then stay unchanged.
                AItem.ChkLB = (TSEQ_CheckLB)cbbCheckFS.SelectedIndex;
                if (FPnlChkIndex >= 0)
                {
                    var LPnl = GetPnlChk();
                    if (LPnl != null)
                    {  
                        AItem.ChkMin = LPnl.SetMin;
                        AItem.ChkMax = LPnl.SetMax;
                    }
                }
            }
            #endregion
        }

        #region 当前页面 处理控制区

        /// <summary>
        /// 当前窗口PZ页面
        /// </summary>
        private FramePnlSEQItem GetPnlPZ()
        {
            // Returns the panel recorded by the mode combo handler, or null while FPnlPZIndex is
            // -1.
            FramePnlSEQItem LResult = null;
            if (FPnlPZIndex < 0)
                return LResult;

            LResult = FPnlList[FPnlPZIndex];
            return LResult;
        }

        /// <summary>
        /// 当前窗当前检测页面
        /// </summary>
        private FramePnlSEQChkItem GetPnlChk()
        {
            // Returns the check panel recorded by cbbCheck_EditValueChanged, or null while
            // FPnlChkIndex is -1.
            FramePnlSEQChkItem LResult = null;
            if (FPnlChkIndex < 0)
                return LResult;

            LResult = FPnlChkList[FPnlChkIndex];
            return LResult;
        }
        #endregion

        #region 构建UI控件
        /// <summary>
        /// 构建控件
        /// </summary>
        private void CreateUI()
        {
            // An item's position is what the handler casts to TSEQ_MF, so items are added in
            // CAFModeFunctionStr order.
            cbbMF.Properties.Items.Clear();
            foreach (string LStr in TSEQStepItem.CAFModeFunctionStr)
            {
                cbbMF.Properties.Items.Add(LStr);
            }
             
            // Each block appends a panel, sets its value and rate captions through PutValueDW and
            // PutRateDW, and sets the mode it answers to through MF.
            FramePnlSEQItem LPnl;
            #region 恒流设定
            this.FPnlList.Add(new FramePnlSEQItem());
            LPnl = FPnlList[FPnlList.Count - 1];
            LPnl.Name = " FrameSEQ_CCH" ;
            LPnl.PutValueDW(PubTypes.PutReplaceDWCaption("[A]", ""));
            LPnl.PutRateDW(PubTypes.PutReplaceDWCaption("[A]/[TMS]", ""));
            #endregion

            #region 定压设定
            this.FPnlList.Add(new FramePnlSEQItem());
            LPnl = FPnlList[FPnlList.Count - 1];
            LPnl.Name = " FrameSEQ_CVH";
            LPnl.PutValueDW(PubTypes.PutReplaceDWCaption("[V]", ""));
            LPnl.PutRateDW(PubTypes.PutReplaceDWCaption("[V]/[TMS]", ""));
            LPnl.MF = TSEQ_MF.CV;
            #endregion

            #region 定阻设定
            this.FPnlList.Add(new FramePnlSEQItem());
            LPnl = FPnlList[FPnlList.Count - 1];
            LPnl.Name = " FrameSEQ_CRH";
            LPnl.PutValueDW(PubTypes.PutReplaceDWCaption("[R]", ""));
            LPnl.PutRateDW(PubTypes.PutReplaceDWCaption("[A]/[TMS]", ""));
            LPnl.MF = TSEQ_MF.CR;
            #endregion

            #region 定功设定
            this.FPnlList.Add(new FramePnlSEQItem());
            LPnl = FPnlList[FPnlList.Count - 1];
            LPnl.Name = " FrameSEQ_CPH";
            LPnl.PutValueDW(PubTypes.PutReplaceDWCaption("[W]", ""));
            LPnl.PutRateDW(PubTypes.PutReplaceDWCaption("[A]/[TMS]", ""));
            LPnl.MF = TSEQ_MF.CP;
            #endregion

            // All panels share pnlCS with Fill docking, and only the one made visible by the mode
            // combo shows. VisibleRate is true only for a panel whose MF is CC.
            for (int i = 0; i < FPnlList.Count; i++)
            {
                this.FPnlList[i].Parent = this.pnlCS;
                this.FPnlList[i].Dock = DockStyle.Fill;
                this.FPnlList[i].VisibleRate = FPnlList[i].MF == TSEQ_MF.CC; 
            }
            // InitShow runs in a second pass, after every panel has been parented and docked.
            for (int i = 0; i < FPnlList.Count; i++)
            {
                this.FPnlList[i].InitShow();
            }
        }

        /// <summary>
        /// 构建 检测方式
        /// </summary>
        private void CreateCheckUI()
        {
            // Item order here defines the TSEQ_CheckLB value each position casts to.
            cbbCheckFS.Properties.Items.Clear();
            foreach (string LStr in TSEQStepItem.CAFCheckLBStr)
            {
                cbbCheckFS.Properties.Items.Add(LStr);
            }

            FramePnlSEQChkItem LPnl;
            #region 检测电压
            this.FPnlChkList.Add(new FramePnlSEQChkItem());
            LPnl = FPnlChkList[FPnlChkList.Count - 1];
            LPnl.Name = " FrameSEQCheck_V";
            LPnl.PutValueDW(PubTypes.PutReplaceDWCaption("[V]", ""));
            LPnl.MF = TSEQ_CheckLB.ChkV; 
            #endregion

            #region 检测电流
            this.FPnlChkList.Add(new FramePnlSEQChkItem());
            LPnl = FPnlChkList[FPnlChkList.Count - 1];
            LPnl.Name = " FrameSEQCheck_A";
            LPnl.PutValueDW(PubTypes.PutReplaceDWCaption("[A]", ""));
            LPnl.MF = TSEQ_CheckLB.ChkA; 
            #endregion

            #region 检测功率
            this.FPnlChkList.Add(new FramePnlSEQChkItem());
            LPnl = FPnlChkList[FPnlChkList.Count - 1];
            LPnl.Name = " FrameSEQCheck_W";
            LPnl.PutValueDW(PubTypes.PutReplaceDWCaption("[W]", ""));
            LPnl.MF = TSEQ_CheckLB.ChkW;
            #endregion

            // Check panels share pnlCheck the same way; InitShow follows once all are parented.
            for (int i = 0; i < FPnlChkList.Count; i++)
            {
                this.FPnlChkList[i].Parent = this.pnlCheck;
                this.FPnlChkList[i].Dock = DockStyle.Fill;
            }
            for (int i = 0; i < FPnlChkList.Count; i++)
            {
                this.FPnlChkList[i].InitShow();
            }
        }

        /// <summary>
        /// Validation consulted by btnOK_Click; as written it returns true, so OK always accepts.
        /// </summary>
        private bool CheckTJ()
        {
            return true;
        }
        #endregion
    }
}
