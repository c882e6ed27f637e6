using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace N9000.UIHost.NB101.SEQ
{
    partial class FormSEQEditItem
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSEQEditItem));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.grpCS = new DevExpress.XtraEditors.GroupControl();
            this.edtSetA2 = new DevExpress.XtraEditors.TextEdit();
            this.lblSetA2 = new DevExpress.XtraEditors.LabelControl();
            this.edtOnTime = new DevExpress.XtraEditors.TextEdit();
            this.lblOnTime = new DevExpress.XtraEditors.LabelControl();
            this.edtSetV = new DevExpress.XtraEditors.TextEdit();
            this.lblSetV = new DevExpress.XtraEditors.LabelControl();
            this.edtSetR = new DevExpress.XtraEditors.TextEdit();
            this.lblSetR = new DevExpress.XtraEditors.LabelControl();
            this.edtSetA = new DevExpress.XtraEditors.TextEdit();
            this.lblSetA = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCS)).BeginInit();
            this.grpCS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetA2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOnTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).BeginInit();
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
            this.grpCS.Controls.Add(this.edtSetA2);
            this.grpCS.Controls.Add(this.lblSetA2);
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
            // edtSetA2
            // 
            resources.ApplyResources(this.edtSetA2, "edtSetA2");
            this.edtSetA2.Name = "edtSetA2";
            // 
            // lblSetA2
            // 
            resources.ApplyResources(this.lblSetA2, "lblSetA2");
            this.lblSetA2.Name = "lblSetA2";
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
            ((System.ComponentModel.ISupportInitialize)(this.edtSetA2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOnTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.GroupControl grpCS;
        private TextEdit edtSetA2;
        private LabelControl lblSetA2;
        private TextEdit edtOnTime;
        private LabelControl lblOnTime;
        private TextEdit edtSetV;
        private LabelControl lblSetV;
        private TextEdit edtSetR;
        private LabelControl lblSetR;
        private TextEdit edtSetA;
        private LabelControl lblSetA;
    }
}
