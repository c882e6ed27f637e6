/*
 * Two configuration dialogs share one pattern: validate on OK, write the values back, set
 * FIsUpdate, then close. FormConfigChl builds one FrameConfigChl for each row of the MC8KIP table.
 * It stacks these frames in grpWork and uses the device list to choose which frame sits on top.
 * FormConfigSoftware copies the data directory and data file length between AfxAppConfig and its
 * editors. It can also empty the application's Temp folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using CPub;
using DevExpress.XtraEditors;
using static FenveDor.G_DBMain;
using static N1200.LangMRs;
using static FenveDor.PublicSys;
using N1200;
using static N1200.G_AppGlobal;
using System.Collections.Generic;
using FenveDor;


namespace N1200.Config
{
    class FormConfigChl : TCustomDlgFormV2
    {
        /// <summary>
        /// Index i here matches item i in lstDev, because LoadList adds to both in the same order
        /// and ClearList empties both together; the selection handler and CheckTJ rely on this
        /// pairing.
        /// </summary>
        private List<FrameConfigChl> FFraDevChlList;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.GroupControl grpBarL;
        private DevExpress.XtraEditors.ListBoxControl lstDev;
        private DevExpress.XtraEditors.GroupControl grpWork;
        private System.Windows.Forms.Panel pnlClient;

        public FormConfigChl()
        {
            InitializeComponent();

            FFraDevChlList = new List<FrameConfigChl>();

            // LoadList runs after InitializeComponent because it needs lstDev and grpWork to
            // exist.
            LoadList();

            if (lstDev.Items.Count> 0)
            {
                // Setting the index raises SelectedIndexChanged, so the first device's frame is
                // brought to the front when the dialog opens.
                lstDev.SelectedIndex = 0;
            }
        }

        private void lstDev_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstDev.SelectedIndex >= 0)
            {
                int i = lstDev.SelectedIndex;
                // Every frame is docked Fill in the same group, so only the frame on top of the
                // z-order is visible; BringToFront is what switches the displayed device.
                FFraDevChlList[i].BringToFront();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
            {
                return;
            }

            SaveData();
            FIsUpdate = true;
            Close();
        }

        /// <summary>
        /// Checks frames in list order and stops at the first that fails; selecting its list entry
        /// brings that frame forward so the user sees the problem. An empty list passes.
        /// </summary>
        private bool CheckTJ()
        {
            bool Result = false;

            for (int i=0; i< FFraDevChlList.Count; i++)
            {
                if (!FFraDevChlList[i].CheckTJ())
                {
                    lstDev.SelectedIndex = i;
                    return Result;
                }
            }

            return true;
        }

        private void SaveData()
        {
            // All device frames are written inside one transaction; EndTrans runs in finally and
            // commits only when every frame in the list has saved.
            bool bSaved = false;
            AfxdmDBMain.BeginTrans();
            try
            {
                // If any frame's SaveData throws, bSaved stays false and the exception leaves
                // btnOK_Click before FIsUpdate is set, so the dialog stays open.
                for (int i=0; i< FFraDevChlList.Count; i++)
                {
                    FFraDevChlList[i].SaveData();
                }
                bSaved = true;
            }
            finally
            {
                AfxdmDBMain.EndTrans(bSaved);
            }
        }

        private void ClearList()
        {
            for (int i= 0; i< FFraDevChlList.Count; i++)
            {
                // Each frame is detached from its parent before Free is called; the list and
                // list-box items are then cleared together.
                FFraDevChlList[i].Parent = null;
                FFraDevChlList[i].Free();
                FFraDevChlList[i] = null;
            }

            FFraDevChlList.Clear();
            lstDev.Items.Clear();
        }

        private void LoadList()
        {
            // Clearing first keeps a repeated LoadList from duplicating frames or list entries.
            ClearList();

            lstDev.BeginUpdate();
            try
            {
                string strSQL = "select * from MC8KIP";
                DataTable dtTemp = AfxdmDBMain.OpenQrySQLDataTable(strSQL);
                foreach (DataRow DBRow in dtTemp.Rows)
                {
                    FrameConfigChl DevChlFrame = new FrameConfigChl();
                    FFraDevChlList.Add(DevChlFrame);
                    DevChlFrame.Parent = this.grpWork;
                    DevChlFrame.Dock = DockStyle.Fill;

                    // The LanHost column of each row becomes both the frame's PortName and the
                    // text shown in the device list.
                    DevChlFrame.PortName = Convert.ToString(DBRow["LanHost"]);

                    lstDev.Items.Add(DevChlFrame.PortName);
                }
                // 释放
                dtTemp.Dispose();
            }
            finally 
            { 
                lstDev.EndUpdate(); 
            }

            // 数量 >1 时 就显示 左边的工具栏
            grpBarL.Visible = FFraDevChlList.Count > 1;

            // The connection state is read once and passed to every frame, after all frames have
            // been created and parented.
            bool isOpen = AfxHostObj.Connected;
            for (int i = 0; i < FFraDevChlList.Count; i++)
            {
                FFraDevChlList[i].InitShow(isOpen);
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigChl));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.grpBarL = new DevExpress.XtraEditors.GroupControl();
            this.lstDev = new DevExpress.XtraEditors.ListBoxControl();
            this.grpWork = new DevExpress.XtraEditors.GroupControl();
            this.pnlClient = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grpBarL)).BeginInit();
            this.grpBarL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpWork)).BeginInit();
            this.pnlClient.SuspendLayout();
            this.SuspendLayout();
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
            // grpBarL
            // 
            this.grpBarL.Controls.Add(this.lstDev);
            resources.ApplyResources(this.grpBarL, "grpBarL");
            this.grpBarL.Name = "grpBarL";
            // 
            // lstDev
            // 
            resources.ApplyResources(this.lstDev, "lstDev");
            this.lstDev.Name = "lstDev";
            this.lstDev.SelectedIndexChanged += new System.EventHandler(this.lstDev_SelectedIndexChanged);
            // 
            // grpWork
            // 
            resources.ApplyResources(this.grpWork, "grpWork");
            this.grpWork.Name = "grpWork";
            // 
            // pnlClient
            // 
            resources.ApplyResources(this.pnlClient, "pnlClient");
            this.pnlClient.Controls.Add(this.grpWork);
            this.pnlClient.Controls.Add(this.grpBarL);
            this.pnlClient.Name = "pnlClient";
            // 
            // FormConfigChl
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormConfigChl";
            ((System.ComponentModel.ISupportInitialize)(this.grpBarL)).EndInit();
            this.grpBarL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstDev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpWork)).EndInit();
            this.pnlClient.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    public class FormConfigSoftware : TCustomDlgFormV2
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnClearBuffer;
        private System.Windows.Forms.GroupBox grpDataFile;
        private DevExpress.XtraEditors.LabelControl lblDatFileLen;
        private DevExpress.XtraEditors.SpinEdit edtDatFileLen;
        private DevExpress.XtraEditors.LabelControl lblDirDataFile2;
        private DevExpress.XtraEditors.SimpleButton btnDirDataFile;
        private DevExpress.XtraEditors.TextEdit edtDirDataFile;
        private DevExpress.XtraEditors.LabelControl lblDirDataFile;

        public FormConfigSoftware()
        {
            InitializeComponent();

            UpdateToCtrl(true);
        }

        /// <summary>
        /// AToCtrl chooses the direction: true copies the configuration into the editors; false
        /// copies the editors into AfxAppConfig and then persists it with WriteCS.
        /// </summary>
        private void UpdateToCtrl(bool AToCtrl)
        {
            if (AToCtrl)
            {
                string strDir = AfxAppConfig.GetCustomDirData();
                // An empty stored directory leaves the editor's designer text unchanged.
                if (strDir != "")
                {
                    edtDirDataFile.Text = strDir;
                }

                edtDatFileLen.Value = AfxAppConfig.DataFileLen;
            }
            else
            {
                AfxAppConfig.PutCustomDirData(edtDirDataFile.Text.Trim());
                // The spin edit is integer-only (IsFloatValue false, mask N00), so this conversion
                // keeps the whole number entered.
                AfxAppConfig.DataFileLen = Convert.ToInt32(edtDatFileLen.Value);

                AfxAppConfig.WriteCS();
            }
        }

        /// <summary>
        /// An empty directory is accepted; a non-empty one must already exist. The length must be
        /// positive: for example, 0 shows the message and focuses the spin edit.
        /// </summary>
        private bool CheckTJ()
        {
            bool Result = false;

            string strDir = edtDirDataFile.Text.Trim();

            if (strDir != "" && !System.IO.Directory.Exists(strDir))
            {
                InfMsg(FormConfigSoftware_CheckTJ2);
                return Result;
            }

            if (this.edtDatFileLen.Value <= 0)
            {
                InfMsg(FormConfigSoftware_CheckTJ3);
                this.edtDatFileLen.Focus();
                return Result;
            }

            Result = true;
            return Result;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();            
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
            {
                return;
            }

            // Validation runs first, so values that fail CheckTJ never reach AfxAppConfig or
            // WriteCS.
            UpdateToCtrl(false);

            FIsUpdate = true;

            Close();
        }

        private void btnDirDataFile_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog Dlg = new FolderBrowserDialog();
            Dlg.Description = FormConfigSoftware_btnDirDataFile_Click;
            if (Dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen path only fills the editor; it is checked and saved later, when OK is
                // clicked.
                edtDirDataFile.Text = Dlg.SelectedPath.Trim();
            }
        }

        private void btnClearBuffer_Click(object sender, EventArgs e)
        {
            // "Temp" is appended to the application path with no separator added.
            string PathName = FenveDor.PublicSys.afxGetAppPath() + "Temp";
            if (System.IO.Directory.Exists(PathName))
            {
                // Directory.GetFiles returns only top-level files, so subfolders of Temp and their
                // contents are left in place.
                foreach (string oneFileName in System.IO.Directory.GetFiles(PathName))
                {
                    System.IO.File.Delete(oneFileName);
                }
            }

            // The completion message is shown even when the Temp folder did not exist.
            InfMsg(LangMRs.TfrmConfigSoftware_btnClearBufferClick);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigSoftware));
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.grpDataFile = new System.Windows.Forms.GroupBox();
            this.lblDatFileLen = new DevExpress.XtraEditors.LabelControl();
            this.edtDatFileLen = new DevExpress.XtraEditors.SpinEdit();
            this.lblDirDataFile2 = new DevExpress.XtraEditors.LabelControl();
            this.btnDirDataFile = new DevExpress.XtraEditors.SimpleButton();
            this.edtDirDataFile = new DevExpress.XtraEditors.TextEdit();
            this.lblDirDataFile = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearBuffer = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            this.grpDataFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDatFileLen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDirDataFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.grpDataFile);
            this.pnlWork.Name = "pnlWork";
            // 
            // grpDataFile
            // 
            this.grpDataFile.Controls.Add(this.lblDatFileLen);
            this.grpDataFile.Controls.Add(this.edtDatFileLen);
            this.grpDataFile.Controls.Add(this.lblDirDataFile2);
            this.grpDataFile.Controls.Add(this.btnDirDataFile);
            this.grpDataFile.Controls.Add(this.edtDirDataFile);
            this.grpDataFile.Controls.Add(this.lblDirDataFile);
            resources.ApplyResources(this.grpDataFile, "grpDataFile");
            this.grpDataFile.Name = "grpDataFile";
            this.grpDataFile.TabStop = false;
            // 
            // lblDatFileLen
            // 
            this.lblDatFileLen.Appearance.Options.UseTextOptions = true;
            this.lblDatFileLen.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblDatFileLen, "lblDatFileLen");
            this.lblDatFileLen.Name = "lblDatFileLen";
            // 
            // edtDatFileLen
            // 
            resources.ApplyResources(this.edtDatFileLen, "edtDatFileLen");
            this.edtDatFileLen.Name = "edtDatFileLen";
            this.edtDatFileLen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtDatFileLen.Properties.Buttons"))))});
            this.edtDatFileLen.Properties.IsFloatValue = false;
            this.edtDatFileLen.Properties.MaskSettings.Set("mask", "N00");
            this.edtDatFileLen.Properties.NullText = resources.GetString("edtDatFileLen.Properties.NullText");
            // 
            // lblDirDataFile2
            // 
            resources.ApplyResources(this.lblDirDataFile2, "lblDirDataFile2");
            this.lblDirDataFile2.Name = "lblDirDataFile2";
            // 
            // btnDirDataFile
            // 
            resources.ApplyResources(this.btnDirDataFile, "btnDirDataFile");
            this.btnDirDataFile.Name = "btnDirDataFile";
            this.btnDirDataFile.Click += new System.EventHandler(this.btnDirDataFile_Click);
            // 
            // edtDirDataFile
            // 
            resources.ApplyResources(this.edtDirDataFile, "edtDirDataFile");
            this.edtDirDataFile.Name = "edtDirDataFile";
            // 
            // lblDirDataFile
            // 
            resources.ApplyResources(this.lblDirDataFile, "lblDirDataFile");
            this.lblDirDataFile.Name = "lblDirDataFile";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClearBuffer
            // 
            resources.ApplyResources(this.btnClearBuffer, "btnClearBuffer");
            this.btnClearBuffer.Name = "btnClearBuffer";
            this.btnClearBuffer.Click += new System.EventHandler(this.btnClearBuffer_Click);
            // 
            // FormConfigSoftware
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnClearBuffer);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormConfigSoftware";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.grpDataFile.ResumeLayout(false);
            this.grpDataFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDatFileLen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDirDataFile.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
