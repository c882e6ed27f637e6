/*
 * Dialog that edits three settings: a whole-number spin value, a multi-port flag and a one-key
 * flag. The constructor fills the controls through MgrData(true). OK runs CheckTJ, writes the
 * controls back through MgrData(false), sets FIsUpdate and closes, while Cancel closes without
 * writing anything.
 */
using CPub;
using FenveDor;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace N61100.Config
{
    internal partial class FormConfigAdv : TCustomDlgFormV2
    {
        public FormConfigAdv()
        {
            InitializeComponent();

            PutLabelHint();
            lblSleepCLK.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblSleepCLK.Text, "([TMS])");

            MgrData(true);
            // While the host object is connected the spin edit is locked, so OK writes back the
            // value that was loaded when the dialog opened.
            if (G_AppGlobal.AfxHostObj.Connected)
            {
                edtSleepCLK.Enabled = false;
            }

            chkOnekeyONOFF.Visible = G_AppGlobal.IsN61100;
        }

        private void MgrData(bool ARead)
        {
            if (ARead)
            {
                edtSleepCLK.Value = TAppPublic.GetSpeedCLK();
                chkEnabledMultiPort.Checked = G_AppGlobal.MultiPort;
                chkOnekeyONOFF.Checked = AfxAppConfig.GetOneKeyON();
            }
            else
            {
                // IsFloatValue is false and the mask is N00, so the decimal Value already holds a
                // whole number before it is converted.
                TAppPublic.PutSpeedCLK(Convert.ToInt32(edtSleepCLK.Value));
                G_AppGlobal.MultiPort = chkEnabledMultiPort.Checked;
                // The global field is set first and then passed on to PutMultiPort.
                G_AppGlobal.PutMultiPort(G_AppGlobal.MultiPort);
                AfxAppConfig.PutOneKeyON(chkOnekeyONOFF.Checked);
            }
        }

        private bool CheckTJ()
        {
            bool Result = false;

            StringBuilder vStr = new StringBuilder();
            // Only negative values are rejected; zero passes.
            if (edtSleepCLK.Value < 0)
            {
                vStr.AppendLine(GetLabelHint(lblSleepCLK));
                vStr.Append(CPub.TAppPublic.C_Error);
                PublicSys.InfMsg(vStr.ToString());
                return Result;
            }

            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
            {
                return;
            }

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
