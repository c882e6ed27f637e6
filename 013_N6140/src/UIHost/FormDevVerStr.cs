/*
 * Shows a caller-supplied text in a read-only multiline box that stretches with the dialog.
 * PutData sets that text, and the button's only action is to close the dialog.
 */
using System;
using System.Windows.Forms;

namespace N6140.UIHost
{
    /// <summary>
    /// 设备版本信息: shows the device rating text read-only; closing is the only action.
    /// </summary>
    internal class FormDevVerStr : CPub.TCustomDlgFormV2
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox edtInfo;
        private System.Windows.Forms.Button btnOK;

        public FormDevVerStr()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Replaces the whole text of the box. Setting a TextBox's Text to null leaves it empty.
        /// </summary>
        public void PutData(string AValue)
        {
            edtInfo.Text = AValue;
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing ever assigns components here, so only the base disposal does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.edtInfo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // edtInfo
            // 
            this.edtInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtInfo.Location = new System.Drawing.Point(12, 12);
            this.edtInfo.Multiline = true;
            this.edtInfo.Name = "edtInfo";
            this.edtInfo.ReadOnly = true;
            this.edtInfo.Size = new System.Drawing.Size(360, 120);
            this.edtInfo.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(297, 142);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormDevVerStr
            // 
            this.ClientSize = new System.Drawing.Size(384, 175);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.edtInfo);
            this.Name = "FormDevVerStr";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
