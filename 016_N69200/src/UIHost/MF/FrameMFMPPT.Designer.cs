namespace N69200.UIHost.MF
{
	partial class FrameMFMPPT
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFMPPT));
			this.pnlWork = new System.Windows.Forms.Panel();
			this.cbbMode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblMode = new DevExpress.XtraEditors.LabelControl();
			this.edtStepV = new DevExpress.XtraEditors.TextEdit();
			this.lblStepV = new DevExpress.XtraEditors.LabelControl();
			this.edtStepTime = new DevExpress.XtraEditors.TextEdit();
			this.lblStepTime = new DevExpress.XtraEditors.LabelControl();
			this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
			this.lblZHRet5 = new DevExpress.XtraEditors.LabelControl();
			this.lblZHRet5B = new DevExpress.XtraEditors.LabelControl();
			this.lblZHRet4 = new DevExpress.XtraEditors.LabelControl();
			this.lblZHRet4B = new DevExpress.XtraEditors.LabelControl();
			this.lblZHRet3 = new DevExpress.XtraEditors.LabelControl();
			this.lblZHRet3B = new DevExpress.XtraEditors.LabelControl();
			this.lblZHRet2 = new DevExpress.XtraEditors.LabelControl();
			this.lblZHRet2B = new DevExpress.XtraEditors.LabelControl();
			this.lblZHRet1 = new DevExpress.XtraEditors.LabelControl();
			this.lblZHRet1B = new DevExpress.XtraEditors.LabelControl();
			this.pnlWork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbbMode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtStepV.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtStepTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
			this.grpZHRet.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlWork
			// 
			this.pnlWork.Controls.Add(this.cbbMode);
			this.pnlWork.Controls.Add(this.lblMode);
			this.pnlWork.Controls.Add(this.edtStepV);
			this.pnlWork.Controls.Add(this.lblStepV);
			this.pnlWork.Controls.Add(this.edtStepTime);
			this.pnlWork.Controls.Add(this.lblStepTime);
			this.pnlWork.Controls.Add(this.grpZHRet);
			resources.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.Name = "pnlWork";
			// 
			// cbbMode
			// 
			resources.ApplyResources(this.cbbMode, "cbbMode");
			this.cbbMode.Name = "cbbMode";
			this.cbbMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbMode.Properties.Buttons"))))});
			this.cbbMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// lblMode
			// 
			resources.ApplyResources(this.lblMode, "lblMode");
			this.lblMode.Name = "lblMode";
			// 
			// edtStepV
			// 
			resources.ApplyResources(this.edtStepV, "edtStepV");
			this.edtStepV.Name = "edtStepV";
			// 
			// lblStepV
			// 
			resources.ApplyResources(this.lblStepV, "lblStepV");
			this.lblStepV.Name = "lblStepV";
			// 
			// edtStepTime
			// 
			resources.ApplyResources(this.edtStepTime, "edtStepTime");
			this.edtStepTime.Name = "edtStepTime";
			// 
			// lblStepTime
			// 
			resources.ApplyResources(this.lblStepTime, "lblStepTime");
			this.lblStepTime.Name = "lblStepTime";
			// 
			// grpZHRet
			// 
			this.grpZHRet.Controls.Add(this.lblZHRet5);
			this.grpZHRet.Controls.Add(this.lblZHRet5B);
			this.grpZHRet.Controls.Add(this.lblZHRet4);
			this.grpZHRet.Controls.Add(this.lblZHRet4B);
			this.grpZHRet.Controls.Add(this.lblZHRet3);
			this.grpZHRet.Controls.Add(this.lblZHRet3B);
			this.grpZHRet.Controls.Add(this.lblZHRet2);
			this.grpZHRet.Controls.Add(this.lblZHRet2B);
			this.grpZHRet.Controls.Add(this.lblZHRet1);
			this.grpZHRet.Controls.Add(this.lblZHRet1B);
			resources.ApplyResources(this.grpZHRet, "grpZHRet");
			this.grpZHRet.Name = "grpZHRet";
			// 
			// lblZHRet5
			// 
			this.lblZHRet5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet5.Appearance.Font")));
			this.lblZHRet5.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lblZHRet5, "lblZHRet5");
			this.lblZHRet5.Name = "lblZHRet5";
			// 
			// lblZHRet5B
			// 
			resources.ApplyResources(this.lblZHRet5B, "lblZHRet5B");
			this.lblZHRet5B.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet5B.Appearance.Font")));
			this.lblZHRet5B.Appearance.Options.UseFont = true;
			this.lblZHRet5B.Appearance.Options.UseTextOptions = true;
			this.lblZHRet5B.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblZHRet5B.Name = "lblZHRet5B";
			// 
			// lblZHRet4
			// 
			this.lblZHRet4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet4.Appearance.Font")));
			this.lblZHRet4.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lblZHRet4, "lblZHRet4");
			this.lblZHRet4.Name = "lblZHRet4";
			// 
			// lblZHRet4B
			// 
			resources.ApplyResources(this.lblZHRet4B, "lblZHRet4B");
			this.lblZHRet4B.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet4B.Appearance.Font")));
			this.lblZHRet4B.Appearance.Options.UseFont = true;
			this.lblZHRet4B.Appearance.Options.UseTextOptions = true;
			this.lblZHRet4B.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblZHRet4B.Name = "lblZHRet4B";
			// 
			// lblZHRet3
			// 
			this.lblZHRet3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet3.Appearance.Font")));
			this.lblZHRet3.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lblZHRet3, "lblZHRet3");
			this.lblZHRet3.Name = "lblZHRet3";
			// 
			// lblZHRet3B
			// 
			resources.ApplyResources(this.lblZHRet3B, "lblZHRet3B");
			this.lblZHRet3B.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet3B.Appearance.Font")));
			this.lblZHRet3B.Appearance.Options.UseFont = true;
			this.lblZHRet3B.Appearance.Options.UseTextOptions = true;
			this.lblZHRet3B.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblZHRet3B.Name = "lblZHRet3B";
			// 
			// lblZHRet2
			// 
			this.lblZHRet2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet2.Appearance.Font")));
			this.lblZHRet2.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lblZHRet2, "lblZHRet2");
			this.lblZHRet2.Name = "lblZHRet2";
			// 
			// lblZHRet2B
			// 
			resources.ApplyResources(this.lblZHRet2B, "lblZHRet2B");
			this.lblZHRet2B.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet2B.Appearance.Font")));
			this.lblZHRet2B.Appearance.Options.UseFont = true;
			this.lblZHRet2B.Appearance.Options.UseTextOptions = true;
			this.lblZHRet2B.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblZHRet2B.Name = "lblZHRet2B";
			// 
			// lblZHRet1
			// 
			this.lblZHRet1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet1.Appearance.Font")));
			this.lblZHRet1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lblZHRet1, "lblZHRet1");
			this.lblZHRet1.Name = "lblZHRet1";
			// 
			// lblZHRet1B
			// 
			resources.ApplyResources(this.lblZHRet1B, "lblZHRet1B");
			this.lblZHRet1B.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet1B.Appearance.Font")));
			this.lblZHRet1B.Appearance.Options.UseFont = true;
			this.lblZHRet1B.Appearance.Options.UseTextOptions = true;
			this.lblZHRet1B.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblZHRet1B.Name = "lblZHRet1B";
			// 
			// FrameMFMPPT
			// 
			this.Controls.Add(this.pnlWork);
			resources.ApplyResources(this, "$this");
			this.Name = "FrameMFMPPT";
			this.pnlWork.ResumeLayout(false);
			this.pnlWork.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbbMode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtStepV.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtStepTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
			this.grpZHRet.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlWork;
		private DevExpress.XtraEditors.TextEdit edtStepTime;
		private DevExpress.XtraEditors.TextEdit edtStepV;
		private DevExpress.XtraEditors.LabelControl lblStepTime;
		private DevExpress.XtraEditors.LabelControl lblStepV;
		private DevExpress.XtraEditors.GroupControl grpZHRet;
		private DevExpress.XtraEditors.LabelControl lblZHRet1B;
		private DevExpress.XtraEditors.ComboBoxEdit cbbMode;
		private DevExpress.XtraEditors.LabelControl lblMode;
		private DevExpress.XtraEditors.LabelControl lblZHRet5;
		private DevExpress.XtraEditors.LabelControl lblZHRet5B;
		private DevExpress.XtraEditors.LabelControl lblZHRet4;
		private DevExpress.XtraEditors.LabelControl lblZHRet4B;
		private DevExpress.XtraEditors.LabelControl lblZHRet3;
		private DevExpress.XtraEditors.LabelControl lblZHRet3B;
		private DevExpress.XtraEditors.LabelControl lblZHRet2;
		private DevExpress.XtraEditors.LabelControl lblZHRet2B;
		private DevExpress.XtraEditors.LabelControl lblZHRet1;
	}
}
