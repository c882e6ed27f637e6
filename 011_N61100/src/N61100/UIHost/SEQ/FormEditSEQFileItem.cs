/*
 * Dialog for editing one sequence list's run count and linked list number. A caller fills it with
 * PutData, which copies the list's config into the two text edits. The user then edits the values
 * and presses OK. OK runs CheckTJ, sets FIsUpdate and closes; Cancel closes without setting it.
 * GetData then copies the edit text back into the same config fields.
 */
using System;
using DevExpress.XtraEditors;
using FenveDor;

namespace N61100.UIHost.SEQ
{
    /// <summary>
    /// Dialog editing a list's loop count and linked list number; the name field is hidden.
    /// </summary>
    class FormEditSEQFileItem : CPub.TCustomDlgFormV2
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.TextEdit edtLink;
        private DevExpress.XtraEditors.LabelControl lblLink;
        private DevExpress.XtraEditors.TextEdit edtLoopNum;
        private DevExpress.XtraEditors.LabelControl lblLoopNum;
        private DevExpress.XtraEditors.TextEdit edtBName;
        private DevExpress.XtraEditors.LabelControl lblBName;

        public FormEditSEQFileItem()
        {
            InitializeComponent();
            // The name label and edit are hidden after the designer setup runs, and MgrData
            // neither reads nor writes them.
            lblBName.Visible = false;
            edtBName.Visible = false;
        }

        public void PutData(TSEQFile AObj)
        {
            // The list number is appended to the title, so calling this twice appends it twice.
            this.Text += string.Format("[{0}]", AObj.BH.ToString());
            MgrData(true, AObj);
        }

        public void GetData(TSEQFile AObj)
        {
            MgrData(false, AObj);
        }

        /// <summary>
        /// One method serves both directions: ARead true copies config into the edits, false copies
        /// the edits into config. The two branches must list the same fields, or PutData and
        /// GetData stop matching.
        /// </summary>
        private void MgrData(bool ARead, TSEQFile AObj)
        {
            if (ARead)
            {
                this.SetLoopNum = AObj.Config.RunCount;
                this.SetLink = AObj.Config.LinkFileBH;
            }
            else
            {
                // Values are parsed from the edit text at the moment of the call, so GetData
                // stores whatever text is there then.
                AObj.Config.RunCount = this.SetLoopNum;
                AObj.Config.LinkFileBH = this.SetLink;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog only closes as updated after both values pass their range checks.
            if (!CheckTJ())
                return;
            // Callers should copy values back with GetData only when this flag is set.
            FIsUpdate = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks the loop count before the link and stops at the first failure. Each click shows
        /// at most one message, and the focus of that message is the failing field's label. ARet is
        /// never changed, so both failure paths return false.
        /// </summary>
        protected bool CheckTJ()
        {
            bool ARet = false;
            string AErr;
            if (!InRangeLoop(SetLoopNum, out AErr))
            {
                // Example: loop text "abc" reads as -99, fails the 0..60000 range, and the message
                // combines the loop label hint with AErr.
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblLoopNum), AErr));
                return ARet;
            }
            if (!InRangeLink(SetLink, out AErr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblLink), AErr));
                return ARet;
            }

            return true;
        }

        public bool InRangeLoop(int AValue, out string AErr)
        {
            // AErr starts empty and is passed by ref so InRange can set it.
            AErr = "";
            // Loop count must be within 0..60000.
            return CPubN611.TPubCustomHostChlRange.InRange(AValue, 0, 60000, ref AErr);
        }

        public bool InRangeLink(int AValue, out string AErr)
        {
            AErr = "";
            // Linked list must be within 0..10, matching the ten lists held by the manager.
            return CPubN611.TPubCustomHostChlRange.InRange(AValue, 0, 10, ref AErr);
        }

        /// <summary>
        /// The getter parses the text on every read, so CheckTJ and MgrData each see the current
        /// edit contents.
        /// </summary>
        public int SetLoopNum
        {
            // Text that is not a number reads as -99, which fails the range checks and blocks OK.
            get { return PublicSys.StrToIntDef(edtLoopNum.Text, -99); }
            set { edtLoopNum.Text = value.ToString(); }
        }

        public int SetLink
        {
            get { return PublicSys.StrToIntDef(edtLink.Text, -99); }
            set { edtLink.Text = value.ToString(); }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditSEQFileItem));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.edtLink = new DevExpress.XtraEditors.TextEdit();
            this.lblLink = new DevExpress.XtraEditors.LabelControl();
            this.edtLoopNum = new DevExpress.XtraEditors.TextEdit();
            this.lblLoopNum = new DevExpress.XtraEditors.LabelControl();
            this.edtBName = new DevExpress.XtraEditors.TextEdit();
            this.lblBName = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLoopNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtBName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.edtLink);
            this.panelControl1.Controls.Add(this.lblLink);
            this.panelControl1.Controls.Add(this.edtLoopNum);
            this.panelControl1.Controls.Add(this.lblLoopNum);
            this.panelControl1.Controls.Add(this.edtBName);
            this.panelControl1.Controls.Add(this.lblBName);
            this.panelControl1.Name = "panelControl1";
            // 
            // edtLink
            // 
            resources.ApplyResources(this.edtLink, "edtLink");
            this.edtLink.Name = "edtLink";
            // 
            // lblLink
            // 
            resources.ApplyResources(this.lblLink, "lblLink");
            this.lblLink.Name = "lblLink";
            // 
            // edtLoopNum
            // 
            resources.ApplyResources(this.edtLoopNum, "edtLoopNum");
            this.edtLoopNum.Name = "edtLoopNum";
            // 
            // lblLoopNum
            // 
            resources.ApplyResources(this.lblLoopNum, "lblLoopNum");
            this.lblLoopNum.Name = "lblLoopNum";
            // 
            // edtBName
            // 
            resources.ApplyResources(this.edtBName, "edtBName");
            this.edtBName.Name = "edtBName";
            // 
            // lblBName
            // 
            resources.ApplyResources(this.lblBName, "lblBName");
            this.lblBName.Name = "lblBName";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormEditSEQFileItem
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelControl1);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormEditSEQFileItem";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLoopNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtBName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
