namespace N61100.UIHost.SEQ_CC
{
	internal partial class FormEditLMFileItem
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.TextEdit edtLink;
		private DevExpress.XtraEditors.LabelControl lblLink;
		private DevExpress.XtraEditors.TextEdit edtLoopNum;
		private DevExpress.XtraEditors.LabelControl lblLoopNum;
		private DevExpress.XtraEditors.TextEdit edtBName;
		private DevExpress.XtraEditors.LabelControl lblBName;
		private DevExpress.XtraEditors.ComboBoxEdit cbbCheckFS;
		private DevExpress.XtraEditors.LabelControl lblCheckFS;
		private DevExpress.XtraEditors.LabelControl lblRate1Val;
		private DevExpress.XtraEditors.TextEdit edtCheckMin;
		private DevExpress.XtraEditors.LabelControl lblCheckMin;
		private DevExpress.XtraEditors.TextEdit edtCheckMax;
		private DevExpress.XtraEditors.LabelControl lblCheckMax;
		private DevExpress.XtraEditors.TextEdit edtRate2Val;
		private DevExpress.XtraEditors.LabelControl lblRate2Val;
		private DevExpress.XtraEditors.TextEdit edtRate1Val;
		private DevExpress.XtraEditors.LabelControl lblMF;
		private DevExpress.XtraEditors.ComboBoxEdit cbbMF;
		private DevExpress.XtraEditors.LabelControl lblHint;

		//--------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//--------------------------------------------------------------------------
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditLMFileItem));
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.lblHint = new DevExpress.XtraEditors.LabelControl();
			this.lblCheckMin = new DevExpress.XtraEditors.LabelControl();
			this.edtCheckMin = new DevExpress.XtraEditors.TextEdit();
			this.lblCheckMax = new DevExpress.XtraEditors.LabelControl();
			this.edtCheckMax = new DevExpress.XtraEditors.TextEdit();
			this.cbbMF = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblMF = new DevExpress.XtraEditors.LabelControl();
			this.cbbCheckFS = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblCheckFS = new DevExpress.XtraEditors.LabelControl();
			this.edtRate2Val = new DevExpress.XtraEditors.TextEdit();
			this.lblRate2Val = new DevExpress.XtraEditors.LabelControl();
			this.lblRate1Val = new DevExpress.XtraEditors.LabelControl();
			this.edtRate1Val = new DevExpress.XtraEditors.TextEdit();
			this.edtLink = new DevExpress.XtraEditors.TextEdit();
			this.lblLink = new DevExpress.XtraEditors.LabelControl();
			this.edtLoopNum = new DevExpress.XtraEditors.TextEdit();
			this.lblLoopNum = new DevExpress.XtraEditors.LabelControl();
			this.edtBName = new DevExpress.XtraEditors.TextEdit();
			this.lblBName = new DevExpress.XtraEditors.LabelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtCheckMin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtCheckMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbMF.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbCheckFS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtLink.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtLoopNum.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtBName.Properties)).BeginInit();
			this.SuspendLayout();
			//
			// panelControl1
			//
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Controls.Add(this.lblHint);
			this.panelControl1.Controls.Add(this.lblCheckMin);
			this.panelControl1.Controls.Add(this.edtCheckMin);
			this.panelControl1.Controls.Add(this.lblCheckMax);
			this.panelControl1.Controls.Add(this.edtCheckMax);
			this.panelControl1.Controls.Add(this.cbbMF);
			this.panelControl1.Controls.Add(this.lblMF);
			this.panelControl1.Controls.Add(this.cbbCheckFS);
			this.panelControl1.Controls.Add(this.lblCheckFS);
			this.panelControl1.Controls.Add(this.edtRate2Val);
			this.panelControl1.Controls.Add(this.lblRate2Val);
			this.panelControl1.Controls.Add(this.lblRate1Val);
			this.panelControl1.Controls.Add(this.edtRate1Val);
			this.panelControl1.Controls.Add(this.edtLink);
			this.panelControl1.Controls.Add(this.lblLink);
			this.panelControl1.Controls.Add(this.edtLoopNum);
			this.panelControl1.Controls.Add(this.lblLoopNum);
			this.panelControl1.Controls.Add(this.edtBName);
			this.panelControl1.Controls.Add(this.lblBName);
			this.panelControl1.Name = "panelControl1";
			//
			// lblHint
			//
			resources.ApplyResources(this.lblHint, "lblHint");
			this.lblHint.Appearance.Options.UseTextOptions = true;
			this.lblHint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lblHint.Name = "lblHint";
			//
			// lblCheckMin
			//
			resources.ApplyResources(this.lblCheckMin, "lblCheckMin");
			this.lblCheckMin.Name = "lblCheckMin";
			//
			// edtCheckMin
			//
			resources.ApplyResources(this.edtCheckMin, "edtCheckMin");
			this.edtCheckMin.Name = "edtCheckMin";
			//
			// lblCheckMax
			//
			resources.ApplyResources(this.lblCheckMax, "lblCheckMax");
			this.lblCheckMax.Name = "lblCheckMax";
			//
			// edtCheckMax
			//
			resources.ApplyResources(this.edtCheckMax, "edtCheckMax");
			this.edtCheckMax.Name = "edtCheckMax";
			//
			// cbbMF
			//
			resources.ApplyResources(this.cbbMF, "cbbMF");
			this.cbbMF.Name = "cbbMF";
			this.cbbMF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbMF.Properties.Buttons"))))});
			this.cbbMF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbbMF.Properties.EditValueChanged += new System.EventHandler(this.cbbMF_Properties_EditValueChanged);
			//
			// lblMF
			//
			resources.ApplyResources(this.lblMF, "lblMF");
			this.lblMF.Name = "lblMF";
			//
			// cbbCheckFS
			//
			resources.ApplyResources(this.cbbCheckFS, "cbbCheckFS");
			this.cbbCheckFS.Name = "cbbCheckFS";
			this.cbbCheckFS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbCheckFS.Properties.Buttons"))))});
			this.cbbCheckFS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbbCheckFS.Properties.EditValueChanged += new System.EventHandler(this.cbbCheckFS_Properties_EditValueChanged);
			//
			// lblCheckFS
			//
			resources.ApplyResources(this.lblCheckFS, "lblCheckFS");
			this.lblCheckFS.Name = "lblCheckFS";
			//
			// edtRate2Val
			//
			resources.ApplyResources(this.edtRate2Val, "edtRate2Val");
			this.edtRate2Val.Name = "edtRate2Val";
			//
			// lblRate2Val
			//
			resources.ApplyResources(this.lblRate2Val, "lblRate2Val");
			this.lblRate2Val.Name = "lblRate2Val";
			//
			// lblRate1Val
			//
			resources.ApplyResources(this.lblRate1Val, "lblRate1Val");
			this.lblRate1Val.Name = "lblRate1Val";
			//
			// edtRate1Val
			//
			resources.ApplyResources(this.edtRate1Val, "edtRate1Val");
			this.edtRate1Val.Name = "edtRate1Val";
			//
			// edtLink
			//
			resources.ApplyResources(this.edtLink, "edtLink");
			this.edtLink.Name = "edtLink";
			//
			// lblLink
			//
			resources.ApplyResources(this.lblLink, "lblLink");
			this.lblLink.Name = "lblLink";
			//
			// edtLoopNum
			//
			resources.ApplyResources(this.edtLoopNum, "edtLoopNum");
			this.edtLoopNum.Name = "edtLoopNum";
			//
			// lblLoopNum
			//
			resources.ApplyResources(this.lblLoopNum, "lblLoopNum");
			this.lblLoopNum.Name = "lblLoopNum";
			//
			// edtBName
			//
			resources.ApplyResources(this.edtBName, "edtBName");
			this.edtBName.Name = "edtBName";
			//
			// lblBName
			//
			resources.ApplyResources(this.lblBName, "lblBName");
			this.lblBName.Name = "lblBName";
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
			// FormEditLMFileItem
			//
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.panelControl1);
			this.IconOptions.ShowIcon = false;
			this.Name = "FormEditLMFileItem";
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtCheckMin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtCheckMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbMF.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbCheckFS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtLink.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtLoopNum.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtBName.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
