/*
 * Edits three AfxAppConfig values: keep days, the TXErrChlON flag and a custom data folder.
 * UpdateToCtrl(true) copies them into the controls when the form opens. OK runs CheckTJ, then
 * UpdateToCtrl(false) stores the values and saves them with WriteCS, and FIsUpdate is set before
 * closing. Cancel closes without touching the config.
 */
using CPub;
using FenveDor;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace N3918.Config
{
    /// <summary>
    /// 软件设置: 数据保存天数, 通讯故障时是否关闭输出, 数据目录
    /// </summary>
    internal class FormConfigSoftware : TCustomDlgFormV2
    {
        private IContainer components;
        private LabelControl lblDataSaveDay;
        private SpinEdit edtDataSaveDay;
        private LabelControl lblTXErrChlON;
        private ComboBoxEdit cbbTXErrChlON;
        private LabelControl lblDirDataFile;
        private TextEdit edtDirDataFile;
        private SimpleButton btnDirDataFile;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public FormConfigSoftware()
        {
            InitializeComponent();
            PutLabelHint();
            // Loading in the constructor shows the stored values, not defaults, when the dialog
            // opens.
            UpdateToCtrl(true);
        }

        void UpdateToCtrl(Boolean AToCtrl)
        {
            if (AToCtrl)
            {
                edtDataSaveDay.Value = AfxAppConfig.DataSaveDay;
                // TXErrChlON is used directly as the combo index: item 0 is 0, item 1 is 1.
                cbbTXErrChlON.SelectedIndex = AfxAppConfig.TXErrChlON;
                edtDirDataFile.Text = AfxAppConfig.CustomDirData;
            }
            else
            {
                AfxAppConfig.DataSaveDay = Convert.ToInt32(edtDataSaveDay.Value);
                // The selected index is stored as the flag, the reverse of the load step, so item
                // 1 saves 1.
                AfxAppConfig.TXErrChlON = cbbTXErrChlON.SelectedIndex;
                // An empty string means no custom data folder was chosen.
                AfxAppConfig.CustomDirData = edtDirDataFile.Text.Trim();
                // Saving happens only here, after CheckTJ has passed, and writes all three values
                // at once.
                AfxAppConfig.WriteCS();
            }
        }

        Boolean CheckTJ()
        {
            // Keep days must be at least 1.
            if (edtDataSaveDay.Value <= 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblDataSaveDay) + "," + TAppPublic.C_Error);
                // Focus returns to the rejected field so it can be corrected at once.
                edtDataSaveDay.Focus();
                return false;
            }
            // A blank folder is allowed; a non-blank one must already exist.
            string L_S = edtDirDataFile.Text.Trim();
            // A typed folder that does not exist yet is rejected rather than created.
            if (L_S != "" && !Directory.Exists(L_S))
            {
                PublicSys.InfMsg(GetLabelHint(lblDirDataFile) + "," + TAppPublic.C_Error);
                return false;
            }
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ()) return;
            UpdateToCtrl(false);
            FIsUpdate = true;
            Close();
        }

        private void btnDirDataFile_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog L_F = new FolderBrowserDialog();
            L_F.Description = lblDirDataFile.Text;
            if (L_F.ShowDialog() == DialogResult.OK)
            {
                // A browsed path still goes through the existence check on OK.
                edtDirDataFile.Text = L_F.SelectedPath.Trim();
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
            components = new Container();
            lblDataSaveDay = new LabelControl();
            edtDataSaveDay = new SpinEdit();
            lblTXErrChlON = new LabelControl();
            cbbTXErrChlON = new ComboBoxEdit();
            lblDirDataFile = new LabelControl();
            edtDirDataFile = new TextEdit();
            btnDirDataFile = new SimpleButton();
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            // 
            // lblDataSaveDay
            // 
            lblDataSaveDay.Location = new System.Drawing.Point(15, 18);
            lblDataSaveDay.Name = "lblDataSaveDay";
            lblDataSaveDay.Size = new System.Drawing.Size(130, 14);
            lblDataSaveDay.Text = "数据保存天数";
            // 
            // edtDataSaveDay
            // 
            edtDataSaveDay.Location = new System.Drawing.Point(155, 15);
            edtDataSaveDay.Name = "edtDataSaveDay";
            edtDataSaveDay.Properties.IsFloatValue = false;
            edtDataSaveDay.Size = new System.Drawing.Size(120, 20);
            edtDataSaveDay.TabIndex = 0;
            // 
            // lblTXErrChlON
            // 
            lblTXErrChlON.Location = new System.Drawing.Point(15, 50);
            lblTXErrChlON.Name = "lblTXErrChlON";
            lblTXErrChlON.Size = new System.Drawing.Size(130, 14);
            lblTXErrChlON.Text = "停止时关闭输出";
            // 
            // cbbTXErrChlON
            // 
            cbbTXErrChlON.Location = new System.Drawing.Point(155, 47);
            cbbTXErrChlON.Name = "cbbTXErrChlON";
            cbbTXErrChlON.Properties.Items.AddRange(new object[] { "否", "是" });
            cbbTXErrChlON.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbbTXErrChlON.Size = new System.Drawing.Size(120, 20);
            cbbTXErrChlON.TabIndex = 1;
            // 
            // lblDirDataFile
            // 
            lblDirDataFile.Location = new System.Drawing.Point(15, 82);
            lblDirDataFile.Name = "lblDirDataFile";
            lblDirDataFile.Size = new System.Drawing.Size(130, 14);
            lblDirDataFile.Text = "数据目录";
            // 
            // edtDirDataFile
            // 
            edtDirDataFile.Location = new System.Drawing.Point(15, 102);
            edtDirDataFile.Name = "edtDirDataFile";
            edtDirDataFile.Size = new System.Drawing.Size(230, 20);
            edtDirDataFile.TabIndex = 2;
            // 
            // btnDirDataFile
            // 
            btnDirDataFile.Location = new System.Drawing.Point(250, 100);
            btnDirDataFile.Name = "btnDirDataFile";
            btnDirDataFile.Size = new System.Drawing.Size(25, 23);
            btnDirDataFile.TabIndex = 3;
            btnDirDataFile.Text = "...";
            btnDirDataFile.Click += new EventHandler(btnDirDataFile_Click);
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(119, 140);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.TabIndex = 4;
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(200, 140);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // FormConfigSoftware
            // 
            ClientSize = new System.Drawing.Size(290, 175);
            Controls.Add(lblDataSaveDay);
            Controls.Add(edtDataSaveDay);
            Controls.Add(lblTXErrChlON);
            Controls.Add(cbbTXErrChlON);
            Controls.Add(lblDirDataFile);
            Controls.Add(edtDirDataFile);
            Controls.Add(btnDirDataFile);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Name = "FormConfigSoftware";
            Text = "软件设置";
            ResumeLayout(false);
        }
    }
}
