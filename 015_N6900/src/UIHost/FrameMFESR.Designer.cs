using DevExpress.XtraEditors;
using System.Collections.Generic;

namespace N6900.UIHost
{
    partial class FrameMFESR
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFESR));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.cbbCLFS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCLFS = new DevExpress.XtraEditors.LabelControl();
            this.cbbCLRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCLRange = new DevExpress.XtraEditors.LabelControl();
            this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRange = new DevExpress.XtraEditors.LabelControl();
            this.edtSetVal = new DevExpress.XtraEditors.TextEdit();
            this.lblSetVal = new DevExpress.XtraEditors.LabelControl();
            this.edtOnTime = new DevExpress.XtraEditors.TextEdit();
            this.lblOnTime = new DevExpress.XtraEditors.LabelControl();
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.lblZHRet = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCLFS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCLRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOnTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.cbbCLFS);
            this.pnlWork.Controls.Add(this.lblCLFS);
            this.pnlWork.Controls.Add(this.cbbCLRange);
            this.pnlWork.Controls.Add(this.lblCLRange);
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.edtSetVal);
            this.pnlWork.Controls.Add(this.lblSetVal);
            this.pnlWork.Controls.Add(this.edtOnTime);
            this.pnlWork.Controls.Add(this.lblOnTime);
            this.pnlWork.Controls.Add(this.grpZHRet);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // cbbCLFS
            // 
            resources.ApplyResources(this.cbbCLFS, "cbbCLFS");
            this.cbbCLFS.Name = "cbbCLFS";
            this.cbbCLFS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbCLFS.Properties.Buttons"))))});
            this.cbbCLFS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // lblCLFS
            // 
            resources.ApplyResources(this.lblCLFS, "lblCLFS");
            this.lblCLFS.Name = "lblCLFS";
            // 
            // cbbCLRange
            // 
            resources.ApplyResources(this.cbbCLRange, "cbbCLRange");
            this.cbbCLRange.Name = "cbbCLRange";
            this.cbbCLRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbCLRange.Properties.Buttons"))))});
            this.cbbCLRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // lblCLRange
            // 
            resources.ApplyResources(this.lblCLRange, "lblCLRange");
            this.lblCLRange.Name = "lblCLRange";
            // 
            // cbbRange
            // 
            resources.ApplyResources(this.cbbRange, "cbbRange");
            this.cbbRange.Name = "cbbRange";
            this.cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbRange.Properties.Buttons"))))});
            this.cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Name = "FrameMFESR";
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCLFS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCLRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOnTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.grpZHRet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.TextEdit edtOnTime;
        private DevExpress.XtraEditors.TextEdit edtSetVal;
        private DevExpress.XtraEditors.LabelControl lblOnTime;
        private DevExpress.XtraEditors.LabelControl lblSetVal;
        private GroupControl grpZHRet;
        private LabelControl lblZHRet;
        private ComboBoxEdit cbbRange;
        private LabelControl lblRange;
        private ComboBoxEdit cbbCLFS;
        private LabelControl lblCLFS;
        private ComboBoxEdit cbbCLRange;
        private LabelControl lblCLRange;
    }
}
