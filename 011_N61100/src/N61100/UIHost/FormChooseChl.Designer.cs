namespace N61100.UIHost
{
    partial class FormChooseChl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

		#region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lstList = new System.Windows.Forms.CheckedListBox();
            this.chkSelAll = new DevExpress.XtraEditors.CheckEdit();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.chkdptSetValue = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkdptSetValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(219, 416);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(136, 416);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lstList
            // 
            this.lstList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstList.FormattingEnabled = true;
            this.lstList.IntegralHeight = false;
            this.lstList.Location = new System.Drawing.Point(2, 2);
            this.lstList.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lstList.Name = "lstList";
            this.lstList.Size = new System.Drawing.Size(280, 377);
            this.lstList.TabIndex = 10;
            this.lstList.SelectedValueChanged += new System.EventHandler(this.lstList_SelectedValueChanged);
            this.lstList.DoubleClick += new System.EventHandler(this.lstList_DoubleClick);
            // 
            // chkSelAll
            // 
            this.chkSelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSelAll.Location = new System.Drawing.Point(11, 418);
            this.chkSelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkSelAll.Name = "chkSelAll";
            this.chkSelAll.Properties.Caption = "全选";
            this.chkSelAll.Size = new System.Drawing.Size(74, 19);
            this.chkSelAll.TabIndex = 11;
            this.chkSelAll.CheckStateChanged += new System.EventHandler(this.chkSelAll_CheckStateChanged);
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.Controls.Add(this.lstList);
            this.pnlWork.Location = new System.Drawing.Point(10, 28);
            this.pnlWork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(284, 381);
            this.pnlWork.TabIndex = 12;
            // 
            // chkdptSetValue
            // 
            this.chkdptSetValue.Location = new System.Drawing.Point(10, 6);
            this.chkdptSetValue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkdptSetValue.Name = "chkdptSetValue";
            this.chkdptSetValue.Properties.Caption = "每个通道，单独指定设定值";
            this.chkdptSetValue.Size = new System.Drawing.Size(282, 19);
            this.chkdptSetValue.TabIndex = 13;
            // 
            // FormChooseChl
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(304, 452);
            this.Controls.Add(this.chkdptSetValue);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.chkSelAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "FormChooseChl";
            this.Text = "选择通道";
            ((System.ComponentModel.ISupportInitialize)(this.chkSelAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkdptSetValue.Properties)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.CheckedListBox lstList;
        private DevExpress.XtraEditors.CheckEdit chkSelAll;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.CheckEdit chkdptSetValue;
    }
}
