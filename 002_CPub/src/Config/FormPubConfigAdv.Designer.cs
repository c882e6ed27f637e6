using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System;
using CPub;

namespace CPub.Config
{
	public partial class FormPubConfigAdv : TCustomDlgFormV2
	{
		private global::System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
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
			global::System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPubConfigAdv));
			this.pnlWork = new global::DevExpress.XtraEditors.PanelControl();
			this.chkTimeAlign = new global::DevExpress.XtraEditors.CheckEdit();
			this.lblSleepCLK = new global::DevExpress.XtraEditors.LabelControl();
			this.edtSleepCLK = new global::DevExpress.XtraEditors.SpinEdit();
			this.btnCancel = new global::DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new global::DevExpress.XtraEditors.SimpleButton();
			((global::System.ComponentModel.ISupportInitialize)this.pnlWork).BeginInit();
			this.pnlWork.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.chkTimeAlign.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.edtSleepCLK.Properties).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWork
			// 
			resources.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.pnlWork.Controls.Add(this.chkTimeAlign);
			this.pnlWork.Controls.Add(this.lblSleepCLK);
			this.pnlWork.Controls.Add(this.edtSleepCLK);
			this.pnlWork.Name = "pnlWork";
			// 
			// chkTimeAlign
			// 
			resources.ApplyResources(this.chkTimeAlign, "chkTimeAlign");
			this.chkTimeAlign.Name = "chkTimeAlign";
			this.chkTimeAlign.Properties.Caption = resources.GetString("chkTimeAlign.Properties.Caption");
			// 
			// lblSleepCLK
			// 
			resources.ApplyResources(this.lblSleepCLK, "lblSleepCLK");
			this.lblSleepCLK.Name = "lblSleepCLK";
			// 
			// edtSleepCLK
			// 
			resources.ApplyResources(this.edtSleepCLK, "edtSleepCLK");
			this.edtSleepCLK.Name = "edtSleepCLK";
			this.edtSleepCLK.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtSleepCLK.Properties.Buttons"))))});
			this.edtSleepCLK.Properties.IsFloatValue = false;
			this.edtSleepCLK.Properties.Mask.EditMask = resources.GetString("edtSleepCLK.Properties.Mask.EditMask");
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
			// FormPubConfigAdv
			// 
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pnlWork);
			this.IconOptions.ShowIcon = false;
			this.Name = "FormPubConfigAdv";
			this.Load += new System.EventHandler(this.FormPubConfigAdv_Load);
			((global::System.ComponentModel.ISupportInitialize)this.pnlWork).EndInit();
			this.pnlWork.ResumeLayout(false);
			this.pnlWork.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.chkTimeAlign.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.edtSleepCLK.Properties).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private PanelControl pnlWork;

        private SimpleButton btnCancel;

        private SimpleButton btnOK;

        private LabelControl lblSleepCLK;

        private SpinEdit edtSleepCLK;

        private CheckEdit chkTimeAlign;

    }
}
