namespace N69200.UIHost.MF
{
    partial class FrameMFCharge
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFCharge));
            pnlWork = new System.Windows.Forms.Panel();
            edtCVSleep = new DevExpress.XtraEditors.TextEdit();
            lblCVSleep = new DevExpress.XtraEditors.LabelControl();
            edtSetI = new DevExpress.XtraEditors.TextEdit();
            lblSetI = new DevExpress.XtraEditors.LabelControl();
            edtSetUTime = new DevExpress.XtraEditors.TextEdit();
            lblSetUTime = new DevExpress.XtraEditors.LabelControl();
            edtSetU = new DevExpress.XtraEditors.TextEdit();
            lblSetU = new DevExpress.XtraEditors.LabelControl();
            pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)edtCVSleep.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edtSetI.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edtSetUTime.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edtSetU.Properties).BeginInit();
            SuspendLayout();
            // 
            // pnlWork
            // 
            pnlWork.Controls.Add(edtCVSleep);
            pnlWork.Controls.Add(lblCVSleep);
            pnlWork.Controls.Add(edtSetI);
            pnlWork.Controls.Add(lblSetI);
            pnlWork.Controls.Add(edtSetUTime);
            pnlWork.Controls.Add(lblSetUTime);
            pnlWork.Controls.Add(edtSetU);
            pnlWork.Controls.Add(lblSetU);
            resources.ApplyResources(pnlWork, "pnlWork");
            pnlWork.Name = "pnlWork";
            // 
            // edtCVSleep
            // 
            resources.ApplyResources(edtCVSleep, "edtCVSleep");
            edtCVSleep.Name = "edtCVSleep";
            // 
            // lblCVSleep
            // 
            resources.ApplyResources(lblCVSleep, "lblCVSleep");
            lblCVSleep.Name = "lblCVSleep";
            // 
            // edtSetI
            // 
            resources.ApplyResources(edtSetI, "edtSetI");
            edtSetI.Name = "edtSetI";
            // 
            // lblSetI
            // 
            resources.ApplyResources(lblSetI, "lblSetI");
            lblSetI.Name = "lblSetI";
            // 
            // edtSetUTime
            // 
            resources.ApplyResources(edtSetUTime, "edtSetUTime");
            edtSetUTime.Name = "edtSetUTime";
            // 
            // lblSetUTime
            // 
            resources.ApplyResources(lblSetUTime, "lblSetUTime");
            lblSetUTime.Name = "lblSetUTime";
            // 
            // edtSetU
            // 
            resources.ApplyResources(edtSetU, "edtSetU");
            edtSetU.Name = "edtSetU";
            // 
            // lblSetU
            // 
            resources.ApplyResources(lblSetU, "lblSetU");
            lblSetU.Name = "lblSetU";
            // 
            // FrameMFCharge
            // 
            Controls.Add(pnlWork);
            resources.ApplyResources(this, "$this");
            Name = "FrameMFCharge";
            pnlWork.ResumeLayout(false);
            pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)edtCVSleep.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edtSetI.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edtSetUTime.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edtSetU.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.TextEdit edtSetUTime;
        private DevExpress.XtraEditors.LabelControl lblSetUTime;
        private DevExpress.XtraEditors.TextEdit edtSetU;
        private DevExpress.XtraEditors.TextEdit edtSetI;
        private DevExpress.XtraEditors.LabelControl lblSetU;
        private DevExpress.XtraEditors.LabelControl lblSetI;
        private DevExpress.XtraEditors.TextEdit edtCVSleep;
        private DevExpress.XtraEditors.LabelControl lblCVSleep;
    }
}
