/*
 * A settings dialog that loads values from AfxAppConfig into its controls when it is built, and
 * writes them back only when OK passes validation. The constructor builds the designer controls,
 * adds three more controls to pnlWork in code, applies G_AppGlobal.Lang.ReadForm, and then fills
 * the controls through UpdateToCtrl(true). OK runs CheckTJ, copies the controls into AfxAppConfig
 * with UpdateToCtrl(false), sets FIsUpdate and closes the dialog. Cancel only closes it. Two other
 * buttons work on the file system: one picks a data folder, and one deletes the files directly
 * inside the application's Temp folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ALSAVIA.Config
{
    internal class FormConfigSoftware : CPub.TCustomDlgFormV2
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblDataSaveDay;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Label lblTXErrChlON;
        private DevExpress.XtraEditors.ComboBoxEdit cbbTXErrChlON;
        private DevExpress.XtraEditors.SimpleButton btnDirDataFile;
        private DevExpress.XtraEditors.TextEdit edtDirDataFile;
        private System.Windows.Forms.Label lblDirDataFile;
        private DevExpress.XtraEditors.SimpleButton btnClearBuffer;
        private Label lblDirDataFile2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SpinEdit edtDataSaveDay;
        /// <summary>
        /// These three controls are not created in InitializeComponent. InitOptionCtrl builds them,
        /// so they stay null until it runs.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkLowUHint;
        private DevExpress.XtraEditors.TextEdit edtLowUHintValue;
        private DevExpress.XtraEditors.CheckEdit chkVonVoff;

        public FormConfigSoftware()
        {
            InitializeComponent();
            // This call must come after InitializeComponent, because it adds to pnlWork. It must
            // also come before UpdateToCtrl(true), which writes to the controls it creates.
            InitOptionCtrl();

            G_AppGlobal.Lang.ReadForm(this, "", false);

            UpdateToCtrl(true);
        }

        /// <summary>
        /// Copies in both directions. True loads AfxAppConfig into the controls. False stores the
        /// controls into AfxAppConfig and calls MgrCS(false) once all six values are assigned.
        /// </summary>
        private void UpdateToCtrl(bool AToCtrl)
        {
            if (AToCtrl)
            {
                edtDataSaveDay.Value = AfxAppConfig.DataSaveDay;
                chkLowUHint.Checked = AfxAppConfig.EnabledLowUHint;
                edtLowUHintValue.Text = AfxAppConfig.LowUHintValue.ToString();
                chkVonVoff.Checked = AfxAppConfig.EnabledVonVoff;
                // The stored number is used directly as the list position. The list holds two
                // entries, so 0 selects the first and 1 the second.
                cbbTXErrChlON.SelectedIndex = AfxAppConfig.TXErrChlON;
                string vDirData = AfxAppConfig.CustomDirData;
                // An empty stored directory leaves the text box empty, as the designer built it.
                // The hint label says an empty value means the default location.
                if (vDirData != "")
                {
                    edtDirDataFile.Text = vDirData;
                }
            }
            else
            {
                // The spin edit allows only whole numbers, so converting from decimal keeps the
                // value, e.g. 30 stays 30.
                AfxAppConfig.DataSaveDay = Convert.ToInt32(edtDataSaveDay.Value);
                AfxAppConfig.TXErrChlON = cbbTXErrChlON.SelectedIndex;
                AfxAppConfig.EnabledLowUHint = chkLowUHint.Checked;
                AfxAppConfig.LowUHintValue = CPub.TAppDevExpress.GetEdtValue(edtLowUHintValue, 0);
                AfxAppConfig.EnabledVonVoff = chkVonVoff.Checked;
                // The text is trimmed, so a box holding only spaces is stored as empty, the same
                // way CheckTJ treats it.
                AfxAppConfig.CustomDirData = edtDirDataFile.Text.Trim();
                AfxAppConfig.MgrCS(false);
            }
        }

        /// <summary>
        /// Returns false at the first rule that fails and shows that rule's message. The days value
        /// must be above zero, and a non-empty path must name an existing directory.
        /// </summary>
        private bool CheckTJ()
        {
            bool result = false;

            if (edtDataSaveDay.Value <= 0)
            {
                G_AppGlobal.Lang.InfMsg("FormConfigSoftware_CheckTJ", "保存数据天数，设置错误");
                edtDataSaveDay.Focus();
                return result;
            }
            string vPath;
            vPath = edtDirDataFile.Text.Trim();
            if(vPath != "" && !System.IO.Directory.Exists(vPath))
            {
                G_AppGlobal.Lang.InfMsg("FormConfigSoftware_CheckTJ2", "数据文件目录不存在");
                return result;
            }
          

            result = true;

            return result;
        }

        /// <summary>
        /// 低电压提示 and 全局关V关C, beside the communication option; the Von/Voff choice takes
        /// effect on the main page at the next start.
        /// </summary>
        private void InitOptionCtrl()
        {
            chkLowUHint = new DevExpress.XtraEditors.CheckEdit();
            chkLowUHint.Name = "chkLowUHint";
            chkLowUHint.Text = "低电压提示[V]";
            chkLowUHint.Location = new System.Drawing.Point(230, 111);
            chkLowUHint.Size = new System.Drawing.Size(110, 19);
            edtLowUHintValue = new DevExpress.XtraEditors.TextEdit();
            edtLowUHintValue.Name = "edtLowUHintValue";
            edtLowUHintValue.Location = new System.Drawing.Point(340, 110);
            edtLowUHintValue.Size = new System.Drawing.Size(90, 20);
            chkVonVoff = new DevExpress.XtraEditors.CheckEdit();
            chkVonVoff.Name = "chkVonVoff";
            chkVonVoff.Text = "全局关V关C";
            chkVonVoff.Location = new System.Drawing.Point(230, 154);
            chkVonVoff.Size = new System.Drawing.Size(200, 19);
            pnlWork.Controls.Add(chkLowUHint);
            pnlWork.Controls.Add(edtLowUHintValue);
            pnlWork.Controls.Add(chkVonVoff);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If validation fails, nothing is written and the dialog stays open.
            if (!CheckTJ())
            {
                return;
            }

            UpdateToCtrl(false);
            // This is the only path that sets the flag, so cancelling or closing the window leaves
            // it unchanged.
            FIsUpdate = true;
            Close();
        }

        private void btnDirDataFile_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog flg = new FolderBrowserDialog();

            flg.Description = G_AppGlobal.Lang.ReadHint("FormConfigSoftware_btnDirDataFile_Click",
                "请选择文件路径");

            // Cancelling the folder dialog leaves the current text as it was.
            if (flg.ShowDialog() == DialogResult.OK)
            {
                edtDirDataFile.Text = flg.SelectedPath.Trim();
            }
        }

        private void btnClearBuffer_Click(object sender, EventArgs e)
        {
            string path = FenveDor.PublicSys.afxGetAppPath() + "Temp";
            if (System.IO.Directory.Exists(path))
            {
                // Only files directly inside the folder are deleted. Subfolders and their contents
                // remain.
                string[] files = System.IO.Directory.GetFiles(path);
                foreach (string item in files)
                {
                    System.IO.File.Delete(item);
                }
            }

            // The message is shown whether or not the folder existed.
            G_AppGlobal.Lang.InfMsg("TfrmConfigSoftware_btnClearBufferClick",
                "已清空");
        }
        


        #region protected override void Dispose(bool disposing)
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        #region private void InitializeComponent()
        /// <summary>
        /// Each BeginInit and SuspendLayout near the top is paired with an EndInit and ResumeLayout
        /// at the end, so the properties set between them take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDataSaveDay = new System.Windows.Forms.Label();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new System.Windows.Forms.Label();
            this.edtDataSaveDay = new DevExpress.XtraEditors.SpinEdit();
            this.lblDirDataFile2 = new System.Windows.Forms.Label();
            this.btnDirDataFile = new DevExpress.XtraEditors.SimpleButton();
            this.edtDirDataFile = new DevExpress.XtraEditors.TextEdit();
            this.lblDirDataFile = new System.Windows.Forms.Label();
            this.lblTXErrChlON = new System.Windows.Forms.Label();
            this.cbbTXErrChlON = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearBuffer = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDataSaveDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDirDataFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTXErrChlON.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDataSaveDay
            // 
            this.lblDataSaveDay.AutoSize = true;
            this.lblDataSaveDay.Location = new System.Drawing.Point(91, 38);
            this.lblDataSaveDay.Name = "lblDataSaveDay";
            this.lblDataSaveDay.Size = new System.Drawing.Size(19, 14);
            this.lblDataSaveDay.TabIndex = 1;
            this.lblDataSaveDay.Text = "天";
            this.lblDataSaveDay.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.Controls.Add(this.groupControl1);
            this.pnlWork.Controls.Add(this.lblDirDataFile2);
            this.pnlWork.Controls.Add(this.btnDirDataFile);
            this.pnlWork.Controls.Add(this.edtDirDataFile);
            this.pnlWork.Controls.Add(this.lblDirDataFile);
            this.pnlWork.Controls.Add(this.lblTXErrChlON);
            this.pnlWork.Controls.Add(this.cbbTXErrChlON);
            this.pnlWork.Location = new System.Drawing.Point(10, 10);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Padding = new System.Windows.Forms.Padding(3);
            this.pnlWork.Size = new System.Drawing.Size(444, 254);
            this.pnlWork.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.edtDataSaveDay);
            this.groupControl1.Controls.Add(this.lblDataSaveDay);
            this.groupControl1.Location = new System.Drawing.Point(10, 7);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(420, 86);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "数据文件存在时长";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(129, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 52);
            this.label1.TabIndex = 12;
            this.label1.Text = "数据文件在指定天数后自动删除，以释放磁盘空间。";
            // 
            // edtDataSaveDay
            // 
            this.edtDataSaveDay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtDataSaveDay.Location = new System.Drawing.Point(20, 35);
            this.edtDataSaveDay.Name = "edtDataSaveDay";
            this.edtDataSaveDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtDataSaveDay.Properties.IsFloatValue = false;
            this.edtDataSaveDay.Properties.Mask.EditMask = "N00";
            this.edtDataSaveDay.Properties.NullText = "0";
            this.edtDataSaveDay.Size = new System.Drawing.Size(66, 20);
            this.edtDataSaveDay.TabIndex = 2;
            // 
            // lblDirDataFile2
            // 
            this.lblDirDataFile2.AutoSize = true;
            this.lblDirDataFile2.Location = new System.Drawing.Point(169, 177);
            this.lblDirDataFile2.Name = "lblDirDataFile2";
            this.lblDirDataFile2.Size = new System.Drawing.Size(151, 14);
            this.lblDirDataFile2.TabIndex = 10;
            this.lblDirDataFile2.Text = "提示：空值，使用默认位置";
            // 
            // btnDirDataFile
            // 
            this.btnDirDataFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDirDataFile.Location = new System.Drawing.Point(410, 196);
            this.btnDirDataFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDirDataFile.Name = "btnDirDataFile";
            this.btnDirDataFile.Size = new System.Drawing.Size(20, 23);
            this.btnDirDataFile.TabIndex = 3;
            this.btnDirDataFile.Text = "...";
            this.btnDirDataFile.Click += new System.EventHandler(this.btnDirDataFile_Click);
            // 
            // edtDirDataFile
            // 
            this.edtDirDataFile.Location = new System.Drawing.Point(10, 197);
            this.edtDirDataFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.edtDirDataFile.Name = "edtDirDataFile";
            this.edtDirDataFile.Size = new System.Drawing.Size(390, 20);
            this.edtDirDataFile.TabIndex = 2;
            // 
            // lblDirDataFile
            // 
            this.lblDirDataFile.AutoSize = true;
            this.lblDirDataFile.Location = new System.Drawing.Point(10, 177);
            this.lblDirDataFile.Name = "lblDirDataFile";
            this.lblDirDataFile.Size = new System.Drawing.Size(127, 14);
            this.lblDirDataFile.TabIndex = 7;
            this.lblDirDataFile.Text = "指定数据文件保存位置";
            // 
            // lblTXErrChlON
            // 
            this.lblTXErrChlON.AutoSize = true;
            this.lblTXErrChlON.Location = new System.Drawing.Point(10, 111);
            this.lblTXErrChlON.Name = "lblTXErrChlON";
            this.lblTXErrChlON.Size = new System.Drawing.Size(139, 14);
            this.lblTXErrChlON.TabIndex = 6;
            this.lblTXErrChlON.Text = "通讯断开，设备处理方式";
            // 
            // cbbTXErrChlON
            // 
            this.cbbTXErrChlON.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbTXErrChlON.EditValue = "不处理";
            this.cbbTXErrChlON.Location = new System.Drawing.Point(10, 131);
            this.cbbTXErrChlON.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbbTXErrChlON.Name = "cbbTXErrChlON";
            this.cbbTXErrChlON.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbTXErrChlON.Properties.Items.AddRange(new object[] {
            "不处理",
            "设备OFF"});
            this.cbbTXErrChlON.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbTXErrChlON.Size = new System.Drawing.Size(420, 20);
            this.cbbTXErrChlON.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(298, 270);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(379, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClearBuffer
            // 
            this.btnClearBuffer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearBuffer.Location = new System.Drawing.Point(10, 270);
            this.btnClearBuffer.Name = "btnClearBuffer";
            this.btnClearBuffer.Size = new System.Drawing.Size(75, 23);
            this.btnClearBuffer.TabIndex = 3;
            this.btnClearBuffer.Text = "清空缓存";
            this.btnClearBuffer.Click += new System.EventHandler(this.btnClearBuffer_Click);
            // 
            // FormConfigSoftware
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 304);
            this.Controls.Add(this.btnClearBuffer);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlWork);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FormConfigSoftware";
            this.Text = "系统配置";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDataSaveDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDirDataFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTXErrChlON.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
