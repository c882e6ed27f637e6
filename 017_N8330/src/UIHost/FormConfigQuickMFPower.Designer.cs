namespace N8330.UIHost {
	partial class FormConfigQuickMFPower {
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
			this.lstList=new DevExpress.XtraEditors.ListBoxControl();
			this.grpSetting=new DevExpress.XtraEditors.GroupControl();
			this.chkEnabled=new DevExpress.XtraEditors.CheckEdit();
			this.cbbARange=new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblARange=new DevExpress.XtraEditors.LabelControl();
			this.edtSetV=new DevExpress.XtraEditors.TextEdit();
			this.lblSetV=new DevExpress.XtraEditors.LabelControl();
			this.edtSetA=new DevExpress.XtraEditors.TextEdit();
			this.lblSetA=new DevExpress.XtraEditors.LabelControl();
			this.btnCancel=new DevExpress.XtraEditors.SimpleButton();
			this.btnOK=new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.lstList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpSetting)).BeginInit();
			this.grpSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbARange.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lstList
			// 
			this.lstList.Location=new System.Drawing.Point(12,12);
			this.lstList.Name="lstList";
			this.lstList.Size=new System.Drawing.Size(143,436);
			this.lstList.TabIndex=0;
			this.lstList.SelectedIndexChanged+=new System.EventHandler(this.lstList_SelectedIndexChanged);
			// 
			// grpSetting
			// 
			this.grpSetting.Controls.Add(this.chkEnabled);
			this.grpSetting.Controls.Add(this.cbbARange);
			this.grpSetting.Controls.Add(this.lblARange);
			this.grpSetting.Controls.Add(this.edtSetV);
			this.grpSetting.Controls.Add(this.lblSetV);
			this.grpSetting.Controls.Add(this.edtSetA);
			this.grpSetting.Controls.Add(this.lblSetA);
			this.grpSetting.Location=new System.Drawing.Point(161,12);
			this.grpSetting.Name="grpSetting";
			this.grpSetting.Size=new System.Drawing.Size(391,436);
			this.grpSetting.TabIndex=1;
			this.grpSetting.Text="设定值";
			// 
			// chkEnabled
			// 
			this.chkEnabled.Location=new System.Drawing.Point(47,184);
			this.chkEnabled.Name="chkEnabled";
			this.chkEnabled.Properties.Caption="启用";
			this.chkEnabled.Size=new System.Drawing.Size(154,20);
			this.chkEnabled.TabIndex=6;
			// 
			// cbbARange
			// 
			this.cbbARange.Location=new System.Drawing.Point(47,144);
			this.cbbARange.Name="cbbARange";
			this.cbbARange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbbARange.Properties.TextEditStyle=DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbbARange.Size=new System.Drawing.Size(297,20);
			this.cbbARange.TabIndex=5;
			this.cbbARange.Visible=false;
			// 
			// lblARange
			// 
			this.lblARange.Location=new System.Drawing.Point(47,124);
			this.lblARange.Name="lblARange";
			this.lblARange.Size=new System.Drawing.Size(72,14);
			this.lblARange.TabIndex=4;
			this.lblARange.Text="输出限流量程";
			this.lblARange.Visible=false;
			// 
			// edtSetV
			// 
			this.edtSetV.EditValue="0";
			this.edtSetV.Location=new System.Drawing.Point(47,55);
			this.edtSetV.Margin=new System.Windows.Forms.Padding(2);
			this.edtSetV.Name="edtSetV";
			this.edtSetV.Size=new System.Drawing.Size(297,20);
			this.edtSetV.TabIndex=1;
			// 
			// lblSetV
			// 
			this.lblSetV.Location=new System.Drawing.Point(47,36);
			this.lblSetV.Name="lblSetV";
			this.lblSetV.Size=new System.Drawing.Size(48,14);
			this.lblSetV.TabIndex=0;
			this.lblSetV.Text="设定电压";
			// 
			// edtSetA
			// 
			this.edtSetA.EditValue="0";
			this.edtSetA.Location=new System.Drawing.Point(47,99);
			this.edtSetA.Margin=new System.Windows.Forms.Padding(2);
			this.edtSetA.Name="edtSetA";
			this.edtSetA.Size=new System.Drawing.Size(297,20);
			this.edtSetA.TabIndex=3;
			// 
			// lblSetA
			// 
			this.lblSetA.Location=new System.Drawing.Point(47,80);
			this.lblSetA.Name="lblSetA";
			this.lblSetA.Size=new System.Drawing.Size(48,14);
			this.lblSetA.TabIndex=2;
			this.lblSetA.Text="输出限流";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location=new System.Drawing.Point(482,454);
			this.btnCancel.Name="btnCancel";
			this.btnCancel.Size=new System.Drawing.Size(70,23);
			this.btnCancel.TabIndex=4;
			this.btnCancel.Text="取消";
			this.btnCancel.Click+=new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location=new System.Drawing.Point(406,454);
			this.btnOK.Name="btnOK";
			this.btnOK.Size=new System.Drawing.Size(70,23);
			this.btnOK.TabIndex=3;
			this.btnOK.Text="确定";
			this.btnOK.Click+=new System.EventHandler(this.btnOK_Click);
			// 
			// FormConfigQuickMFPower
			// 
			this.Appearance.Options.UseFont=true;
			this.AutoScaleDimensions=new System.Drawing.SizeF(7F,14F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize=new System.Drawing.Size(564,489);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpSetting);
			this.Controls.Add(this.lstList);
			this.IconOptions.ShowIcon=false;
			this.Name="FormConfigQuickMFPower";
			this.Text="配置";
			((System.ComponentModel.ISupportInitialize)(this.lstList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpSetting)).EndInit();
			this.grpSetting.ResumeLayout(false);
			this.grpSetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbARange.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.ListBoxControl lstList;
		private DevExpress.XtraEditors.GroupControl grpSetting;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.ComboBoxEdit cbbARange;
		private DevExpress.XtraEditors.LabelControl lblARange;
		private DevExpress.XtraEditors.TextEdit edtSetV;
		private DevExpress.XtraEditors.LabelControl lblSetA;
		private DevExpress.XtraEditors.LabelControl lblSetV;
		private DevExpress.XtraEditors.TextEdit edtSetA;
		private DevExpress.XtraEditors.CheckEdit chkEnabled;
	}
}
