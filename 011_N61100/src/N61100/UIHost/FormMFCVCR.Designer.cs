using N61100.UIHost;

namespace N61100.UIHost
{
    partial class FormMFCVCR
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFCVCR));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtCRSet = new DevExpress.XtraEditors.TextEdit();
            this.lblCRSet = new DevExpress.XtraEditors.LabelControl();
            this.edtCVSleep = new DevExpress.XtraEditors.TextEdit();
            this.lblCVSleep = new DevExpress.XtraEditors.LabelControl();
            this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRange = new DevExpress.XtraEditors.LabelControl();
            this.edtRate2Val = new DevExpress.XtraEditors.TextEdit();
            this.lblRate2Val = new DevExpress.XtraEditors.LabelControl();
            this.edtSetVal = new DevExpress.XtraEditors.TextEdit();
            this.lblSetVal = new DevExpress.XtraEditors.LabelControl();
            this.edtRate1Val = new DevExpress.XtraEditors.TextEdit();
            this.lblRate1Val = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCRSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCVSleep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.edtCRSet);
            this.pnlWork.Controls.Add(this.lblCRSet);
            this.pnlWork.Controls.Add(this.edtCVSleep);
            this.pnlWork.Controls.Add(this.lblCVSleep);
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.edtRate2Val);
            this.pnlWork.Controls.Add(this.lblRate2Val);
            this.pnlWork.Controls.Add(this.edtSetVal);
            this.pnlWork.Controls.Add(this.lblSetVal);
            this.pnlWork.Controls.Add(this.edtRate1Val);
            this.pnlWork.Controls.Add(this.lblRate1Val);
            this.pnlWork.Name = "pnlWork";
            // 
            // edtCRSet
            // 
            resources.ApplyResources(this.edtCRSet, "edtCRSet");
            this.edtCRSet.Name = "edtCRSet";
            // 
            // lblCRSet
            // 
            resources.ApplyResources(this.lblCRSet, "lblCRSet");
            this.lblCRSet.Name = "lblCRSet";
            // 
            // edtCVSleep
            // 
            resources.ApplyResources(this.edtCVSleep, "edtCVSleep");
            this.edtCVSleep.Name = "edtCVSleep";
            // 
            // lblCVSleep
            // 
            resources.ApplyResources(this.lblCVSleep, "lblCVSleep");
            this.lblCVSleep.Name = "lblCVSleep";
            // 
            // cbbRange
            // 
            resources.ApplyResources(this.cbbRange, "cbbRange");
            this.cbbRange.Name = "cbbRange";
            this.cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbRange.Properties.Buttons"))))});
            this.cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // edtRate2Val
            // 
            resources.ApplyResources(this.edtRate2Val, "edtRate2Val");
            this.edtRate2Val.Name = "edtRate2Val";
            // 
            // lblRate2Val
            // 
            resources.ApplyResources(this.lblRate2Val, "lblRate2Val");
            this.lblRate2Val.Name = "lblRate2Val";
            // 
            // edtSetVal
            // 
            resources.ApplyResources(this.edtSetVal, "edtSetVal");
            this.edtSetVal.Name = "edtSetVal";
            // 
            // lblSetVal
            // 
            resources.ApplyResources(this.lblSetVal, "lblSetVal");
            this.lblSetVal.Name = "lblSetVal";
            // 
            // edtRate1Val
            // 
            resources.ApplyResources(this.edtRate1Val, "edtRate1Val");
            this.edtRate1Val.Name = "edtRate1Val";
            // 
            // lblRate1Val
            // 
            resources.ApplyResources(this.lblRate1Val, "lblRate1Val");
            this.lblRate1Val.Name = "lblRate1Val";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            // 
            // FormMFCVCR
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFCVCR";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCRSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCVSleep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.LabelControl lblRate1Val;
        private DevExpress.XtraEditors.LabelControl lblSetVal;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.TextEdit edtSetVal;
        private DevExpress.XtraEditors.TextEdit edtRate1Val;
        private DevExpress.XtraEditors.TextEdit edtRate2Val;
        private DevExpress.XtraEditors.LabelControl lblRate2Val;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
        private DevExpress.XtraEditors.LabelControl lblRange;
        private DevExpress.XtraEditors.TextEdit edtCRSet;
        private DevExpress.XtraEditors.LabelControl lblCRSet;
        private DevExpress.XtraEditors.TextEdit edtCVSleep;
        private DevExpress.XtraEditors.LabelControl lblCVSleep;
    }
}
