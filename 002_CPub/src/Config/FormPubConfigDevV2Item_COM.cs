/*
 * A modal dialog for editing a TN8KCard's serial-port settings: port name, baud rate and system
 * ID. The constructor fills the port list with COM1 to COM20, sets defaults of system ID 160 and
 * baud 115200, and hides the parity row. UpdateToCtrl copies values between a card and the
 * controls in either direction. The OK button sets FIsUpdate and closes only after CheckTJ accepts
 * all three fields; Cancel closes without setting it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenveDor;
using CSTX;

namespace CPub.Config
{
    /// <summary>
    /// Contract for device-item dialogs: show modally, copy a card to or from the controls, and
    /// expose IsUpdate.
    /// </summary>
    internal interface IPubConfigDevV2Item
    {
        DialogResult ShowDialog();
        void UpdateToCtrl(TN8KCard AObj, bool AToCtrl);
        bool IsUpdate { get; }
    }

    internal partial class FormPubConfigDevV2Item_COM : TCustomDlgFormV2, IPubConfigDevV2Item
    {
        public FormPubConfigDevV2Item_COM()
        {
            InitializeComponent();

            PutLabelHint();

            LoadComName();
            SysID = 160;
            ComBoudrate = 115200;
            lblComCheck.Visible = false;
            cbbComCheck.Visible = false;

            EditComboudrate = true;
        }

        /// <summary>
        /// Explicit implementation, so a call through the interface reaches the base form's modal
        /// ShowDialog.
        /// </summary>
        DialogResult IPubConfigDevV2Item.ShowDialog()
        {
            return base.ShowDialog();
        }

        private void LoadComName()
        {
            cbbComName.Properties.Items.Clear();
            // Adds 20 entries, so index 0 is COM1 and index 19 is COM20.
            for (int i = 1; i <= 20; i++)
            {
                cbbComName.Properties.Items.Add(string.Format("COM{0}", i));
            }
            cbbComName.SelectedIndex = 0;
            edtComBoudrate.Text = "115200";
            cbbComCheck.Properties.Items.Clear();
            // LangID 0 gets one set of parity labels and any other value gets the English set;
            // both use the order None, Odd, Even.
            if (TAppPublic.LangID == 0)
            {
                cbbComCheck.Properties.Items.Add("无");
                cbbComCheck.Properties.Items.Add("奇校验");
                cbbComCheck.Properties.Items.Add("偶校验");
            }
            else
            {
                cbbComCheck.Properties.Items.Add("None");
                cbbComCheck.Properties.Items.Add("Odd");
                cbbComCheck.Properties.Items.Add("Even");
            }
            cbbComCheck.SelectedIndex = 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if(!CheckTJ())
                return;

            FIsUpdate = true;
            Close();
        }

        int SysID
        {
            // Empty or non-numeric text gives 0, which CheckTJ then rejects.
            get => PublicSys.StrToIntDef(edtSysID.Text, 0);
            set => edtSysID.Text = value.ToString();
        }

        string ComName
        {
            get => cbbComName.Text.Trim();
            set => cbbComName.Text = value;
        }

        int ComBoudrate
        {
            get => PublicSys.StrToIntDef(edtComBoudrate.Text, 0);
            set => edtComBoudrate.Text = value.ToString();
        }

        private bool FEditComboudrate;

        public bool EditComboudrate
        {
            get => FEditComboudrate;
            set
            {
                FEditComboudrate = value;
                edtComBoudrate.Enabled = value;
            }
        }

        /// <summary>
        /// Index 0 to 2 follows the None, Odd, Even order; UpdateToCtrl does not transfer this
        /// value.
        /// </summary>
        int ComCheck
        {
            get => cbbComCheck.SelectedIndex;
            set => cbbComCheck.SelectedIndex = value;
        }

        /// <summary>
        /// AToCtrl true loads the card into the controls; false writes the controls back into the
        /// card.
        /// </summary>
        public void UpdateToCtrl(TN8KCard AObj, bool AToCtrl)
        {
            if (AToCtrl)
            {
                ComName = AObj.ComName;
                ComBoudrate = AObj.ComBoudrate;
                SysID = AObj.SysID;
            }
            else
            {
                AObj.ComName = ComName;
                AObj.ComBoudrate = ComBoudrate;
                AObj.SysID = SysID;
            }
        }

        /// <summary>
        /// Checks run in the order port, baud, ID. The first failure shows that field's label with
        /// an error text and returns false. For example, a baud text of "abc" reads as 0 and is
        /// rejected.
        /// </summary>
        private bool CheckTJ()
        {
            bool Result = false;
            if (cbbComName.SelectedIndex < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblComName) + PubTypes.NewLines + TAppPublic.C_Error);
                return Result;
            }
            if (ComBoudrate <= 0)
            {
                PublicSys.InfMsg(GetLabelHint(lbltComBoudrate) + PubTypes.NewLines + TAppPublic.C_Error);
                return Result;
            }
            if (SysID <= 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSysID) + PubTypes.NewLines + TAppPublic.C_Error);
                return Result;
            }
            return true;
        }
    }
}
