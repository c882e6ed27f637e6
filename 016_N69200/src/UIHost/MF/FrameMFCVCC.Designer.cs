namespace N69200.UIHost.MF
{
    partial class FrameMFCVCC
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
            System.ComponentModel.ComponentResourceManager LResources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFCVCC));
            pnlWork = new System.Windows.Forms.Panel();
            edtCVSleep = new DevExpress.XtraEditors.TextEdit();
            lblCVSleep = new DevExpress.XtraEditors.LabelControl();
            edtCCSet = new DevExpress.XtraEditors.TextEdit();
            lblCCSet = new DevExpress.XtraEditors.LabelControl();
            cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            lblRange = new DevExpress.XtraEditors.LabelControl();
            edtSetVal = new DevExpress.XtraEditors.TextEdit();
            lblSetVal = new DevExpress.XtraEditors.LabelControl();
            edtRate2Val = new DevExpress.XtraEditors.TextEdit();
            lblRate2Val = new DevExpress.XtraEditors.LabelControl();
            edtRate1Val = new DevExpress.XtraEditors.TextEdit();
            lblRate1Val = new DevExpress.XtraEditors.LabelControl();
            pnlBtn = new System.Windows.Forms.Panel();
            btnVI_Put = new DevExpress.XtraEditors.SimpleButton();
            pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)edtCVSleep.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edtCCSet.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbbRange.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edtSetVal.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edtRate2Val.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edtRate1Val.Properties).BeginInit();
            pnlBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            pnlWork.Controls.Add(edtCVSleep);
            pnlWork.Controls.Add(lblCVSleep);
            pnlWork.Controls.Add(edtCCSet);
            pnlWork.Controls.Add(lblCCSet);
            pnlWork.Controls.Add(cbbRange);
            pnlWork.Controls.Add(lblRange);
            pnlWork.Controls.Add(edtSetVal);
            pnlWork.Controls.Add(lblSetVal);
            pnlWork.Controls.Add(edtRate2Val);
            pnlWork.Controls.Add(lblRate2Val);
            pnlWork.Controls.Add(edtRate1Val);
            pnlWork.Controls.Add(lblRate1Val);
            LResources.ApplyResources(pnlWork, "pnlWork");
            pnlWork.Name = "pnlWork";
            // 
            // edtCVSleep
            // 
            LResources.ApplyResources(edtCVSleep, "edtCVSleep");
            this.edtCVSleep.Name = "edtCVSleep";
            // 
            // lblCVSleep
            // 
            LResources.ApplyResources(lblCVSleep, "lblCVSleep");
            this.lblCVSleep.Name = "lblCVSleep";
            // 
            // edtCCSet
            // 
            LResources.ApplyResources(edtCCSet, "edtCCSet");
            this.edtCCSet.Name = "edtCCSet";
            // 
            // lblCCSet
            // 
            LResources.ApplyResources(lblCCSet, "lblCCSet");
            this.lblCCSet.Name = "lblCCSet";
            // 
            // cbbRange
            // 
            LResources.ApplyResources(cbbRange, "cbbRange");
            cbbRange.Name = "cbbRange";
            cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)LResources.GetObject("cbbRange.Properties.Buttons"))) });
            cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblRange
            // 
            LResources.ApplyResources(lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // edtSetVal
            // 
            LResources.ApplyResources(edtSetVal, "edtSetVal");
            this.edtSetVal.Name = "edtSetVal";
            // 
            // lblSetVal
            // 
            LResources.ApplyResources(lblSetVal, "lblSetVal");
            this.lblSetVal.Name = "lblSetVal";
            // 
            // edtRate2Val
            // 
            LResources.ApplyResources(edtRate2Val, "edtRate2Val");
            this.edtRate2Val.Name = "edtRate2Val";
            // 
            // lblRate2Val
            // 
            LResources.ApplyResources(lblRate2Val, "lblRate2Val");
            this.lblRate2Val.Name = "lblRate2Val";
            // 
            // edtRate1Val
            // 
            LResources.ApplyResources(edtRate1Val, "edtRate1Val");
            this.edtRate1Val.Name = "edtRate1Val";
            // 
            // lblRate1Val
            // 
            LResources.ApplyResources(lblRate1Val, "lblRate1Val");
            this.lblRate1Val.Name = "lblRate1Val";
            // 
            // pnlBtn
            // 
            pnlBtn.Controls.Add(btnVI_Put);
            LResources.ApplyResources(pnlBtn, "pnlBtn");
            pnlBtn.Name = "pnlBtn";
            // 
            // btnVI_Put
            // 
            LResources.ApplyResources(btnVI_Put, "btnVI_Put");
            this.btnVI_Put.Name = "btnVI_Put";
            this.btnVI_Put.Click += new System.EventHandler(this.btnVI_Put_Click);
            // 
            // FrameMFCVCC
            // 
            LResources.ApplyResources(this, "$this");
            this.Controls.Add(pnlWork);
            this.Controls.Add(pnlBtn);
            this.Name = "FrameMFCVCC";
            pnlWork.ResumeLayout(false);
            pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)edtCVSleep.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edtCCSet.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbbRange.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edtSetVal.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edtRate2Val.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edtRate1Val.Properties).EndInit();
            pnlBtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel pnlWork;
        private System.Windows.Forms.Panel pnlBtn;
        private DevExpress.XtraEditors.TextEdit edtRate2Val;
        private DevExpress.XtraEditors.LabelControl lblRate2Val;
        private DevExpress.XtraEditors.TextEdit edtRate1Val;
        private DevExpress.XtraEditors.TextEdit edtSetVal;
        private DevExpress.XtraEditors.LabelControl lblRate1Val;
        private DevExpress.XtraEditors.LabelControl lblSetVal;
        private DevExpress.XtraEditors.LabelControl lblRange;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
        private DevExpress.XtraEditors.SimpleButton btnVI_Put;
        private DevExpress.XtraEditors.TextEdit edtCCSet;
        private DevExpress.XtraEditors.LabelControl lblCCSet;
        private DevExpress.XtraEditors.TextEdit edtCVSleep;
        private DevExpress.XtraEditors.LabelControl lblCVSleep;
    }
}
