namespace N8330.UIHost {
	partial class FormDevVerStr {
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
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(FormDevVerStr));
			this.edtInfo=new System.Windows.Forms.TextBox();
			this.btnOK=new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// edtInfo
			// 
			resources.ApplyResources(this.edtInfo,"edtInfo");
			this.edtInfo.Name="edtInfo";
			this.edtInfo.ReadOnly=true;
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK,"btnOK");
			this.btnOK.Name="btnOK";
			this.btnOK.UseVisualStyleBackColor=true;
			this.btnOK.Click+=new System.EventHandler(this.btnOK_Click);
			// 
			// FormDevVerStr
			// 
			this.Appearance.Options.UseFont=true;
			resources.ApplyResources(this,"$this");
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.edtInfo);
			this.IconOptions.ShowIcon=false;
			this.Name="FormDevVerStr";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox edtInfo;
		private System.Windows.Forms.Button btnOK;
	}
}
