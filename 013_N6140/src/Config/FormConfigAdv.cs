/*
 * Dialog with one checkbox that shows AfxAppConfig.EnabledMaxP on open and, on OK, writes it back
 * and persists the configuration; Cancel closes with nothing changed.
 */
using System;
using System.Windows.Forms;
using CPub;

namespace N6140.Config
{
    /// <summary>
    /// Advanced settings: whether the mode dialogs check the set value against the channel's
    /// maximum power (AfxAppConfig.EnabledMaxP).
    /// </summary>
    internal class FormConfigAdv : TCustomDlgFormV2
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.CheckEdit chkEnabledMaxP;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FormConfigAdv()
        {
            InitializeComponent();
            // The stored value is read into the checkbox before the dialog is shown.
            MgrData(true);
        }

        /// <summary>
        /// ARead true loads the stored setting into the control; false writes it back and persists
        /// it through MgrCS(false).
        /// </summary>
        void MgrData(bool ARead)
        {
            if (ARead)
            {
                chkEnabledMaxP.Checked = AfxAppConfig.EnabledMaxP;
            }
            else
            {
                AfxAppConfig.EnabledMaxP = chkEnabledMaxP.Checked;
                AfxAppConfig.MgrCS(false);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MgrData(false);
            // FIsUpdate is set only on this path in this form, so Cancel or closing the window
            // leaves it as it was.
            FIsUpdate = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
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
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.chkEnabledMaxP = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.Controls.Add(this.chkEnabledMaxP);
            this.pnlWork.Location = new System.Drawing.Point(10, 10);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(344, 80);
            this.pnlWork.TabIndex = 0;
            // 
            // chkEnabledMaxP
            // 
            this.chkEnabledMaxP.Location = new System.Drawing.Point(15, 30);
            this.chkEnabledMaxP.Name = "chkEnabledMaxP";
            this.chkEnabledMaxP.Properties.Caption = "检查最大功率";
            this.chkEnabledMaxP.Size = new System.Drawing.Size(300, 19);
            this.chkEnabledMaxP.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(198, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(279, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormConfigAdv
            // 
            this.ClientSize = new System.Drawing.Size(364, 133);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlWork);
            this.Name = "FormConfigAdv";
            this.Text = "高级配置";
            this.pnlWork.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
