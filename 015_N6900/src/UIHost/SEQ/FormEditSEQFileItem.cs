/*
 * Dialog that edits one sequence file's run count and link number. ReadFrom adds the file's number
 * to the caption and loads both values into text boxes. OK validates them and sets FIsUpdate
 * before it closes, and WriteTo copies the text-box values back into the file's Config. The name
 * field is hidden in the constructor, so its check in btnOK_Click is skipped.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using FenveDor;


namespace N6900.UIHost.SEQ
{
    /// <summary>
    /// 序列文件编辑操作
    /// </summary>
    internal class FormEditSEQFileItem : CPub.TCustomDlgFormV2
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.TextEdit edtLink;
        private DevExpress.XtraEditors.LabelControl lblLink;
        private DevExpress.XtraEditors.TextEdit edtLoopNum;
        private DevExpress.XtraEditors.LabelControl lblLoopNum;
        private DevExpress.XtraEditors.TextEdit edtBName;
        private DevExpress.XtraEditors.LabelControl lblBName;

        public FormEditSEQFileItem() : base()
        {
            InitializeComponent();
            base.PutLabelHint();

            lblBName.Visible = false;
            edtBName.Visible = false;
        }

        public void ReadFrom(TSEQFile AObj)
        {
            // The number is appended to the caption, so each further call adds another bracketed
            // number.
            this.Text = this.Text + String.Format("[{0}]", AObj.BH.ToString());
            MgrData(true, AObj);
        }

        public void WriteTo(TSEQFile AObj)
        {
            MgrData(false, AObj);
        }

        private void MgrData(Boolean ARead, TSEQFile AObj)
        {
            if (ARead)
            {
                LoopSetValue = AObj.Config.RunCount;
                LinkSetValue = AObj.Config.LinkFileBH;
            }
            else
            {
                AObj.Config.RunCount = LoopSetValue;
                AObj.Config.LinkFileBH = LinkSetValue;
            }
        }
        
        /// <summary>
        /// 循环
        /// </summary>
        private int LoopSetValue
        {
            // Text that is not a number reads as -99, for example "abc", and that fails the 0 to
            // 60000 check, so the error is reported and the value is not stored.
            get { return PublicSys.StrToIntDef(edtLoopNum.Text, -99); }
            set { edtLoopNum.Text = value.ToString(); }
        }

        /// <summary>
        /// 链接
        /// </summary>
        private int LinkSetValue
        {
            // Same fallback of -99, checked against the range 0 to 4.
            get { return PublicSys.StrToIntDef(edtLink.Text, -99); }
            set { edtLink.Text = value.ToString(); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Always false after the constructor hides edtBName, so this empty-name check does not
            // run.
            if (edtBName.Visible)
            {
                if (String.IsNullOrEmpty(edtBName.Text.Trim()))
                {
                    edtBName.Focus();
                    return;
                }
            }

            String AHint = "";
            if (!TryCheckTJ(ref AHint))
            {
                PublicSys.InfMsg(AHint);
                return;
            }

            // Only a dialog that passed validation is marked as updated, and Cancel closes the
            // dialog without setting this flag.
            FIsUpdate = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public Boolean TryCheckTJ(ref String AHint)
        {
            Boolean Result = false;
            String AMsg = "";

            // Checks stop at the first failure, so only one field's message is shown at a time.
            if (!G_AppGlobal.InRange(LoopSetValue, 0d, 60000d, ref AMsg))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblLoopNum), AMsg);
                return Result;
            }

            if (!G_AppGlobal.InRange(LinkSetValue, 0d, 4d, ref AMsg))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblLink), AMsg);
                return Result;
            }

            return true;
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
    }
}
