using DevExpress.XtraEditors;

namespace N6900.UIHost
{
    partial class FrameMFCharge
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.TextEdit edtSetUTime;
        private DevExpress.XtraEditors.LabelControl lblSetUTime;
        private DevExpress.XtraEditors.TextEdit edtSetU;
        private DevExpress.XtraEditors.TextEdit edtSetI;
        private DevExpress.XtraEditors.LabelControl lblSetU;
        private DevExpress.XtraEditors.LabelControl lblSetI;
        private GroupControl grpZHRet;
        private LabelControl lblZHRet2;
        private LabelControl lblZHRet;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFCharge));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.lblZHRet2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet = new DevExpress.XtraEditors.LabelControl();
            this.edtSetI = new DevExpress.XtraEditors.TextEdit();
            this.lblSetI = new DevExpress.XtraEditors.LabelControl();
            this.edtSetUTime = new DevExpress.XtraEditors.TextEdit();
            this.lblSetUTime = new DevExpress.XtraEditors.LabelControl();
            this.edtSetU = new DevExpress.XtraEditors.TextEdit();
            this.lblSetU = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetUTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetU.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.grpZHRet);
            this.pnlWork.Controls.Add(this.edtSetI);
            this.pnlWork.Controls.Add(this.lblSetI);
            this.pnlWork.Controls.Add(this.edtSetUTime);
            this.pnlWork.Controls.Add(this.lblSetUTime);
            this.pnlWork.Controls.Add(this.edtSetU);
            this.pnlWork.Controls.Add(this.lblSetU);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // grpZHRet
            // 
            this.grpZHRet.Controls.Add(this.lblZHRet2);
            this.grpZHRet.Controls.Add(this.lblZHRet);
            resources.ApplyResources(this.grpZHRet, "grpZHRet");
            this.grpZHRet.Name = "grpZHRet";
            // 
            // lblZHRet2
            // 
            resources.ApplyResources(this.lblZHRet2, "lblZHRet2");
            this.lblZHRet2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet2.Appearance.Font")));
            this.lblZHRet2.Appearance.Options.UseFont = true;
            this.lblZHRet2.Name = "lblZHRet2";
            // 
            // lblZHRet
            // 
            resources.ApplyResources(this.lblZHRet, "lblZHRet");
            this.lblZHRet.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet.Appearance.Font")));
            this.lblZHRet.Appearance.Options.UseFont = true;
            this.lblZHRet.Name = "lblZHRet";
            // 
            // edtSetI
            // 
            resources.ApplyResources(this.edtSetI, "edtSetI");
            this.edtSetI.Name = "edtSetI";
            // 
            // lblSetI
            // 
            resources.ApplyResources(this.lblSetI, "lblSetI");
            this.lblSetI.Name = "lblSetI";
            // 
            // edtSetUTime
            // 
            resources.ApplyResources(this.edtSetUTime, "edtSetUTime");
            this.edtSetUTime.Name = "edtSetUTime";
            // 
            // lblSetUTime
            // 
            resources.ApplyResources(this.lblSetUTime, "lblSetUTime");
            this.lblSetUTime.Name = "lblSetUTime";
            // 
            // edtSetU
            // 
            resources.ApplyResources(this.edtSetU, "edtSetU");
            this.edtSetU.Name = "edtSetU";
            // 
            // lblSetU
            // 
            resources.ApplyResources(this.lblSetU, "lblSetU");
            this.lblSetU.Name = "lblSetU";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Name = "FrameMFCharge";
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.grpZHRet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetUTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetU.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
