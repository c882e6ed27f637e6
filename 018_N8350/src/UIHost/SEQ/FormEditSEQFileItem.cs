/*
 * Dialog that edits the run count and linked file number of a TSEQFile. ReadFrom copies the
 * object's Config values into the two text boxes and tags the caption with its BH. btnOK_Click
 * accepts only when both boxes parse to non-negative integers; it then sets the inherited
 * FIsUpdate flag and closes, after which WriteTo copies the parsed values back. Cancel closes
 * without setting the flag.
 */
using FenveDor;
using System;
using System.Windows.Forms;

namespace N8350.UIHost.SEQ
{
    /// <summary>
    /// 编辑SEQFile
    /// </summary>
    internal class FormEditSEQFileItem : CPub.TCustomDlgFormV2
    {

        #region UI  Create

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.TextEdit edtLink;
        private System.Windows.Forms.Label lblLink;
        private DevExpress.XtraEditors.TextEdit edtLoopNum;
        private System.Windows.Forms.Label lblLoopNum;
        private DevExpress.XtraEditors.TextEdit edtBName;
        private System.Windows.Forms.Label lblBName;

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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.edtLink = new DevExpress.XtraEditors.TextEdit();
            this.lblLink = new System.Windows.Forms.Label();
            this.edtLoopNum = new DevExpress.XtraEditors.TextEdit();
            this.lblLoopNum = new System.Windows.Forms.Label();
            this.edtBName = new DevExpress.XtraEditors.TextEdit();
            this.lblBName = new System.Windows.Forms.Label();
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
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.edtLink);
            this.panelControl1.Controls.Add(this.lblLink);
            this.panelControl1.Controls.Add(this.edtLoopNum);
            this.panelControl1.Controls.Add(this.lblLoopNum);
            this.panelControl1.Controls.Add(this.edtBName);
            this.panelControl1.Controls.Add(this.lblBName);
            this.panelControl1.Location = new System.Drawing.Point(8, 8);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(312, 143);
            this.panelControl1.TabIndex = 0;
            // 
            // edtLink
            // 
            this.edtLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtLink.Location = new System.Drawing.Point(110, 74);
            this.edtLink.Name = "edtLink";
            this.edtLink.Size = new System.Drawing.Size(190, 20);
            this.edtLink.TabIndex = 5;
            // 
            // lblLink
            // 
            this.lblLink.AutoSize = true;
            this.lblLink.Location = new System.Drawing.Point(18, 77);
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new System.Drawing.Size(31, 14);
            this.lblLink.TabIndex = 4;
            this.lblLink.Text = "链接";
            // 
            // edtLoopNum
            // 
            this.edtLoopNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtLoopNum.Location = new System.Drawing.Point(110, 44);
            this.edtLoopNum.Name = "edtLoopNum";
            this.edtLoopNum.Size = new System.Drawing.Size(190, 20);
            this.edtLoopNum.TabIndex = 3;
            // 
            // lblLoopNum
            // 
            this.lblLoopNum.AutoSize = true;
            this.lblLoopNum.Location = new System.Drawing.Point(18, 47);
            this.lblLoopNum.Name = "lblLoopNum";
            this.lblLoopNum.Size = new System.Drawing.Size(55, 14);
            this.lblLoopNum.TabIndex = 2;
            this.lblLoopNum.Text = "执行次数";
            // 
            // edtBName
            // 
            this.edtBName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtBName.Location = new System.Drawing.Point(110, 14);
            this.edtBName.Name = "edtBName";
            this.edtBName.Size = new System.Drawing.Size(190, 20);
            this.edtBName.TabIndex = 1;
            // 
            // lblBName
            // 
            this.lblBName.AutoSize = true;
            this.lblBName.Location = new System.Drawing.Point(18, 17);
            this.lblBName.Name = "lblBName";
            this.lblBName.Size = new System.Drawing.Size(31, 14);
            this.lblBName.TabIndex = 0;
            this.lblBName.Text = "名称";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(245, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(164, 162);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormEditSEQFileItem
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(332, 197);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelControl1);
            this.Name = "FormEditSEQFileItem";
            this.Text = "编辑";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLoopNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtBName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public FormEditSEQFileItem()
        {
            InitializeComponent();
            G_AppGlobal.Lang.ReadForm(this, "", false);

            // The name row is hidden, which also turns off the name check in btnOK_Click, since
            // that check first tests edtBName.Visible.
            this.lblBName.Visible = false;
            this.edtBName.Visible = false;
        }


        public void ReadFrom(TSEQFile AObj)
        {
            // Appends the BH in brackets to the current caption, so for BH 3 the title becomes its
            // existing text followed by "[3]".
            this.Text = this.Text + string.Format("[{0}]", AObj.BH.ToString());
            MgrData(true, AObj);
        }
        public void WriteTo(TSEQFile AObj)
        {
            MgrData(false, AObj);
        }
        /// <summary>
        /// One routine serves both directions so the field mapping stays in one place: ARead true
        /// fills the boxes from AObj.Config, and false writes StrToInt of each box back.
        /// </summary>
        private void MgrData(bool ARead, TSEQFile AObj)
        {
            if (ARead)
            { 
                this.edtLoopNum.Text = AObj.Config.RunCount.ToString();

                this.edtLink.Text = AObj.Config.LinkFileBH.ToString();
            }
            else
            { 
                AObj.Config.RunCount =  PublicSys.StrToInt(this.edtLoopNum.Text);

                AObj.Config.LinkFileBH = PublicSys.StrToInt(this.edtLink.Text);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.edtBName.Visible && string.IsNullOrEmpty(this.edtBName.Text.Trim()))
            {
                this.edtBName.Focus();
                return;
            }
            // StrToIntDef yields -99 for text that does not parse, so blank or non-numeric input
            // fails this test just like a negative number; zero passes.
            if (PublicSys.StrToIntDef(this.edtLoopNum.Text, -99) < 0)
            {
                this.edtLoopNum.Focus();
                return;
            }
            if (PublicSys.StrToIntDef(this.edtLink.Text, -99) < 0)
            {
                this.edtLink.Focus();
                return;
            }

            FIsUpdate = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
