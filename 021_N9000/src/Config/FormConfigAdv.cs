/*
 * Dialog for the communication settings. The constructor labels the interval field, builds the
 * blue hint text, and fills the editors from stored settings through MgrData(true); the interval
 * spinner is locked while the host is connected. OK runs CheckTJ, then MgrData(false) writes the
 * editors back to storage and FIsUpdate is set before the dialog closes. Cancel closes without
 * writing. MgrData serves both directions, so any field added to one branch of a block needs a
 * matching line in the other.
 */
using CPub;
using DevExpress.XtraEditors;
using FenveDor;
using System;
using System.Text;
using System.Windows.Forms;

namespace N9000.Config
{
    internal partial class FormConfigAdv : TCustomDlgFormV2
    {
        public FormConfigAdv()
        {
            InitializeComponent();
            PutLabelHint();

            // Rewrites the designer caption of the interval label with the "([TMS])" argument
            // before anything reads that label; CheckTJ later uses the label for its error text.
            lblSleepCLK.Text = PubTypes.PutReplaceDWCaption(lblSleepCLK.Text, "([TMS])");

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(LangMRs.FormConfigAdv_Hint1);
            sb.AppendLine(LangMRs.FormConfigAdv_Hint2);
            sb.AppendLine(LangMRs.FormConfigAdv_Hint3);
            lblFormHint.Text = sb.ToString();

            MgrData(true);

            // The spinner is only disabled, not cleared, so MgrData(false) still writes its loaded
            // value back unchanged.
            if (G_AppGlobal.AfxHostObj.Connected)
            {
                edtSleepCLK.Enabled = false;
            }

        }

        private void MgrData(bool ARead)
        {
            if (ARead)
            {
                edtSleepCLK.Value = TAppPublic.GetSpeedCLK();

                edtTXReadTimeout.Text = TAppPublic.GetSDKLanTimeout().ToString();
                edtTXResendNum.Text = TAppPublic.GetSDKResentNum().ToString();
            }
            else
            {
                // IsFloatValue is false and the mask is "N00", so the value is normally whole and
                // Convert.ToInt32 keeps it unchanged.
                TAppPublic.PutSpeedCLK(Convert.ToInt32(edtSleepCLK.Value));

                // -99 is handed to GetEdtValueInt as the fallback for each text field.
                TAppPublic.SetSDKResentNum(TAppDevExpress.GetEdtValueInt(edtTXResendNum, -99));
                TAppPublic.SetSDKLanTimeout(TAppDevExpress.GetEdtValueInt(edtTXReadTimeout, -99));
            }

            if (ARead)
            {
                chkDisableChkRange.Checked = CPubBattery.Config.AfxAppConfig.DisableChkRange;
            }
            else
            {
                CPubBattery.Config.AfxAppConfig.DisableChkRange = chkDisableChkRange.Checked;
                // Runs after the flag is assigned, so this call sees the new checkbox state.
                CPubBattery.Config.AfxAppConfig.MgrCS(false);
            }
        }

        private bool CheckTJ()
        {
            Boolean result = false;

            // -99 is the fallback given to StrToIntDef, so any result below zero, including that
            // fallback, shows the label text with the error and keeps the dialog open.
            if (PublicSys.StrToIntDef(edtSleepCLK.Text, -99) < 0)
            {
                String strMsg = GetLabelHint(lblSleepCLK) + PubTypes.NewLines + TAppPublic.C_Error;
                PublicSys.InfMsg(strMsg);
                return result;
            }

            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
                return;

            MgrData(false);

            FIsUpdate = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
