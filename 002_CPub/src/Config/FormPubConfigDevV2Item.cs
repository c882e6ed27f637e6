/*
 * Edits one card's LAN IP and system ID for the list form. That form calls UpdateToCtrl(card,
 * true) to fill the fields, then ShowDialog, then UpdateToCtrl(card, false) to copy the values
 * back if IsUpdate is set. OK sets FIsUpdate only after CheckTJ accepts the input; Cancel closes
 * without setting it.
 */
using System;
using System.Windows.Forms;
using FenveDor;

namespace CPub.Config
{
    internal partial class FormPubConfigDevV2Item : TCustomDlgFormV2,
        IPubConfigDevV2Item
    {
        /// <summary>
        /// A new card starts with an empty IP, which must be filled in before OK succeeds, and
        /// SysID 160.
        /// </summary>
        public FormPubConfigDevV2Item()
        {
            InitializeComponent();
            PutLabelHint();
            LanIP = "";
            SysID = 160;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CheckTJ() == false)
            {
                return;
            }
            FIsUpdate = true;
            Close();
        }

        private int SysID
        {
            // 0 is passed as the StrToIntDef default, and CheckTJ rejects values of 0 or below.
            get { return PublicSys.StrToIntDef(edtSysID.Text, 0); }
            set { edtSysID.Text = value.ToString(); }
        }
        private string LanIP
        {
            get { return edtLanIP.Text.Trim(); }
            set { edtLanIP.Text = value; }
        }
        public void UpdateToCtrl(TN8KCard AObj, bool AToCtrl)
        {
            if (AToCtrl)
            {
                LanIP = AObj.LanIP;
                SysID = AObj.SysID;
            }else{
                AObj.LanIP = LanIP;
                AObj.SysID = SysID;
            }
        }
        /// <summary>
        /// Checks the trimmed IP first, then the system ID, and reports only the first failing
        /// field.
        /// </summary>
        private bool CheckTJ()
        {
            bool Result = false;
            if (string.IsNullOrEmpty(LanIP))
            {
                PublicSys.InfMsg(GetLabelHint(lblLanIP) + PubTypes.NewLines + TAppPublic.C_Error);
                return Result;
            }
            if (SysID <= 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSysID) + PubTypes.NewLines + TAppPublic.C_Error);
                return Result;
            }
            return true;
        }

        /// <summary>
        /// The explicit interface member forwards to the base ShowDialog, so callers holding the
        /// interface get the modal result.
        /// </summary>
        DialogResult IPubConfigDevV2Item.ShowDialog()
        {
            return base.ShowDialog();
        }
    }
}
