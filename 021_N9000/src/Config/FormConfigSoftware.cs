/*
 * A dialog that edits three application settings: the number of days data is kept, a two-choice
 * TXErrChlON option, and a custom data folder. The constructor copies the settings into the
 * controls. OK validates them with CheckTJ, writes them back and persists them through
 * MgrCS(false), then sets FIsUpdate. Cancel closes without writing anything. A separate button
 * deletes the files in the application's Temp folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CPub;
using FenveDor;

namespace N9000.Config {
    internal partial class FormConfigSoftware : TCustomDlgFormV2 {
        public FormConfigSoftware() {
            this.InitializeComponent();
            this.UpdateToCtrl(true);
        }

        /// <summary>
        /// AToCtrl true copies the config into the controls. False copies the controls into the
        /// config and saves it.
        /// </summary>
        private void UpdateToCtrl(bool AToCtrl) {
            if (AToCtrl) {
                this.edtDataSaveDay.Value = CPubBattery.Config.AfxAppConfig.DataSaveDay;

                this.cbbTXErrChlON.SelectedIndex =
                    CPubBattery.Config.AfxAppConfig.TXErrChlON;
                string s0 = CPubBattery.Config.AfxAppConfig.CustomDirData;
                // An empty CustomDirData leaves the edit box with its designer text.
                if (s0 != "") {
                    this.edtDirDataFile.Text = s0;
                }
            } else {
                CPubBattery.Config.AfxAppConfig.DataSaveDay = Convert.ToInt32(this.edtDataSaveDay.Value);
                CPubBattery.Config.AfxAppConfig.TXErrChlON =
                    this.cbbTXErrChlON.SelectedIndex;
                CPubBattery.Config.AfxAppConfig.CustomDirData = this.edtDirDataFile.Text.Trim();
                CPubBattery.Config.AfxAppConfig.MgrCS(false);
            }
        }

        private bool CheckTJ() {
            bool result = false;

            // Zero or negative day counts are refused. An empty folder is accepted and stored as
            // empty; a non-empty one must already exist.
            if (this.edtDataSaveDay.Value <= 0) {
                PublicSys.InfMsg(LangMRs.FormConfigSoftware_CheckTJ);
                this.edtDataSaveDay.Focus();
                return result;
            }

            string user_dir = this.edtDirDataFile.Text.Trim();
            if (user_dir != "") {
                if (!Directory.Exists(user_dir)) {
                    PublicSys.InfMsg(LangMRs.FormConfigSoftware_CheckTJ2);
                    return result;
                }
            }
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            if (!this.CheckTJ()) {
                return;
            }
            this.UpdateToCtrl(false);
            this.FIsUpdate = true;
            this.Close();
        }

        private void btnDirDataFile_Click(object sender, EventArgs e) {
            FolderBrowserDialog iDlg = new FolderBrowserDialog();
            iDlg.Description = LangMRs.FormConfigSoftware_btnDirDataFile_Click;
            if (iDlg.ShowDialog() == DialogResult.OK) {
                this.edtDirDataFile.Text = iDlg.SelectedPath.Trim();
            }
        }

        private void btnClearBuffer_Click(object sender, EventArgs e) {
            string s_dir = PublicSys.afxGetAppPath() + "Temp";
            if (Directory.Exists(s_dir)) {
                // Only the top-level files are deleted and subfolders stay. A locked file makes
                // File.Delete throw. The message is shown even when Temp does not exist.
                foreach (string s in Directory.GetFiles(s_dir)) {
                    File.Delete(s);
                }
            }

            PublicSys.InfMsg(LangMRs.TfrmConfigSoftware_btnClearBufferClick);
        }
    }
}
