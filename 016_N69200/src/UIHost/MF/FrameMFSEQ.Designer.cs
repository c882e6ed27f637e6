using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
namespace N69200.UIHost.MF
{
    /// <summary>
    /// 负载序列
    /// </summary>
    partial class FrameMFSEQ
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

        #region ZTri_KYGCHeader

        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.GroupControl grpZHRet;
        private DevExpress.XtraEditors.ComboBoxEdit cbbSEQFile; // 序列文件名称
        private DevExpress.XtraEditors.SimpleButton BtnSEQ_Edit;
        private DevExpress.XtraEditors.LabelControl lblZHRetVal;
        private DevExpress.XtraEditors.LabelControl lblZHRetStepVal;

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFSEQ));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.BtnSEQ_Edit = new DevExpress.XtraEditors.SimpleButton();
            this.cbbSEQFile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.lblZHRetVal = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRetStepVal = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbSEQFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.BtnSEQ_Edit);
            this.pnlWork.Controls.Add(this.cbbSEQFile);
            this.pnlWork.Controls.Add(this.grpZHRet);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // BtnSEQ_Edit
            // 
            resources.ApplyResources(this.BtnSEQ_Edit, "BtnSEQ_Edit");
            this.BtnSEQ_Edit.Name = "BtnSEQ_Edit";
            this.BtnSEQ_Edit.Click += new System.EventHandler(this.BtnSEQ_Edit_Click);
            // 
            // cbbSEQFile
            // 
            resources.ApplyResources(this.cbbSEQFile, "cbbSEQFile");
            this.cbbSEQFile.Name = "cbbSEQFile";
            this.cbbSEQFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbSEQFile.Properties.Buttons"))))});
            this.cbbSEQFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // grpZHRet
            // 
            this.grpZHRet.Controls.Add(this.lblZHRetVal);
            this.grpZHRet.Controls.Add(this.lblZHRetStepVal);
            resources.ApplyResources(this.grpZHRet, "grpZHRet");
            this.grpZHRet.Name = "grpZHRet";
            // 
            // lblZHRetVal
            // 
            resources.ApplyResources(this.lblZHRetVal, "lblZHRetVal");
            this.lblZHRetVal.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRetVal.Appearance.Font")));
            this.lblZHRetVal.Appearance.Options.UseFont = true;
            this.lblZHRetVal.Name = "lblZHRetVal";
            // 
            // lblZHRetStepVal
            // 
            resources.ApplyResources(this.lblZHRetStepVal, "lblZHRetStepVal");
            this.lblZHRetStepVal.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRetStepVal.Appearance.Font")));
            this.lblZHRetStepVal.Appearance.Options.UseFont = true;
            this.lblZHRetStepVal.Name = "lblZHRetStepVal";
            // 
            // FrameMFSEQ
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Name = "FrameMFSEQ";
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbSEQFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
