using System.Windows.Forms;

namespace N8350.UIHost.SEQ {
    partial class FramePnlSEQItem {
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
            edtSetVal = new DevExpress.XtraEditors.TextEdit();
            lblSetVal = new Label();
            edtRate2Val = new DevExpress.XtraEditors.TextEdit();
            lblRate2Val = new Label();
            edtRate1Val = new DevExpress.XtraEditors.TextEdit();
            lblRate1Val = new Label();
            edtOnTime = new DevExpress.XtraEditors.TextEdit();
            lblOnTime = new Label();
            ((System.ComponentModel.ISupportInitialize) (edtSetVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (edtRate2Val.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (edtRate1Val.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (edtOnTime.Properties)).BeginInit();
            SuspendLayout();
            // 
            // edtSetVal
            // 
            edtSetVal.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            edtSetVal.EditValue = "0";
            edtSetVal.Location = new System.Drawing.Point(9, 30);
            edtSetVal.Margin = new Padding(2);
            edtSetVal.Name = "edtSetVal";
            edtSetVal.Size = new System.Drawing.Size(308, 20);
            edtSetVal.TabIndex = 9;
            // 
            // lblSetVal
            // 
            lblSetVal.AutoSize = true;
            lblSetVal.Location = new System.Drawing.Point(9, 14);
            lblSetVal.Name = "lblSetVal";
            lblSetVal.Size = new System.Drawing.Size(43, 14);
            lblSetVal.TabIndex = 8;
            lblSetVal.Text = "设定值";
            // 
            // edtRate2Val
            // 
            edtRate2Val.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            edtRate2Val.EditValue = "0";
            edtRate2Val.Location = new System.Drawing.Point(9, 119);
            edtRate2Val.Margin = new Padding(2);
            edtRate2Val.Name = "edtRate2Val";
            edtRate2Val.Size = new System.Drawing.Size(308, 20);
            edtRate2Val.TabIndex = 13;
            // 
            // lblRate2Val
            // 
            lblRate2Val.AutoSize = true;
            lblRate2Val.Location = new System.Drawing.Point(9, 103);
            lblRate2Val.Name = "lblRate2Val";
            lblRate2Val.Size = new System.Drawing.Size(55, 14);
            lblRate2Val.TabIndex = 12;
            lblRate2Val.Text = "下降斜率";
            // 
            // edtRate1Val
            // 
            edtRate1Val.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            edtRate1Val.EditValue = "0";
            edtRate1Val.Location = new System.Drawing.Point(9, 75);
            edtRate1Val.Margin = new Padding(2);
            edtRate1Val.Name = "edtRate1Val";
            edtRate1Val.Size = new System.Drawing.Size(308, 20);
            edtRate1Val.TabIndex = 11;
            // 
            // lblRate1Val
            // 
            lblRate1Val.AutoSize = true;
            lblRate1Val.Location = new System.Drawing.Point(9, 58);
            lblRate1Val.Name = "lblRate1Val";
            lblRate1Val.Size = new System.Drawing.Size(55, 14);
            lblRate1Val.TabIndex = 10;
            lblRate1Val.Text = "上升斜率";
            // 
            // edtOnTime
            // 
            edtOnTime.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            edtOnTime.EditValue = "0";
            edtOnTime.Location = new System.Drawing.Point(9, 163);
            edtOnTime.Margin = new Padding(2);
            edtOnTime.Name = "edtOnTime";
            edtOnTime.Size = new System.Drawing.Size(308, 20);
            edtOnTime.TabIndex = 15;
            // 
            // lblOnTime
            // 
            lblOnTime.AutoSize = true;
            lblOnTime.Location = new System.Drawing.Point(9, 147);
            lblOnTime.Name = "lblOnTime";
            lblOnTime.Size = new System.Drawing.Size(55, 14);
            lblOnTime.TabIndex = 14;
            lblOnTime.Text = "单步延时";
            // 
            // FramePnlSEQItem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(edtOnTime);
            Controls.Add(lblOnTime);
            Controls.Add(edtSetVal);
            Controls.Add(lblSetVal);
            Controls.Add(edtRate2Val);
            Controls.Add(lblRate2Val);
            Controls.Add(edtRate1Val);
            Controls.Add(lblRate1Val);
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            Margin = new Padding(3, 4, 3, 4);
            Name = "FramePnlSEQItem";
            Size = new System.Drawing.Size(327, 554);
            ((System.ComponentModel.ISupportInitialize) (edtSetVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (edtRate2Val.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (edtRate1Val.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (edtOnTime.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.TextEdit edtSetVal;
        private Label lblSetVal;
        private DevExpress.XtraEditors.TextEdit edtRate2Val;
        private Label lblRate2Val;
        private DevExpress.XtraEditors.TextEdit edtRate1Val;
        private Label lblRate1Val;
        private DevExpress.XtraEditors.TextEdit edtOnTime;
        private Label lblOnTime;
    }
}
