using System.Windows.Forms;

namespace N8350.UIHost.SEQ {
    partial class FramePnlSEQChkItem {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean ALL used resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region  Designer generated code

        /// <summary>
        /// Initialize the form.
        /// do not use the code editor to modify.
        /// </summary>
        private void InitializeComponent() {
            this.edtCheckMin = new DevExpress.XtraEditors.TextEdit();
            this.lblCheckMin = new System.Windows.Forms.Label();
            this.edtCheckMax = new DevExpress.XtraEditors.TextEdit();
            this.lblCheckMax = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize) (this.edtCheckMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.edtCheckMax.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edtCheckMin
            // 
            this.edtCheckMin.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCheckMin.EditValue = "0";
            this.edtCheckMin.Location = new System.Drawing.Point(9, 69);
            this.edtCheckMin.Margin = new Padding(2);
            this.edtCheckMin.Name = "edtCheckMin";
            this.edtCheckMin.Size = new System.Drawing.Size(307, 20);
            this.edtCheckMin.TabIndex = 11;
            // 
            // lblCheckMin
            // 
            this.lblCheckMin.AutoSize = true;
            this.lblCheckMin.Location = new System.Drawing.Point(9, 52);
            this.lblCheckMin.Name = "lblCheckMin";
            this.lblCheckMin.Size = new System.Drawing.Size(43, 14);
            this.lblCheckMin.TabIndex = 10;
            this.lblCheckMin.Text = "下限值";
            // 
            // edtCheckMax
            // 
            this.edtCheckMax.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCheckMax.EditValue = "0";
            this.edtCheckMax.Location = new System.Drawing.Point(9, 24);
            this.edtCheckMax.Margin = new Padding(2);
            this.edtCheckMax.Name = "edtCheckMax";
            this.edtCheckMax.Size = new System.Drawing.Size(307, 20);
            this.edtCheckMax.TabIndex = 9;
            // 
            // lblCheckMax
            // 
            this.lblCheckMax.AutoSize = true;
            this.lblCheckMax.Location = new System.Drawing.Point(9, 8);
            this.lblCheckMax.Name = "lblCheckMax";
            this.lblCheckMax.Size = new System.Drawing.Size(43, 14);
            this.lblCheckMax.TabIndex = 8;
            this.lblCheckMax.Text = "上限值";
            // 
            // FramePnlSEQChkItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edtCheckMin);
            this.Controls.Add(this.lblCheckMin);
            this.Controls.Add(this.edtCheckMax);
            this.Controls.Add(this.lblCheckMax);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.Name = "FramePnlSEQChkItem";
            this.Size = new System.Drawing.Size(327, 461);
            ((System.ComponentModel.ISupportInitialize) (this.edtCheckMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.edtCheckMax.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.TextEdit edtCheckMin;
        private Label lblCheckMin;
        private DevExpress.XtraEditors.TextEdit edtCheckMax;
        private Label lblCheckMax;
    }
}
