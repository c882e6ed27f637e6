namespace CPub.Config {
	partial class FormPubConfigDevV2Item_COM {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPubConfigDevV2Item_COM));
			this.pnlWork = new DevExpress.XtraEditors.PanelControl();
			this.cbbComName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblComName = new DevExpress.XtraEditors.LabelControl();
			this.lblComCheck = new DevExpress.XtraEditors.LabelControl();
			this.cbbComCheck = new DevExpress.XtraEditors.ComboBoxEdit();
			this.edtComBoudrate = new DevExpress.XtraEditors.TextEdit();
			this.lbltComBoudrate = new DevExpress.XtraEditors.LabelControl();
			this.edtSysID = new DevExpress.XtraEditors.TextEdit();
			this.lblSysID = new DevExpress.XtraEditors.LabelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
			this.pnlWork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbbComName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbComCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtComBoudrate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSysID.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWork
			// 
			resources.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.Controls.Add(this.cbbComName);
			this.pnlWork.Controls.Add(this.lblComName);
			this.pnlWork.Controls.Add(this.lblComCheck);
			this.pnlWork.Controls.Add(this.cbbComCheck);
			this.pnlWork.Controls.Add(this.edtComBoudrate);
			this.pnlWork.Controls.Add(this.lbltComBoudrate);
			this.pnlWork.Controls.Add(this.edtSysID);
			this.pnlWork.Controls.Add(this.lblSysID);
			this.pnlWork.Name = "pnlWork";
			// 
			// cbbComName
			// 
			resources.ApplyResources(this.cbbComName, "cbbComName");
			this.cbbComName.Name = "cbbComName";
			this.cbbComName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbComName.Properties.Buttons"))))});
			this.cbbComName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// lblComName
			// 
			resources.ApplyResources(this.lblComName, "lblComName");
			this.lblComName.Name = "lblComName";
			// 
			// lblComCheck
			// 
			resources.ApplyResources(this.lblComCheck, "lblComCheck");
			this.lblComCheck.Name = "lblComCheck";
			// 
			// cbbComCheck
			// 
			resources.ApplyResources(this.cbbComCheck, "cbbComCheck");
			this.cbbComCheck.Name = "cbbComCheck";
			this.cbbComCheck.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbComCheck.Properties.Buttons"))))});
			this.cbbComCheck.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// edtComBoudrate
			// 
			resources.ApplyResources(this.edtComBoudrate, "edtComBoudrate");
			this.edtComBoudrate.Name = "edtComBoudrate";
			// 
			// lbltComBoudrate
			// 
			resources.ApplyResources(this.lbltComBoudrate, "lbltComBoudrate");
			this.lbltComBoudrate.Name = "lbltComBoudrate";
			// 
			// edtSysID
			// 
			resources.ApplyResources(this.edtSysID, "edtSysID");
			this.edtSysID.Name = "edtSysID";
			// 
			// lblSysID
			// 
			resources.ApplyResources(this.lblSysID, "lblSysID");
			this.lblSysID.Name = "lblSysID";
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
			// FormPubConfigDevV2Item_COM
			// 
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.pnlWork);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.IconOptions.ShowIcon = false;
			this.Name = "FormPubConfigDevV2Item_COM";
			((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
			this.pnlWork.ResumeLayout(false);
			this.pnlWork.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbbComName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbComCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtComBoudrate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSysID.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private DevExpress.XtraEditors.PanelControl pnlWork;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.TextEdit edtSysID;
		private DevExpress.XtraEditors.LabelControl lblSysID;
		private DevExpress.XtraEditors.LabelControl lblComName;
		private DevExpress.XtraEditors.LabelControl lbltComBoudrate;
		private DevExpress.XtraEditors.TextEdit edtComBoudrate;
		private DevExpress.XtraEditors.ComboBoxEdit cbbComName;
		private DevExpress.XtraEditors.LabelControl lblComCheck;
		private DevExpress.XtraEditors.ComboBoxEdit cbbComCheck;
	}
}
