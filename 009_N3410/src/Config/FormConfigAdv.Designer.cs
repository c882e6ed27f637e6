using N3410.Config;

namespace N3410.Config
{
	partial class FormConfigAdv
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

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigAdv));
			this.pnlWork = new DevExpress.XtraEditors.PanelControl();
			this.lblSleepCLK = new System.Windows.Forms.Label();
			this.edtSleepCLK = new DevExpress.XtraEditors.SpinEdit();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
			this.pnlWork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtSleepCLK.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWork
			// 
			resources.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.pnlWork.Controls.Add(this.lblSleepCLK);
			this.pnlWork.Controls.Add(this.edtSleepCLK);
			this.pnlWork.Name = "pnlWork";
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
			this.edtSleepCLK.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtSleepCLK.Properties.Buttons"))))});
			this.edtSleepCLK.Properties.IsFloatValue = false;
			this.edtSleepCLK.Properties.MaskSettings.Set("mask", "N00");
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
			// FormConfigAdv
			// 
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pnlWork);
			this.IconOptions.ShowIcon = false;
			this.Name = "FormConfigAdv";
			((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
			this.pnlWork.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edtSleepCLK.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.PanelControl pnlWork;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private System.Windows.Forms.Label lblSleepCLK;
		private DevExpress.XtraEditors.SpinEdit edtSleepCLK;
	}
}
