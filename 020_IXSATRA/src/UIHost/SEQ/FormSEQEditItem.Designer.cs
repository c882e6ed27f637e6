namespace IXSATRA.UIHost.SEQ
{
    partial class FormSEQEditItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSEQEditItem));
        this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
        this.btnOK = new DevExpress.XtraEditors.SimpleButton();
        this.pnlWork = new System.Windows.Forms.Panel();
        this.grpCS = new DevExpress.XtraEditors.GroupControl();
        this.edtOnTime = new DevExpress.XtraEditors.TextEdit();
        this.lblOnTime = new DevExpress.XtraEditors.LabelControl();
        this.edtSetV = new DevExpress.XtraEditors.TextEdit();
        this.lblSetV = new DevExpress.XtraEditors.LabelControl();
        this.edtSetR = new DevExpress.XtraEditors.TextEdit();
        this.lblSetR = new DevExpress.XtraEditors.LabelControl();
        this.edtSetA = new DevExpress.XtraEditors.TextEdit();
        this.lblSetA = new DevExpress.XtraEditors.LabelControl();
        this.edtPDMaxA = new DevExpress.XtraEditors.TextEdit();
        this.lblPD2 = new DevExpress.XtraEditors.LabelControl();
        this.edtPDMinA = new DevExpress.XtraEditors.TextEdit();
        this.lblPD = new DevExpress.XtraEditors.LabelControl();
        this.pnlWork.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grpCS)).BeginInit();
        this.grpCS.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edtOnTime.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtSetR.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtPDMaxA.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtPDMinA.Properties)).BeginInit();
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
        this.pnlWork.Controls.Add(this.grpCS);
        this.pnlWork.Name = "pnlWork";
        // 
        // grpCS
        // 
        this.grpCS.Controls.Add(this.edtPDMaxA);
        this.grpCS.Controls.Add(this.lblPD2);
        this.grpCS.Controls.Add(this.edtPDMinA);
        this.grpCS.Controls.Add(this.lblPD);
        this.grpCS.Controls.Add(this.edtOnTime);
        this.grpCS.Controls.Add(this.lblOnTime);
        this.grpCS.Controls.Add(this.edtSetV);
        this.grpCS.Controls.Add(this.lblSetV);
        this.grpCS.Controls.Add(this.edtSetR);
        this.grpCS.Controls.Add(this.lblSetR);
        this.grpCS.Controls.Add(this.edtSetA);
        this.grpCS.Controls.Add(this.lblSetA);
        resources.ApplyResources(this.grpCS, "grpCS");
        this.grpCS.Name = "grpCS";
        // 
        // edtOnTime
        // 
        resources.ApplyResources(this.edtOnTime, "edtOnTime");
        this.edtOnTime.Name = "edtOnTime";
        // 
        // lblOnTime
        // 
        resources.ApplyResources(this.lblOnTime, "lblOnTime");
        this.lblOnTime.Name = "lblOnTime";
        // 
        // edtSetV
        // 
        resources.ApplyResources(this.edtSetV, "edtSetV");
        this.edtSetV.Name = "edtSetV";
        // 
        // lblSetV
        // 
        resources.ApplyResources(this.lblSetV, "lblSetV");
        this.lblSetV.Name = "lblSetV";
        // 
        // edtSetR
        // 
        resources.ApplyResources(this.edtSetR, "edtSetR");
        this.edtSetR.Name = "edtSetR";
        // 
        // lblSetR
        // 
        resources.ApplyResources(this.lblSetR, "lblSetR");
        this.lblSetR.Name = "lblSetR";
        // 
        // edtSetA
        // 
        resources.ApplyResources(this.edtSetA, "edtSetA");
        this.edtSetA.Name = "edtSetA";
        // 
        // lblSetA
        // 
        resources.ApplyResources(this.lblSetA, "lblSetA");
        this.lblSetA.Name = "lblSetA";
        // 
        // edtPDMaxA
        // 
        resources.ApplyResources(this.edtPDMaxA, "edtPDMaxA");
        this.edtPDMaxA.Name = "edtPDMaxA";
        // 
        // lblPD2
        // 
        resources.ApplyResources(this.lblPD2, "lblPD2");
        this.lblPD2.Name = "lblPD2";
        // 
        // edtPDMinA
        // 
        resources.ApplyResources(this.edtPDMinA, "edtPDMinA");
        this.edtPDMinA.Name = "edtPDMinA";
        // 
        // lblPD
        // 
        resources.ApplyResources(this.lblPD, "lblPD");
        this.lblPD.Name = "lblPD";
        // 
        // FormSEQEditItem
        // 
        this.Appearance.Options.UseFont = true;
        resources.ApplyResources(this, "$this");
        this.Controls.Add(this.pnlWork);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.IconOptions.ShowIcon = false;
        this.Name = "FormSEQEditItem";
        this.pnlWork.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.grpCS)).EndInit();
        this.grpCS.ResumeLayout(false);
        this.grpCS.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edtOnTime.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtSetR.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtPDMaxA.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtPDMinA.Properties)).EndInit();
        this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.GroupControl grpCS;
        private DevExpress.XtraEditors.TextEdit edtOnTime;
        private DevExpress.XtraEditors.LabelControl lblOnTime;
        private DevExpress.XtraEditors.TextEdit edtSetV;
        private DevExpress.XtraEditors.LabelControl lblSetV;
        private DevExpress.XtraEditors.TextEdit edtSetR;
        private DevExpress.XtraEditors.LabelControl lblSetR;
        private DevExpress.XtraEditors.TextEdit edtSetA;
        private DevExpress.XtraEditors.LabelControl lblSetA;
        private DevExpress.XtraEditors.TextEdit edtPDMaxA;
        private DevExpress.XtraEditors.LabelControl lblPD2;
        private DevExpress.XtraEditors.TextEdit edtPDMinA;
        private DevExpress.XtraEditors.LabelControl lblPD;
    }
}
