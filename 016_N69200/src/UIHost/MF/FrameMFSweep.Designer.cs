namespace N69200.UIHost.MF
{
    partial class FrameMFSweep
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFSweep));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.edtDuty = new DevExpress.XtraEditors.TextEdit();
            this.lblDuty = new DevExpress.XtraEditors.LabelControl();
            this.edtRate2 = new DevExpress.XtraEditors.TextEdit();
            this.lblRate2 = new DevExpress.XtraEditors.LabelControl();
            this.edtRate1 = new DevExpress.XtraEditors.TextEdit();
            this.lblRate1 = new DevExpress.XtraEditors.LabelControl();
            this.edtStepTime = new DevExpress.XtraEditors.TextEdit();
            this.lblStepTime = new DevExpress.XtraEditors.LabelControl();
            this.edtEndFREQ = new DevExpress.XtraEditors.TextEdit();
            this.lblEndFREQ = new DevExpress.XtraEditors.LabelControl();
            this.edtStepFREQ = new DevExpress.XtraEditors.TextEdit();
            this.lblStepFREQ = new DevExpress.XtraEditors.LabelControl();
            this.edtCDD = new DevExpress.XtraEditors.TextEdit();
            this.lblCDD = new DevExpress.XtraEditors.LabelControl();
            this.edtBeginFREQ = new DevExpress.XtraEditors.TextEdit();
            this.lblBeginFREQ = new DevExpress.XtraEditors.LabelControl();
            this.edtMainA = new DevExpress.XtraEditors.TextEdit();
            this.lblMainA = new DevExpress.XtraEditors.LabelControl();
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.lblZHRet = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDuty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEndFREQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepFREQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCDD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtBeginFREQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMainA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.edtDuty);
            this.pnlWork.Controls.Add(this.lblDuty);
            this.pnlWork.Controls.Add(this.edtRate2);
            this.pnlWork.Controls.Add(this.lblRate2);
            this.pnlWork.Controls.Add(this.edtRate1);
            this.pnlWork.Controls.Add(this.lblRate1);
            this.pnlWork.Controls.Add(this.edtStepTime);
            this.pnlWork.Controls.Add(this.lblStepTime);
            this.pnlWork.Controls.Add(this.edtEndFREQ);
            this.pnlWork.Controls.Add(this.lblEndFREQ);
            this.pnlWork.Controls.Add(this.edtStepFREQ);
            this.pnlWork.Controls.Add(this.lblStepFREQ);
            this.pnlWork.Controls.Add(this.edtCDD);
            this.pnlWork.Controls.Add(this.lblCDD);
            this.pnlWork.Controls.Add(this.edtBeginFREQ);
            this.pnlWork.Controls.Add(this.lblBeginFREQ);
            this.pnlWork.Controls.Add(this.edtMainA);
            this.pnlWork.Controls.Add(this.lblMainA);
            this.pnlWork.Controls.Add(this.grpZHRet);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // edtDuty
            // 
            resources.ApplyResources(this.edtDuty, "edtDuty");
            this.edtDuty.Name = "edtDuty";
            // 
            // lblDuty
            // 
            resources.ApplyResources(this.lblDuty, "lblDuty");
            this.lblDuty.Name = "lblDuty";
            // 
            // edtRate2
            // 
            resources.ApplyResources(this.edtRate2, "edtRate2");
            this.edtRate2.Name = "edtRate2";
            // 
            // lblRate2
            // 
            resources.ApplyResources(this.lblRate2, "lblRate2");
            this.lblRate2.Name = "lblRate2";
            // 
            // edtRate1
            // 
            resources.ApplyResources(this.edtRate1, "edtRate1");
            this.edtRate1.Name = "edtRate1";
            // 
            // lblRate1
            // 
            resources.ApplyResources(this.lblRate1, "lblRate1");
            this.lblRate1.Name = "lblRate1";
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
            // edtEndFREQ
            // 
            resources.ApplyResources(this.edtEndFREQ, "edtEndFREQ");
            this.edtEndFREQ.Name = "edtEndFREQ";
            // 
            // lblEndFREQ
            // 
            resources.ApplyResources(this.lblEndFREQ, "lblEndFREQ");
            this.lblEndFREQ.Name = "lblEndFREQ";
            // 
            // edtStepFREQ
            // 
            resources.ApplyResources(this.edtStepFREQ, "edtStepFREQ");
            this.edtStepFREQ.Name = "edtStepFREQ";
            // 
            // lblStepFREQ
            // 
            resources.ApplyResources(this.lblStepFREQ, "lblStepFREQ");
            this.lblStepFREQ.Name = "lblStepFREQ";
            // 
            // edtCDD
            // 
            resources.ApplyResources(this.edtCDD, "edtCDD");
            this.edtCDD.Name = "edtCDD";
            // 
            // lblCDD
            // 
            resources.ApplyResources(this.lblCDD, "lblCDD");
            this.lblCDD.Name = "lblCDD";
            // 
            // edtBeginFREQ
            // 
            resources.ApplyResources(this.edtBeginFREQ, "edtBeginFREQ");
            this.edtBeginFREQ.Name = "edtBeginFREQ";
            // 
            // lblBeginFREQ
            // 
            resources.ApplyResources(this.lblBeginFREQ, "lblBeginFREQ");
            this.lblBeginFREQ.Name = "lblBeginFREQ";
            // 
            // edtMainA
            // 
            resources.ApplyResources(this.edtMainA, "edtMainA");
            this.edtMainA.Name = "edtMainA";
            // 
            // lblMainA
            // 
            resources.ApplyResources(this.lblMainA, "lblMainA");
            this.lblMainA.Name = "lblMainA";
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
            // FrameMFSweep
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Name = "FrameMFSweep";
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDuty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEndFREQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepFREQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCDD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtBeginFREQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMainA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.grpZHRet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.TextEdit edtBeginFREQ;
        private DevExpress.XtraEditors.LabelControl lblBeginFREQ;
        private DevExpress.XtraEditors.TextEdit edtMainA;
        private DevExpress.XtraEditors.TextEdit edtCDD;
        private DevExpress.XtraEditors.LabelControl lblMainA;
        private DevExpress.XtraEditors.LabelControl lblCDD;
        private DevExpress.XtraEditors.GroupControl grpZHRet;
        private DevExpress.XtraEditors.LabelControl lblZHRet;
        private DevExpress.XtraEditors.TextEdit edtStepFREQ;
        private DevExpress.XtraEditors.LabelControl lblStepFREQ;
        private DevExpress.XtraEditors.TextEdit edtEndFREQ;
        private DevExpress.XtraEditors.LabelControl lblEndFREQ;
        private DevExpress.XtraEditors.TextEdit edtRate2;
        private DevExpress.XtraEditors.LabelControl lblRate2;
        private DevExpress.XtraEditors.TextEdit edtRate1;
        private DevExpress.XtraEditors.LabelControl lblRate1;
        private DevExpress.XtraEditors.TextEdit edtStepTime;
        private DevExpress.XtraEditors.LabelControl lblStepTime;
        private DevExpress.XtraEditors.TextEdit edtDuty;
        private DevExpress.XtraEditors.LabelControl lblDuty;
    }
}
