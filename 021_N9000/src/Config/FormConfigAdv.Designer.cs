namespace N9000.Config
{
    partial class FormConfigAdv
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.lblFormHint = new DevExpress.XtraEditors.LabelControl();
            this.chkDisableChkRange = new DevExpress.XtraEditors.CheckEdit();
            this.grpPZ1 = new DevExpress.XtraEditors.GroupControl();
            this.lblTXResendNum = new DevExpress.XtraEditors.LabelControl();
            this.edtTXReadTimeout = new DevExpress.XtraEditors.TextEdit();
            this.lblTXReadTimeout = new DevExpress.XtraEditors.LabelControl();
            this.edtTXResendNum = new DevExpress.XtraEditors.TextEdit();
            this.lblSleepCLK = new DevExpress.XtraEditors.LabelControl();
            this.edtSleepCLK = new DevExpress.XtraEditors.SpinEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisableChkRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPZ1)).BeginInit();
            this.grpPZ1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTXReadTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTXResendNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSleepCLK.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlWork.Controls.Add(this.lblFormHint);
            this.pnlWork.Controls.Add(this.grpPZ1);
            this.pnlWork.Location = new System.Drawing.Point(12, 10);
            this.pnlWork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(532, 337);
            this.pnlWork.TabIndex = 0;
            // 
            // lblFormHint
            // 
            this.lblFormHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFormHint.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblFormHint.Appearance.Options.UseForeColor = true;
            this.lblFormHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFormHint.Location = new System.Drawing.Point(11, 233);
            this.lblFormHint.Name = "lblFormHint";
            this.lblFormHint.Size = new System.Drawing.Size(508, 91);
            this.lblFormHint.TabIndex = 14;
            this.lblFormHint.Text = "提示：";
            // 
            // chkDisableChkRange
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.chkDisableChkRange, 2);
            this.chkDisableChkRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDisableChkRange.Location = new System.Drawing.Point(3, 71);
            this.chkDisableChkRange.Name = "chkDisableChkRange";
            this.chkDisableChkRange.Properties.Caption = "输入设定值，软件不做范围检查";
            this.chkDisableChkRange.Size = new System.Drawing.Size(498, 14);
            this.chkDisableChkRange.TabIndex = 4;
            // 
            // grpPZ1
            // 
            this.grpPZ1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPZ1.Controls.Add(this.tableLayoutPanel1);
            this.grpPZ1.Location = new System.Drawing.Point(11, 5);
            this.grpPZ1.Name = "grpPZ1";
            this.grpPZ1.Size = new System.Drawing.Size(508, 219);
            this.grpPZ1.TabIndex = 12;
            this.grpPZ1.Text = "配置1";
            // 
            // lblTXResendNum
            // 
            this.lblTXResendNum.Appearance.Options.UseTextOptions = true;
            this.lblTXResendNum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTXResendNum.AppearancePressed.Options.UseTextOptions = true;
            this.lblTXResendNum.AppearancePressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTXResendNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTXResendNum.Location = new System.Drawing.Point(3, 27);
            this.lblTXResendNum.Name = "lblTXResendNum";
            this.lblTXResendNum.Size = new System.Drawing.Size(246, 18);
            this.lblTXResendNum.TabIndex = 22;
            this.lblTXResendNum.Text = "通信重发次数";
            // 
            // edtTXReadTimeout
            // 
            this.edtTXReadTimeout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtTXReadTimeout.Location = new System.Drawing.Point(255, 50);
            this.edtTXReadTimeout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.edtTXReadTimeout.Name = "edtTXReadTimeout";
            this.edtTXReadTimeout.Size = new System.Drawing.Size(246, 20);
            this.edtTXReadTimeout.TabIndex = 21;
            // 
            // lblTXReadTimeout
            // 
            this.lblTXReadTimeout.Appearance.Options.UseTextOptions = true;
            this.lblTXReadTimeout.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTXReadTimeout.AppearancePressed.Options.UseTextOptions = true;
            this.lblTXReadTimeout.AppearancePressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTXReadTimeout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTXReadTimeout.Location = new System.Drawing.Point(3, 51);
            this.lblTXReadTimeout.Name = "lblTXReadTimeout";
            this.lblTXReadTimeout.Size = new System.Drawing.Size(246, 14);
            this.lblTXReadTimeout.TabIndex = 20;
            this.lblTXReadTimeout.Text = "通信超时时间(ms)";
            // 
            // edtTXResendNum
            // 
            this.edtTXResendNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtTXResendNum.Location = new System.Drawing.Point(255, 26);
            this.edtTXResendNum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.edtTXResendNum.Name = "edtTXResendNum";
            this.edtTXResendNum.Size = new System.Drawing.Size(246, 20);
            this.edtTXResendNum.TabIndex = 19;
            // 
            // lblSleepCLK
            // 
            this.lblSleepCLK.Appearance.Options.UseTextOptions = true;
            this.lblSleepCLK.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSleepCLK.AppearancePressed.Options.UseTextOptions = true;
            this.lblSleepCLK.AppearancePressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSleepCLK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSleepCLK.Location = new System.Drawing.Point(3, 3);
            this.lblSleepCLK.Name = "lblSleepCLK";
            this.lblSleepCLK.Size = new System.Drawing.Size(246, 18);
            this.lblSleepCLK.TabIndex = 12;
            this.lblSleepCLK.Text = "通信间隔";
            // 
            // edtSleepCLK
            // 
            this.edtSleepCLK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtSleepCLK.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtSleepCLK.Location = new System.Drawing.Point(255, 2);
            this.edtSleepCLK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.edtSleepCLK.Name = "edtSleepCLK";
            this.edtSleepCLK.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtSleepCLK.Properties.IsFloatValue = false;
            this.edtSleepCLK.Properties.MaskSettings.Set("mask", "N00");
            this.edtSleepCLK.Size = new System.Drawing.Size(246, 20);
            this.edtSleepCLK.TabIndex = 13;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(469, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(388, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.chkDisableChkRange, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblSleepCLK, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.edtSleepCLK, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTXReadTimeout, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.edtTXReadTimeout, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTXResendNum, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.edtTXResendNum, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 23);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(504, 194);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // FormConfigAdv
            // 
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new System.Drawing.Size(556, 385);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.Name = "FormConfigAdv";
            this.Text = "高级配置";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDisableChkRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPZ1)).EndInit();
            this.grpPZ1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtTXReadTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTXResendNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSleepCLK.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl lblFormHint;
        private DevExpress.XtraEditors.GroupControl grpPZ1;
        private DevExpress.XtraEditors.LabelControl lblSleepCLK;
        private DevExpress.XtraEditors.SpinEdit edtSleepCLK;
        private DevExpress.XtraEditors.LabelControl lblTXResendNum;
        private DevExpress.XtraEditors.TextEdit edtTXReadTimeout;
        private DevExpress.XtraEditors.LabelControl lblTXReadTimeout;
        private DevExpress.XtraEditors.TextEdit edtTXResendNum;
        private DevExpress.XtraEditors.CheckEdit chkDisableChkRange;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
