/*
 * Edits general software settings held in AfxAppConfig: the number of days to keep data, the
 * TXErrChlON option and an optional custom data folder. The constructor loads them into the
 * controls with UpdateToCtrl(true). OK runs CheckTJ, then UpdateToCtrl(false) writes them back and
 * persists them through MgrCS(false) before setting FIsUpdate. A separate button deletes the files
 * in the Temp folder under the application path.
 */
using CPub;
using CPubBattery.Config;
using FenveDor;
using System;
using System.IO;
using System.Windows.Forms;

namespace N8330.Config
{
    internal partial class FormConfigSoftware : TCustomDlgFormV2
    {
        public FormConfigSoftware()
        {
            InitializeComponent();

            UpdateToCtrl(true);
        }

        void UpdateToCtrl(Boolean AToCtrl)
        {
            String L_S;

            if (AToCtrl)
            {
                edtDataSaveDay.Value = AfxAppConfig.DataSaveDay;
                // The stored value is used directly as the combo index, so 0 and 1 select the two
                // items loaded from resources.
                cbbTXErrChlON.SelectedIndex = (int)AfxAppConfig.TXErrChlON;

                L_S = AfxAppConfig.CustomDirData;
                // An empty stored folder leaves the edit with its designer text.
                if (L_S != "") edtDirDataFile.Text = L_S;
            }
            else
            {
                AfxAppConfig.DataSaveDay = Convert.ToInt32(edtDataSaveDay.Value);
                AfxAppConfig.TXErrChlON = cbbTXErrChlON.SelectedIndex;
                // The folder is stored trimmed; an empty value passes CheckTJ and is saved as an
                // empty string.
                AfxAppConfig.CustomDirData = edtDirDataFile.Text.Trim();

                AfxAppConfig.MgrCS(false);
            }
        }

        Boolean CheckTJ()
        {
            Boolean Result = false;
            String L_S;

            // Zero or negative day counts are refused, and focus returns to the spin edit.
            if (edtDataSaveDay.Value <= 0)
            {
                PublicSys.InfMsg(LangMRs.FormConfigSoftware_CheckTJ);
                edtDataSaveDay.Focus();
                return Result;
            }

            L_S = edtDirDataFile.Text.Trim();
            // A blank folder is accepted, but a non-blank one must already exist on disk.
            if (L_S != "" && !Directory.Exists(L_S))
            {
                PublicSys.InfMsg(LangMRs.FormConfigSoftware_CheckTJ2);
                return Result;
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

            L_F.Description = LangMRs.FormConfigSoftware_btnDirDataFile_Click;

            if (L_F.ShowDialog() == DialogResult.OK)
            {
                edtDirDataFile.Text = L_F.SelectedPath.Trim();
            }
        }

        private void btnClearBuffer_Click(object sender, EventArgs e)
        {
            string SourcePath;

            SourcePath = $@"{PublicSys.afxGetAppPath()}Temp";

            if (Directory.Exists(SourcePath))
            {
                // Only files directly in Temp are deleted and subfolders stay. The done message is
                // shown even when Temp does not exist.
                string[] files = Directory.GetFiles(SourcePath);

                foreach (string file in files)
                {
                    File.Delete(file);
                }
            }

            PublicSys.InfMsg(LangMRs.TfrmConfigSoftware_btnClearBufferClick);
        }

    }
}
