/*
 * Dialog that edits one integer setting read with TAppPublic.GetSpeedCLK. The constructor loads
 * the value into the spin editor, and the editor is locked while the host is connected. OK rejects
 * a negative value with a message; otherwise it stores the value through PutSpeedCLK, sets
 * FIsUpdate and closes. Cancel closes without storing.
 */
using System;
using System.Text;
using CPub;
using DevExpress.XtraEditors;
using FenveDor;

namespace N1200.Config;

internal partial class FormConfigAdv : TCustomDlgFormV2
{
    public FormConfigAdv()
    {
        InitializeComponent();
        PutLabelHint();
        this.lblSleepCLK.Text = FenveDor.PubTypes.PutReplaceDWCaption(this.lblSleepCLK.Text, "([TMS])");

        MgrData(true);
        if (G_AppGlobal.AfxHostObj.Connected)
        {
            this.edtSleepCLK.Enabled = false;
        }
    }

    private void MgrData(bool ARead)
    {
        if (ARead)
        {
            edtSleepCLK.Value = TAppPublic.GetSpeedCLK();
        }
        else
        {
            TAppPublic.PutSpeedCLK(System.Convert.ToInt32(edtSleepCLK.Value));
        }
        AfxAppConfig.WriteCS();
    }

    private bool CheckTJ()
    {
        bool xCanComm = false;
        StringBuilder xSB = new StringBuilder();

        // Zero passes; only a negative value shows the label hint plus the error text and keeps
        // the dialog open.
        if (edtSleepCLK.Value < 0)
        {
            xSB.AppendLine(GetLabelHint(lblSleepCLK));
            xSB.Append(TAppPublic.C_Error);
            PublicSys.InfMsg(xSB.ToString());
            return xCanComm;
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
