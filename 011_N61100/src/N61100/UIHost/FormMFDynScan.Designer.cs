using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

namespace N61100.UIHost
{
    partial class FormMFDynScan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFDynScan));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRange = new DevExpress.XtraEditors.LabelControl();
            this.edtDNSlew = new DevExpress.XtraEditors.TextEdit();
            this.lblDNSlew = new DevExpress.XtraEditors.LabelControl();
            this.edtUPSlew = new DevExpress.XtraEditors.TextEdit();
            this.lblUPSlew = new DevExpress.XtraEditors.LabelControl();
            this.edtDuty = new DevExpress.XtraEditors.TextEdit();
            this.lblDuty = new DevExpress.XtraEditors.LabelControl();
            this.edtDwell = new DevExpress.XtraEditors.TextEdit();
            this.lblDwell = new DevExpress.XtraEditors.LabelControl();
            this.edtSetFStep = new DevExpress.XtraEditors.TextEdit();
            this.lblSetFStep = new DevExpress.XtraEditors.LabelControl();
            this.edtSetFEnd = new DevExpress.XtraEditors.TextEdit();
            this.lblSetFEnd = new DevExpress.XtraEditors.LabelControl();
            this.edtSetFStart = new DevExpress.XtraEditors.TextEdit();
            this.lblSetFStart = new DevExpress.XtraEditors.LabelControl();
            this.edtSetAMax = new DevExpress.XtraEditors.TextEdit();
            this.edtSetAMin = new DevExpress.XtraEditors.TextEdit();
            this.lblSetAMax = new DevExpress.XtraEditors.LabelControl();
            this.lblSetAMin = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDNSlew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUPSlew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDuty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDwell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetFStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetFEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetFStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetAMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetAMin.Properties)).BeginInit();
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
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.edtDNSlew);
            this.pnlWork.Controls.Add(this.lblDNSlew);
            this.pnlWork.Controls.Add(this.edtUPSlew);
            this.pnlWork.Controls.Add(this.lblUPSlew);
            this.pnlWork.Controls.Add(this.edtDuty);
            this.pnlWork.Controls.Add(this.lblDuty);
            this.pnlWork.Controls.Add(this.edtDwell);
            this.pnlWork.Controls.Add(this.lblDwell);
            this.pnlWork.Controls.Add(this.edtSetFStep);
            this.pnlWork.Controls.Add(this.lblSetFStep);
            this.pnlWork.Controls.Add(this.edtSetFEnd);
            this.pnlWork.Controls.Add(this.lblSetFEnd);
            this.pnlWork.Controls.Add(this.edtSetFStart);
            this.pnlWork.Controls.Add(this.lblSetFStart);
            this.pnlWork.Controls.Add(this.edtSetAMax);
            this.pnlWork.Controls.Add(this.edtSetAMin);
            this.pnlWork.Controls.Add(this.lblSetAMax);
            this.pnlWork.Controls.Add(this.lblSetAMin);
            this.pnlWork.Name = "pnlWork";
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
            // edtDNSlew
            // 
            resources.ApplyResources(this.edtDNSlew, "edtDNSlew");
            this.edtDNSlew.Name = "edtDNSlew";
            // 
            // lblDNSlew
            // 
            resources.ApplyResources(this.lblDNSlew, "lblDNSlew");
            this.lblDNSlew.Name = "lblDNSlew";
            // 
            // edtUPSlew
            // 
            resources.ApplyResources(this.edtUPSlew, "edtUPSlew");
            this.edtUPSlew.Name = "edtUPSlew";
            // 
            // lblUPSlew
            // 
            resources.ApplyResources(this.lblUPSlew, "lblUPSlew");
            this.lblUPSlew.Name = "lblUPSlew";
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
            // edtDwell
            // 
            resources.ApplyResources(this.edtDwell, "edtDwell");
            this.edtDwell.Name = "edtDwell";
            // 
            // lblDwell
            // 
            resources.ApplyResources(this.lblDwell, "lblDwell");
            this.lblDwell.Name = "lblDwell";
            // 
            // edtSetFStep
            // 
            resources.ApplyResources(this.edtSetFStep, "edtSetFStep");
            this.edtSetFStep.Name = "edtSetFStep";
            // 
            // lblSetFStep
            // 
            resources.ApplyResources(this.lblSetFStep, "lblSetFStep");
            this.lblSetFStep.Name = "lblSetFStep";
            // 
            // edtSetFEnd
            // 
            resources.ApplyResources(this.edtSetFEnd, "edtSetFEnd");
            this.edtSetFEnd.Name = "edtSetFEnd";
            // 
            // lblSetFEnd
            // 
            resources.ApplyResources(this.lblSetFEnd, "lblSetFEnd");
            this.lblSetFEnd.Name = "lblSetFEnd";
            // 
            // edtSetFStart
            // 
            resources.ApplyResources(this.edtSetFStart, "edtSetFStart");
            this.edtSetFStart.Name = "edtSetFStart";
            // 
            // lblSetFStart
            // 
            resources.ApplyResources(this.lblSetFStart, "lblSetFStart");
            this.lblSetFStart.Name = "lblSetFStart";
            // 
            // edtSetAMax
            // 
            resources.ApplyResources(this.edtSetAMax, "edtSetAMax");
            this.edtSetAMax.Name = "edtSetAMax";
            // 
            // edtSetAMin
            // 
            resources.ApplyResources(this.edtSetAMin, "edtSetAMin");
            this.edtSetAMin.Name = "edtSetAMin";
            // 
            // lblSetAMax
            // 
            resources.ApplyResources(this.lblSetAMax, "lblSetAMax");
            this.lblSetAMax.Name = "lblSetAMax";
            // 
            // lblSetAMin
            // 
            resources.ApplyResources(this.lblSetAMin, "lblSetAMin");
            this.lblSetAMin.Name = "lblSetAMin";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            // 
            // FormMFDynScan
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFDynScan";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDNSlew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUPSlew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDuty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDwell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetFStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetFEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetFStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetAMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetAMin.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.LabelControl lblSetAMax;
        private DevExpress.XtraEditors.LabelControl lblSetAMin;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.TextEdit edtSetAMin;
        private DevExpress.XtraEditors.TextEdit edtSetAMax;
        private DevExpress.XtraEditors.TextEdit edtSetFStart;
        private DevExpress.XtraEditors.LabelControl lblSetFStart;
        private DevExpress.XtraEditors.TextEdit edtSetFStep;
        private DevExpress.XtraEditors.LabelControl lblSetFStep;
        private DevExpress.XtraEditors.TextEdit edtSetFEnd;
        private DevExpress.XtraEditors.LabelControl lblSetFEnd;
        private DevExpress.XtraEditors.TextEdit edtDNSlew;
        private DevExpress.XtraEditors.LabelControl lblDNSlew;
        private DevExpress.XtraEditors.TextEdit edtUPSlew;
        private DevExpress.XtraEditors.LabelControl lblUPSlew;
        private DevExpress.XtraEditors.TextEdit edtDuty;
        private DevExpress.XtraEditors.LabelControl lblDuty;
        private DevExpress.XtraEditors.TextEdit edtDwell;
        private DevExpress.XtraEditors.LabelControl lblDwell;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
        private DevExpress.XtraEditors.LabelControl lblRange;
    }
}
