namespace N61100.UIHost.SEQ
{
    partial class FormMgrSEQ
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMgrSEQ));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.grpStepList = new DevExpress.XtraEditors.GroupControl();
            this.grpFileList = new DevExpress.XtraEditors.GroupControl();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWait = new DevExpress.XtraEditors.PanelControl();
            this.lblWaitCount = new DevExpress.XtraEditors.LabelControl();
            this.prbWaitCount = new System.Windows.Forms.ProgressBar();
            this.lblWait = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStepList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFileList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWait)).BeginInit();
            this.pnlWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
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
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.splitter1);
            this.pnlWork.Controls.Add(this.grpStepList);
            this.pnlWork.Controls.Add(this.grpFileList);
            this.pnlWork.Name = "pnlWork";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // grpStepList
            // 
            resources.ApplyResources(this.grpStepList, "grpStepList");
            this.grpStepList.Name = "grpStepList";
            // 
            // grpFileList
            // 
            resources.ApplyResources(this.grpFileList, "grpFileList");
            this.grpFileList.Name = "grpFileList";
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // pnlWait
            // 
            this.pnlWait.Controls.Add(this.lblWaitCount);
            this.pnlWait.Controls.Add(this.prbWaitCount);
            this.pnlWait.Controls.Add(this.lblWait);
            resources.ApplyResources(this.pnlWait, "pnlWait");
            this.pnlWait.Name = "pnlWait";
            // 
            // lblWaitCount
            // 
            resources.ApplyResources(this.lblWaitCount, "lblWaitCount");
            this.lblWaitCount.Name = "lblWaitCount";
            // 
            // prbWaitCount
            // 
            resources.ApplyResources(this.prbWaitCount, "prbWaitCount");
            this.prbWaitCount.Name = "prbWaitCount";
            this.prbWaitCount.Value = 50;
            // 
            // lblWait
            // 
            this.lblWait.Appearance.Options.UseTextOptions = true;
            this.lblWait.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblWait, "lblWait");
            this.lblWait.Name = "lblWait";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FormMgrSEQ
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWait);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMgrSEQ";
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpStepList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFileList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWait)).EndInit();
            this.pnlWait.ResumeLayout(false);
            this.pnlWait.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.Panel pnlWork;
        private System.Windows.Forms.Splitter splitter1;
        private DevExpress.XtraEditors.GroupControl grpStepList;
        private DevExpress.XtraEditors.GroupControl grpFileList;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.PanelControl pnlWait;
        private DevExpress.XtraEditors.LabelControl lblWait;
        private DevExpress.XtraEditors.LabelControl lblWaitCount;
        private System.Windows.Forms.ProgressBar prbWaitCount;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
