namespace N69200.UIHost
{
    internal partial class FormMFDevOnther
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFDevOnther));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.grpPZ2 = new DevExpress.XtraEditors.GroupControl();
            this.cbbReg187 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnReg187 = new DevExpress.XtraEditors.SimpleButton();
            this.lblReg187 = new DevExpress.XtraEditors.LabelControl();
            this.btnReg317 = new DevExpress.XtraEditors.SimpleButton();
            this.cbbReg317 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblReg317 = new DevExpress.XtraEditors.LabelControl();
            this.grpPZ1 = new DevExpress.XtraEditors.GroupControl();
            this.lblReg386 = new DevExpress.XtraEditors.LabelControl();
            this.btnReg386 = new DevExpress.XtraEditors.SimpleButton();
            this.edtReg386 = new DevExpress.XtraEditors.TextEdit();
            this.btnReg387 = new DevExpress.XtraEditors.SimpleButton();
            this.cbbReg387 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblReg387 = new DevExpress.XtraEditors.LabelControl();
            this.btnLostSave = new DevExpress.XtraEditors.SimpleButton();
            this.cbbLostSave = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLostSave = new DevExpress.XtraEditors.LabelControl();
            this.btnWorkMode = new DevExpress.XtraEditors.SimpleButton();
            this.cbbWorkMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblWorkMode = new DevExpress.XtraEditors.LabelControl();
            this.btnOnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.cbbOnLoad = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOnLoad = new DevExpress.XtraEditors.LabelControl();
            this.btnExtControl = new DevExpress.XtraEditors.SimpleButton();
            this.btnExtProgram = new DevExpress.XtraEditors.SimpleButton();
            this.cbbExtControl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExtControl = new DevExpress.XtraEditors.LabelControl();
            this.cbbExtProgram = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnDYCSFS = new DevExpress.XtraEditors.SimpleButton();
            this.cbbDYCSFS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExtProgram = new DevExpress.XtraEditors.LabelControl();
            this.lblDYCSFS = new DevExpress.XtraEditors.LabelControl();
            this.grpMasterSlave = new DevExpress.XtraEditors.GroupControl();
            this.lblMasterMode = new DevExpress.XtraEditors.LabelControl();
            this.btnMaster = new DevExpress.XtraEditors.SimpleButton();
            this.lblMasterSlaveID = new DevExpress.XtraEditors.LabelControl();
            this.cbbMasteMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtMasterSlaveID = new DevExpress.XtraEditors.TextEdit();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPZ2)).BeginInit();
            this.grpPZ2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbReg187.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbReg317.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPZ1)).BeginInit();
            this.grpPZ1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg386.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbReg387.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbLostSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbWorkMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbOnLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbExtControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbExtProgram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDYCSFS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMasterSlave)).BeginInit();
            this.grpMasterSlave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMasteMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMasterSlaveID.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.grpPZ2);
            this.pnlWork.Controls.Add(this.grpPZ1);
            this.pnlWork.Controls.Add(this.grpMasterSlave);
            this.pnlWork.Name = "pnlWork";
            // 
            // grpPZ2
            // 
            this.grpPZ2.Controls.Add(this.cbbReg187);
            this.grpPZ2.Controls.Add(this.btnReg187);
            this.grpPZ2.Controls.Add(this.lblReg187);
            this.grpPZ2.Controls.Add(this.btnReg317);
            this.grpPZ2.Controls.Add(this.cbbReg317);
            this.grpPZ2.Controls.Add(this.lblReg317);
            resources.ApplyResources(this.grpPZ2, "grpPZ2");
            this.grpPZ2.Name = "grpPZ2";
            // 
            // cbbReg187
            // 
            resources.ApplyResources(this.cbbReg187, "cbbReg187");
            this.cbbReg187.Name = "cbbReg187";
            this.cbbReg187.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbReg187.Properties.Buttons"))))});
            this.cbbReg187.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnReg187
            // 
            resources.ApplyResources(this.btnReg187, "btnReg187");
            this.btnReg187.Name = "btnReg187";
            // 
            // lblReg187
            // 
            resources.ApplyResources(this.lblReg187, "lblReg187");
            this.lblReg187.Name = "lblReg187";
            // 
            // btnReg317
            // 
            resources.ApplyResources(this.btnReg317, "btnReg317");
            this.btnReg317.Name = "btnReg317";
            // 
            // cbbReg317
            // 
            resources.ApplyResources(this.cbbReg317, "cbbReg317");
            this.cbbReg317.Name = "cbbReg317";
            this.cbbReg317.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbReg317.Properties.Buttons"))))});
            this.cbbReg317.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblReg317
            // 
            resources.ApplyResources(this.lblReg317, "lblReg317");
            this.lblReg317.Name = "lblReg317";
            // 
            // grpPZ1
            // 
            this.grpPZ1.Controls.Add(this.lblReg386);
            this.grpPZ1.Controls.Add(this.btnReg386);
            this.grpPZ1.Controls.Add(this.edtReg386);
            this.grpPZ1.Controls.Add(this.btnReg387);
            this.grpPZ1.Controls.Add(this.cbbReg387);
            this.grpPZ1.Controls.Add(this.lblReg387);
            this.grpPZ1.Controls.Add(this.btnLostSave);
            this.grpPZ1.Controls.Add(this.cbbLostSave);
            this.grpPZ1.Controls.Add(this.lblLostSave);
            this.grpPZ1.Controls.Add(this.btnWorkMode);
            this.grpPZ1.Controls.Add(this.cbbWorkMode);
            this.grpPZ1.Controls.Add(this.lblWorkMode);
            this.grpPZ1.Controls.Add(this.btnOnLoad);
            this.grpPZ1.Controls.Add(this.cbbOnLoad);
            this.grpPZ1.Controls.Add(this.lblOnLoad);
            this.grpPZ1.Controls.Add(this.btnExtControl);
            this.grpPZ1.Controls.Add(this.btnExtProgram);
            this.grpPZ1.Controls.Add(this.cbbExtControl);
            this.grpPZ1.Controls.Add(this.lblExtControl);
            this.grpPZ1.Controls.Add(this.cbbExtProgram);
            this.grpPZ1.Controls.Add(this.btnDYCSFS);
            this.grpPZ1.Controls.Add(this.cbbDYCSFS);
            this.grpPZ1.Controls.Add(this.lblExtProgram);
            this.grpPZ1.Controls.Add(this.lblDYCSFS);
            resources.ApplyResources(this.grpPZ1, "grpPZ1");
            this.grpPZ1.Name = "grpPZ1";
            // 
            // lblReg386
            // 
            resources.ApplyResources(this.lblReg386, "lblReg386");
            this.lblReg386.Name = "lblReg386";
            // 
            // btnReg386
            // 
            resources.ApplyResources(this.btnReg386, "btnReg386");
            this.btnReg386.Name = "btnReg386";
            // 
            // edtReg386
            // 
            resources.ApplyResources(this.edtReg386, "edtReg386");
            this.edtReg386.Name = "edtReg386";
            // 
            // btnReg387
            // 
            resources.ApplyResources(this.btnReg387, "btnReg387");
            this.btnReg387.Name = "btnReg387";
            // 
            // cbbReg387
            // 
            resources.ApplyResources(this.cbbReg387, "cbbReg387");
            this.cbbReg387.Name = "cbbReg387";
            this.cbbReg387.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbReg387.Properties.Buttons"))))});
            this.cbbReg387.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblReg387
            // 
            resources.ApplyResources(this.lblReg387, "lblReg387");
            this.lblReg387.Name = "lblReg387";
            // 
            // btnLostSave
            // 
            resources.ApplyResources(this.btnLostSave, "btnLostSave");
            this.btnLostSave.Name = "btnLostSave";
            // 
            // cbbLostSave
            // 
            resources.ApplyResources(this.cbbLostSave, "cbbLostSave");
            this.cbbLostSave.Name = "cbbLostSave";
            this.cbbLostSave.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbLostSave.Properties.Buttons"))))});
            this.cbbLostSave.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblLostSave
            // 
            resources.ApplyResources(this.lblLostSave, "lblLostSave");
            this.lblLostSave.Name = "lblLostSave";
            // 
            // btnWorkMode
            // 
            resources.ApplyResources(this.btnWorkMode, "btnWorkMode");
            this.btnWorkMode.Name = "btnWorkMode";
            // 
            // cbbWorkMode
            // 
            resources.ApplyResources(this.cbbWorkMode, "cbbWorkMode");
            this.cbbWorkMode.Name = "cbbWorkMode";
            this.cbbWorkMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbWorkMode.Properties.Buttons"))))});
            this.cbbWorkMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblWorkMode
            // 
            resources.ApplyResources(this.lblWorkMode, "lblWorkMode");
            this.lblWorkMode.Name = "lblWorkMode";
            // 
            // btnOnLoad
            // 
            resources.ApplyResources(this.btnOnLoad, "btnOnLoad");
            this.btnOnLoad.Name = "btnOnLoad";
            // 
            // cbbOnLoad
            // 
            resources.ApplyResources(this.cbbOnLoad, "cbbOnLoad");
            this.cbbOnLoad.Name = "cbbOnLoad";
            this.cbbOnLoad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbOnLoad.Properties.Buttons"))))});
            this.cbbOnLoad.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblOnLoad
            // 
            resources.ApplyResources(this.lblOnLoad, "lblOnLoad");
            this.lblOnLoad.Name = "lblOnLoad";
            // 
            // btnExtControl
            // 
            resources.ApplyResources(this.btnExtControl, "btnExtControl");
            this.btnExtControl.Name = "btnExtControl";
            // 
            // btnExtProgram
            // 
            resources.ApplyResources(this.btnExtProgram, "btnExtProgram");
            this.btnExtProgram.Name = "btnExtProgram";
            // 
            // cbbExtControl
            // 
            resources.ApplyResources(this.cbbExtControl, "cbbExtControl");
            this.cbbExtControl.Name = "cbbExtControl";
            this.cbbExtControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbExtControl.Properties.Buttons"))))});
            this.cbbExtControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblExtControl
            // 
            resources.ApplyResources(this.lblExtControl, "lblExtControl");
            this.lblExtControl.Name = "lblExtControl";
            // 
            // cbbExtProgram
            // 
            resources.ApplyResources(this.cbbExtProgram, "cbbExtProgram");
            this.cbbExtProgram.Name = "cbbExtProgram";
            this.cbbExtProgram.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbExtProgram.Properties.Buttons"))))});
            this.cbbExtProgram.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnDYCSFS
            // 
            resources.ApplyResources(this.btnDYCSFS, "btnDYCSFS");
            this.btnDYCSFS.Name = "btnDYCSFS";
            // 
            // cbbDYCSFS
            // 
            resources.ApplyResources(this.cbbDYCSFS, "cbbDYCSFS");
            this.cbbDYCSFS.Name = "cbbDYCSFS";
            this.cbbDYCSFS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbDYCSFS.Properties.Buttons"))))});
            this.cbbDYCSFS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblExtProgram
            // 
            resources.ApplyResources(this.lblExtProgram, "lblExtProgram");
            this.lblExtProgram.Name = "lblExtProgram";
            // 
            // lblDYCSFS
            // 
            resources.ApplyResources(this.lblDYCSFS, "lblDYCSFS");
            this.lblDYCSFS.Name = "lblDYCSFS";
            // 
            // grpMasterSlave
            // 
            this.grpMasterSlave.Controls.Add(this.lblMasterMode);
            this.grpMasterSlave.Controls.Add(this.btnMaster);
            this.grpMasterSlave.Controls.Add(this.lblMasterSlaveID);
            this.grpMasterSlave.Controls.Add(this.cbbMasteMode);
            this.grpMasterSlave.Controls.Add(this.edtMasterSlaveID);
            resources.ApplyResources(this.grpMasterSlave, "grpMasterSlave");
            this.grpMasterSlave.Name = "grpMasterSlave";
            // 
            // lblMasterMode
            // 
            resources.ApplyResources(this.lblMasterMode, "lblMasterMode");
            this.lblMasterMode.Name = "lblMasterMode";
            // 
            // btnMaster
            // 
            resources.ApplyResources(this.btnMaster, "btnMaster");
            this.btnMaster.Name = "btnMaster";
            // 
            // lblMasterSlaveID
            // 
            resources.ApplyResources(this.lblMasterSlaveID, "lblMasterSlaveID");
            this.lblMasterSlaveID.Name = "lblMasterSlaveID";
            // 
            // cbbMasteMode
            // 
            resources.ApplyResources(this.cbbMasteMode, "cbbMasteMode");
            this.cbbMasteMode.Name = "cbbMasteMode";
            this.cbbMasteMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbMasteMode.Properties.Buttons"))))});
            this.cbbMasteMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // edtMasterSlaveID
            // 
            resources.ApplyResources(this.edtMasterSlaveID, "edtMasterSlaveID");
            this.edtMasterSlaveID.Name = "edtMasterSlaveID";
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // FormMFDevOnther
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFDevOnther";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpPZ2)).EndInit();
            this.grpPZ2.ResumeLayout(false);
            this.grpPZ2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbReg187.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbReg317.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPZ1)).EndInit();
            this.grpPZ1.ResumeLayout(false);
            this.grpPZ1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg386.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbReg387.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbLostSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbWorkMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbOnLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbExtControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbExtProgram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDYCSFS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMasterSlave)).EndInit();
            this.grpMasterSlave.ResumeLayout(false);
            this.grpMasterSlave.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMasteMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMasterSlaveID.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.GroupControl grpMasterSlave;
        private DevExpress.XtraEditors.SimpleButton btnMaster;
        private DevExpress.XtraEditors.LabelControl lblMasterSlaveID;
        private DevExpress.XtraEditors.ComboBoxEdit cbbMasteMode;
        private DevExpress.XtraEditors.TextEdit edtMasterSlaveID;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraEditors.GroupControl grpPZ1;
        private DevExpress.XtraEditors.SimpleButton btnExtControl;
        private DevExpress.XtraEditors.SimpleButton btnExtProgram;
        private DevExpress.XtraEditors.ComboBoxEdit cbbExtControl;
        private DevExpress.XtraEditors.LabelControl lblExtControl;
        private DevExpress.XtraEditors.ComboBoxEdit cbbExtProgram;
        private DevExpress.XtraEditors.SimpleButton btnDYCSFS;
        private DevExpress.XtraEditors.ComboBoxEdit cbbDYCSFS;
        private DevExpress.XtraEditors.LabelControl lblExtProgram;
        private DevExpress.XtraEditors.LabelControl lblDYCSFS;
        private DevExpress.XtraEditors.SimpleButton btnOnLoad;
        private DevExpress.XtraEditors.ComboBoxEdit cbbOnLoad;
        private DevExpress.XtraEditors.LabelControl lblOnLoad;
        private DevExpress.XtraEditors.SimpleButton btnWorkMode;
        private DevExpress.XtraEditors.ComboBoxEdit cbbWorkMode;
        private DevExpress.XtraEditors.LabelControl lblWorkMode;
        private DevExpress.XtraEditors.SimpleButton btnLostSave;
        private DevExpress.XtraEditors.ComboBoxEdit cbbLostSave;
        private DevExpress.XtraEditors.LabelControl lblLostSave;
        private DevExpress.XtraEditors.LabelControl lblMasterMode;
        private DevExpress.XtraEditors.SimpleButton btnReg387;
        private DevExpress.XtraEditors.ComboBoxEdit cbbReg387;
        private DevExpress.XtraEditors.LabelControl lblReg387;
        private DevExpress.XtraEditors.SimpleButton btnReg386;
        private DevExpress.XtraEditors.LabelControl lblReg386;
        private DevExpress.XtraEditors.TextEdit edtReg386;
        private DevExpress.XtraEditors.GroupControl grpPZ2;
        private DevExpress.XtraEditors.SimpleButton btnReg317;
        private DevExpress.XtraEditors.ComboBoxEdit cbbReg317;
        private DevExpress.XtraEditors.SimpleButton btnReg187;
        private DevExpress.XtraEditors.ComboBoxEdit cbbReg187;
        private DevExpress.XtraEditors.LabelControl lblReg317;
        private DevExpress.XtraEditors.LabelControl lblReg187;
    }
}
