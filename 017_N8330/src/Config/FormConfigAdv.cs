/*
 * Edits two advanced settings: the sleep clock value, read and written through the TAppPublic
 * speed-CLK methods, and the RDAvgInterval index picked from a four-entry combo box. The
 * constructor fills the combo before MgrData(true) loads the stored values, so the stored index
 * has an item to select. OK runs CheckTJ, then MgrData(false) writes the values back and persists
 * them through AfxAppConfig.MgrCS(false), sets FIsUpdate and closes. Cancel closes without writing
 * anything.
 */
using FenveDor;
using CPub;
using System;
using System.Windows.Forms;
using CPubBattery.Config;

namespace N8330.Config
{
    internal partial class FormConfigAdv : TCustomDlgFormV2
    {
        //=============Init    
        public FormConfigAdv()
        {
            InitializeComponent();

            PutLabelHint();

            lblSleepCLK.Text = PubTypes.PutReplaceDWCaption(lblSleepCLK.Text, "([TMS])");

            // The order of the items sets what RDAvgInterval stores: index 0 is RDInterval_1 and
            // index 3 is the entry shown with (500ms).
            cbbRDInterval.Properties.Items.Clear();
            cbbRDInterval.Properties.Items.Add(LangMRs.RDInterval_1);
            cbbRDInterval.Properties.Items.Add($"{LangMRs.RDInterval_2}(10ms)");
            cbbRDInterval.Properties.Items.Add($"{LangMRs.RDInterval_3}(120ms)");
            cbbRDInterval.Properties.Items.Add($"{LangMRs.RDInterval_4}(500ms)");
            cbbRDInterval.SelectedIndex = 0;

            MgrData(true);

            // While the host is connected both editors are read-only, so OK saves the loaded
            // values unchanged.
            if (G_AppGlobal.AfxHostObj.Connected)
            {
                edtSleepCLK.Enabled = false;
                cbbRDInterval.Enabled = false;
            }
        }

        void MgrData(bool ARead)
        {
            if (ARead)
            {
                edtSleepCLK.Value = TAppPublic.GetSpeedCLK();

                cbbRDInterval.SelectedIndex = AfxAppConfig.RDAvgInterval;
            }
            else
            {
                TAppPublic.PutSpeedCLK(Convert.ToInt32(edtSleepCLK.Value));

                AfxAppConfig.RDAvgInterval = cbbRDInterval.SelectedIndex;

                AfxAppConfig.MgrCS(false);
            }
        }

        Boolean CheckTJ()
        {
            Boolean Result = false;

            // Only negative values are refused; zero passes.
            if (edtSleepCLK.Value < 0)
            {
                PublicSys.InfMsg($"{GetLabelHint(lblSleepCLK)},{TAppPublic.C_Error}");
                return Result;
            }

            if (cbbRDInterval.SelectedIndex < 0)
            {
                PublicSys.InfMsg($"{GetLabelHint(lblRDInterval)},{TAppPublic.C_Error}");
                return Result;
            }

            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ()) return;

            MgrData(false);

            FIsUpdate = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
