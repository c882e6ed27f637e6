namespace N6140.UIHost.SEQ
{
    internal partial class FramePnlSEQChkItem
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.edtCheckMin = new DevExpress.XtraEditors.TextEdit();
            this.lblCheckMin = new System.Windows.Forms.Label();
            this.edtCheckMax = new DevExpress.XtraEditors.TextEdit();
            this.lblCheckMax = new System.Windows.Forms.Label();
            this.lblChkErrDo = new System.Windows.Forms.Label();
            this.cbbChkErrDo = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCheckMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCheckMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbChkErrDo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edtCheckMin
            // 
            this.edtCheckMin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCheckMin.EditValue = "0";
            this.edtCheckMin.Location = new System.Drawing.Point(9, 69);
            this.edtCheckMin.Margin = new System.Windows.Forms.Padding(2);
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
            this.edtCheckMax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCheckMax.EditValue = "0";
            this.edtCheckMax.Location = new System.Drawing.Point(9, 24);
            this.edtCheckMax.Margin = new System.Windows.Forms.Padding(2);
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
            // lblChkErrDo
            // 
            this.lblChkErrDo.AutoSize = true;
            this.lblChkErrDo.Location = new System.Drawing.Point(9, 99);
            this.lblChkErrDo.Name = "lblChkErrDo";
            this.lblChkErrDo.Size = new System.Drawing.Size(55, 14);
            this.lblChkErrDo.TabIndex = 12;
            this.lblChkErrDo.Text = "失败处理";
            // 
            // cbbChkErrDo
            // 
            this.cbbChkErrDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbChkErrDo.Location = new System.Drawing.Point(9, 116);
            this.cbbChkErrDo.Name = "cbbChkErrDo";
            this.cbbChkErrDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbChkErrDo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbChkErrDo.Size = new System.Drawing.Size(307, 20);
            this.cbbChkErrDo.TabIndex = 13;
            // 
            // FramePnlSEQChkItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblChkErrDo);
            this.Controls.Add(this.cbbChkErrDo);
            this.Controls.Add(this.edtCheckMin);
            this.Controls.Add(this.lblCheckMin);
            this.Controls.Add(this.edtCheckMax);
            this.Controls.Add(this.lblCheckMax);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FramePnlSEQChkItem";
            this.Size = new System.Drawing.Size(327, 461);
            ((System.ComponentModel.ISupportInitialize)(this.edtCheckMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCheckMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbChkErrDo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit edtCheckMin;
        private System.Windows.Forms.Label lblCheckMin;
        private DevExpress.XtraEditors.TextEdit edtCheckMax;
        private System.Windows.Forms.Label lblCheckMax;
        private System.Windows.Forms.Label lblChkErrDo;
        private DevExpress.XtraEditors.ComboBoxEdit cbbChkErrDo;
    }
}
