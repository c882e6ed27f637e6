namespace N61100.UIHost.SEQ
{
    partial class FramePnlSEQChkItem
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FramePnlSEQChkItem));
            this.edtCheckMin = new DevExpress.XtraEditors.TextEdit();
            this.lblCheckMin = new DevExpress.XtraEditors.LabelControl();
            this.edtCheckMax = new DevExpress.XtraEditors.TextEdit();
            this.lblCheckMax = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.edtCheckMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCheckMax.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edtCheckMin
            // 
            resources.ApplyResources(this.edtCheckMin, "edtCheckMin");
            this.edtCheckMin.Name = "edtCheckMin";
            // 
            // lblCheckMin
            // 
            resources.ApplyResources(this.lblCheckMin, "lblCheckMin");
            this.lblCheckMin.Name = "lblCheckMin";
            // 
            // edtCheckMax
            // 
            resources.ApplyResources(this.edtCheckMax, "edtCheckMax");
            this.edtCheckMax.Name = "edtCheckMax";
            // 
            // lblCheckMax
            // 
            resources.ApplyResources(this.lblCheckMax, "lblCheckMax");
            this.lblCheckMax.Name = "lblCheckMax";
            // 
            // FramePnlSEQChkItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.edtCheckMin);
            this.Controls.Add(this.lblCheckMin);
            this.Controls.Add(this.edtCheckMax);
            this.Controls.Add(this.lblCheckMax);
            this.Name = "FramePnlSEQChkItem";
            ((System.ComponentModel.ISupportInitialize)(this.edtCheckMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCheckMax.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblCheckMax;
        private DevExpress.XtraEditors.LabelControl lblCheckMin;
        private DevExpress.XtraEditors.TextEdit edtCheckMax;
        private DevExpress.XtraEditors.TextEdit edtCheckMin;
    }

}
