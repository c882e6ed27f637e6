using DevExpress.XtraEditors;

namespace N69200.UIHost.MF
{
    /// <summary>
    /// 负载OCP/OPP测试
    /// </summary>
    partial class FrameMFOCP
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
        private DevExpress.XtraEditors.TextEdit edtJZDY;
        private DevExpress.XtraEditors.LabelControl lblJZDY;
        private DevExpress.XtraEditors.TextEdit edtStepI;
        private DevExpress.XtraEditors.TextEdit edtInitI;
        private DevExpress.XtraEditors.LabelControl lblStepI;
        private DevExpress.XtraEditors.LabelControl lblInitI;
        private DevExpress.XtraEditors.GroupControl grpZHRet;
        private DevExpress.XtraEditors.LabelControl lblZHRet;
        private DevExpress.XtraEditors.TextEdit edtStepTime;
        private DevExpress.XtraEditors.LabelControl lblStepTime;
        private DevExpress.XtraEditors.TextEdit edtJZDL;
        private DevExpress.XtraEditors.LabelControl lblJZDL;
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFOCP));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.edtJZDL = new DevExpress.XtraEditors.TextEdit();
            this.lblJZDL = new DevExpress.XtraEditors.LabelControl();
            this.edtStepTime = new DevExpress.XtraEditors.TextEdit();
            this.lblStepTime = new DevExpress.XtraEditors.LabelControl();
            this.edtInitI = new DevExpress.XtraEditors.TextEdit();
            this.lblInitI = new DevExpress.XtraEditors.LabelControl();
            this.edtJZDY = new DevExpress.XtraEditors.TextEdit();
            this.lblJZDY = new DevExpress.XtraEditors.LabelControl();
            this.edtStepI = new DevExpress.XtraEditors.TextEdit();
            this.lblStepI = new DevExpress.XtraEditors.LabelControl();
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.lblZHRet = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtJZDL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtInitI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtJZDY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.edtJZDL);
            this.pnlWork.Controls.Add(this.lblJZDL);
            this.pnlWork.Controls.Add(this.edtStepTime);
            this.pnlWork.Controls.Add(this.lblStepTime);
            this.pnlWork.Controls.Add(this.edtInitI);
            this.pnlWork.Controls.Add(this.lblInitI);
            this.pnlWork.Controls.Add(this.edtJZDY);
            this.pnlWork.Controls.Add(this.lblJZDY);
            this.pnlWork.Controls.Add(this.edtStepI);
            this.pnlWork.Controls.Add(this.lblStepI);
            this.pnlWork.Controls.Add(this.grpZHRet);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // edtJZDL
            // 
            resources.ApplyResources(this.edtJZDL, "edtJZDL");
            this.edtJZDL.Name = "edtJZDL";
            // 
            // lblJZDL
            // 
            resources.ApplyResources(this.lblJZDL, "lblJZDL");
            this.lblJZDL.Name = "lblJZDL";
            // 
            // edtStepTime
            // 
            resources.ApplyResources(this.edtStepTime, "edtStepTime");
            this.edtStepTime.Name = "edtStepTime";
            // 
            // lblStepTime
            // 
            resources.ApplyResources(this.lblStepTime, "lblStepTime");
            this.lblStepTime.Name = "lblStepTime";
            // 
            // edtInitI
            // 
            resources.ApplyResources(this.edtInitI, "edtInitI");
            this.edtInitI.Name = "edtInitI";
            // 
            // lblInitI
            // 
            resources.ApplyResources(this.lblInitI, "lblInitI");
            this.lblInitI.Name = "lblInitI";
            // 
            // edtJZDY
            // 
            resources.ApplyResources(this.edtJZDY, "edtJZDY");
            this.edtJZDY.Name = "edtJZDY";
            // 
            // lblJZDY
            // 
            resources.ApplyResources(this.lblJZDY, "lblJZDY");
            this.lblJZDY.Name = "lblJZDY";
            // 
            // edtStepI
            // 
            resources.ApplyResources(this.edtStepI, "edtStepI");
            this.edtStepI.Name = "edtStepI";
            // 
            // lblStepI
            // 
            resources.ApplyResources(this.lblStepI, "lblStepI");
            this.lblStepI.Name = "lblStepI";
            // 
            // grpZHRet
            // 
            this.grpZHRet.Controls.Add(this.lblZHRet);
            resources.ApplyResources(this.grpZHRet, "grpZHRet");
            this.grpZHRet.Name = "grpZHRet";
            // 
            // lblZHRet
            // 
            resources.ApplyResources(this.lblZHRet, "lblZHRet");
            this.lblZHRet.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet.Appearance.Font")));
            this.lblZHRet.Appearance.Options.UseFont = true;
            this.lblZHRet.Name = "lblZHRet";
            // 
            // FrameMFOCP
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Name = "FrameMFOCP";
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtJZDL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtInitI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtJZDY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.grpZHRet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
