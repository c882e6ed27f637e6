namespace N8330.UIHost {
	partial class FormChooseChl {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components=null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing&&(components!=null)) {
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
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(FormChooseChl));
			this.btnCancel=new DevExpress.XtraEditors.SimpleButton();
			this.btnOK=new DevExpress.XtraEditors.SimpleButton();
			this.lstList=new System.Windows.Forms.CheckedListBox();
			this.chkSelAll=new DevExpress.XtraEditors.CheckEdit();
			this.pnlWork=new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.chkSelAll.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
			this.pnlWork.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel,"btnCancel");
			this.btnCancel.Name="btnCancel";
			this.btnCancel.Click+=new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK,"btnOK");
			this.btnOK.Name="btnOK";
			this.btnOK.Click+=new System.EventHandler(this.btnOK_Click);
			// 
			// lstList
			// 
			resources.ApplyResources(this.lstList,"lstList");
			this.lstList.FormattingEnabled=true;
			this.lstList.Name="lstList";
			this.lstList.SelectedValueChanged+=new System.EventHandler(this.lstList_SelectedValueChanged);
			this.lstList.DoubleClick+=new System.EventHandler(this.lstList_DoubleClick);
			// 
			// chkSelAll
			// 
			resources.ApplyResources(this.chkSelAll,"chkSelAll");
			this.chkSelAll.Name="chkSelAll";
			this.chkSelAll.Properties.Caption=resources.GetString("chkSelAll.Properties.Caption");
			this.chkSelAll.CheckStateChanged+=new System.EventHandler(this.chkSelAll_CheckStateChanged);
			// 
			// pnlWork
			// 
			resources.ApplyResources(this.pnlWork,"pnlWork");
			this.pnlWork.Controls.Add(this.lstList);
			this.pnlWork.Name="pnlWork";
			// 
			// FormChooseChl
			// 
			this.Appearance.Options.UseFont=true;
			resources.ApplyResources(this,"$this");
			this.Controls.Add(this.pnlWork);
			this.Controls.Add(this.chkSelAll);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.IconOptions.ShowIcon=false;
			this.Name="FormChooseChl";
			((System.ComponentModel.ISupportInitialize)(this.chkSelAll.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
			this.pnlWork.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private System.Windows.Forms.CheckedListBox lstList;
		private DevExpress.XtraEditors.CheckEdit chkSelAll;
		private DevExpress.XtraEditors.PanelControl pnlWork;
	}
}
