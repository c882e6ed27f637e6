/*
 * Software settings dialog. The constructor loads the current AfxAppConfig values into the
 * controls through UpdateToCtrl(true). OK runs CheckTJ and, only if every check passes, writes the
 * controls back and persists them through UpdateToCtrl(false), sets FIsUpdate and closes. Cancel
 * closes without writing anything. The folder button fills the data directory box, and the
 * clear-buffer button empties the application's Temp folder.
 */
namespace N6900.Config
{
    using System;
    using System.Windows.Forms;
    using FenveDor;
    using CPub;

    /// <summary>
    /// 软件设置窗口类库
    /// </summary>
    public partial class FormConfigSoftware : TCustomDlgFormV2
    {
        /// <summary>
        /// Initializes a new instance of the FormConfigSoftware class.
        /// </summary>
        public FormConfigSoftware()
        {
            InitializeComponent();
            // Appends the result of PutReplaceDWCaption on the fixed "([TMS])" text to the
            // designer caption of the interval label.
            lblDatFileInterval.Text = lblDatFileInterval.Text + PubTypes.PutReplaceDWCaption("([TMS])", "");
            // Runs after InitializeComponent because it writes into the controls created there.
            UpdateToCtrl(true);
        }

        /// <summary>
        /// Determines whether to update to ctrl or not.
        /// </summary>
        /// <param name="AToCtrl">The AToCtrl<see cref="bool"/></param>
        private void UpdateToCtrl(bool AToCtrl)
        {
            if (AToCtrl) // 数据读到界面
            {
                edtDataSaveDay.Value = AfxAppConfig.DataSaveDay;
                cbbTXErrChlON.SelectedIndex = AfxAppConfig.TXErrChlON;
                var custom = AfxAppConfig.CustomDirData;
                // When no custom directory is stored, the text box keeps its designer text.
                if (custom != "")
                {
                    edtDirDataFile.Text = custom;
                }

                edtDatFileInterval.Value = AfxAppConfig.SaveDataTime;
                edtDatFileLen.Value = AfxAppConfig.DataFileLen;
            }
            else // 界面数据写到数据
            {
                // The spin editors use an integer mask with IsFloatValue off, so these conversions
                // take whole numbers.
                AfxAppConfig.DataSaveDay = Convert.ToInt32(edtDataSaveDay.Value);
                AfxAppConfig.TXErrChlON = cbbTXErrChlON.SelectedIndex;
                // Trimmed the same way as in CheckTJ, so the path that was validated is the path
                // that is stored.
                AfxAppConfig.CustomDirData = edtDirDataFile.Text.Trim();
                AfxAppConfig.SaveDataTime = Convert.ToInt32(edtDatFileInterval.Value);
                AfxAppConfig.DataFileLen = Convert.ToInt32(edtDatFileLen.Value);
                // Called only after every field is assigned, so one write persists all of them
                // together.
                AfxAppConfig.WriteCS();
            }
        }

        /// <summary>
        /// The CheckTJ
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        private bool CheckTJ()
        {
            bool result = false;
            // Checks run in order, and the first failure shows its message and returns false. Only
            // the save-day and file-length failures move focus to their editor.
            if (edtDataSaveDay.Value <= 0)
            {
                PublicSys.InfMsg(LangMRs.FormConfigSoftware_CheckTJ);
                edtDataSaveDay.Focus();
                return result;
            }

            string dirDataFile = edtDirDataFile.Text.Trim();
            // An empty directory passes. A non-empty path must already exist, because it is not
            // created here.
            if ((dirDataFile != "") && (!System.IO.Directory.Exists(dirDataFile)))
            {
                PublicSys.InfMsg(LangMRs.FormConfigSoftware_CheckTJ2);
                return result;
            }

            if (edtDatFileInterval.Value < 1000)
            {
                // For example, 999 fails, and the message ends with "(1000)".
                PublicSys.InfMsg(LangMRs.FormConfigSoftware_CheckTJ3 + string.Format("({0})", 1000));
                return result;
            }

            if (edtDatFileLen.Value <= 0)
            {
                PublicSys.InfMsg(LangMRs.FormConfigSoftware_CheckTJ4);
                edtDatFileLen.Focus();
                return result;
            }

            result = true;
            return result;
        }

        /// <summary>
        /// The btnCancel_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The btnOK_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
            {
                return;
            }

            // Runs only after validation, so invalid values never reach AfxAppConfig.
            UpdateToCtrl(false);
            // Inherited flag that records that the settings were changed and saved.
            FIsUpdate = true;
            Close();
        }

        /// <summary>
        /// The btnDirDataFile_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void btnDirDataFile_Click(object sender, EventArgs e)
        {
            var folder = new FolderBrowserDialog();
            folder.Description = LangMRs.FormConfigSoftware_btnDirDataFile_Click;
            // If the browser is cancelled, the current directory text is left unchanged.
            if (folder.ShowDialog() == DialogResult.OK)
            {
                edtDirDataFile.Text = folder.SelectedPath.Trim();
            }
        }

        /// <summary>
        /// The btnClearBuffer_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void btnClearBuffer_Click(object sender, EventArgs e)
        {
            string tempPath = PublicSys.afxGetAppPath() + "Temp";
            if (System.IO.Directory.Exists(tempPath))
            {
                // GetFiles lists only top-level files, so subfolders and their contents are kept.
                string[] filenames = System.IO.Directory.GetFiles(tempPath);
                foreach (var filename in filenames)
                {
                    System.IO.File.Delete(filename);
                }
            }
            // Shown even when the Temp folder does not exist and nothing was deleted.
            PublicSys.InfMsg(LangMRs.TfrmConfigSoftware_btnClearBufferClick);
        }
    }
}
