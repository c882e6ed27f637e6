/*
 * Dialog that edits capacity, voltage, R and limit-current values of a TSOCStepItem, with unit
 * text from G_AppGlobal appended to each label. Callers fill it with PutData, show it, and after
 * OK (which validates and sets FIsUpdate) copy the values back with GetData. The four properties
 * read and write the text boxes directly, so the edits hold the only state.
 */
using FenveDor;
using System;
using IXSATRA.Host;

using System.Windows.Forms;

namespace IXSATRA.UIHost.SOC
{
    internal partial class FormSOCEditItem : CPub.TCustomDlgFormV2
    {
        public FormSOCEditItem()
        {
            InitializeComponent();
            PutLabelHint();
            lblSetCap.Text += G_AppGlobal.GetDWAh(true);
            lblSetV.Text += G_AppGlobal.GetDWV(true);
            lblSetR.Text += G_AppGlobal.GetInRDW(true);
            lblLimitA.Text += G_AppGlobal.GetDWA(true);
            // Start values shown when PutData is never called or is given null: capacity 1,
            // voltage 1, R 0, limit 1.
            SetCap = 1;
            SetV = 1;
            SetR = 0;
            SetLimitA = 1;
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // FIsUpdate is set only after every check passes, so a failed check leaves the dialog
            // open and not updated.
            if (!this.CheckTJ())
            {
                return;
            }
            this.FIsUpdate = true;
            Close();
        }

        public void PutData(TSOCStepItem AItem)
        {
            this.MgrData(true, AItem);
        }
        public void GetData(TSOCStepItem AItem)
        {
            this.MgrData(false, AItem);
        }

        /// <summary>
        /// ARead true copies the item into the edits, and false copies the edits into the item; a
        /// null item on read leaves the current text as is.
        /// </summary>
        private void MgrData(bool ARead, TSOCStepItem AItem)
        {
            if (ARead)
            {
                if (AItem != null)
                {
                    SetCap = AItem.Cap;
                    SetV = AItem.SetV;
                    SetR = AItem.SetR;
                    SetLimitA = AItem.LimitA;
                }
            }
            else
            {
                AItem.Cap = this.SetCap;
                AItem.SetV = this.SetV;
                AItem.SetR = this.SetR;
                AItem.LimitA = this.SetLimitA;
            }
        }
        
        private bool CheckTJ()
        {
            bool bRet = false;

            // The getters return -99 for text that does not parse, so the negative checks here
            // also reject unreadable input.
            if (SetCap < 0)
            {
                PublicSys.InfMsg(this.GetLabelHint(this.lblSetCap) + "," + CPub.TAppPublic.C_Error);
                return bRet;
            }
            if (SetV < 0)
            {
                PublicSys.InfMsg(this.GetLabelHint(this.lblSetV) + "," + CPub.TAppPublic.C_Error);
                return bRet;
            }
            if (SetR < 0)
            {
                PublicSys.InfMsg(this.GetLabelHint(this.lblSetR) + "," + CPub.TAppPublic.C_Error);
                return bRet;
            }
            // The limit is checked only while its edit is visible, so a hidden field is never
            // rejected.
            if (this.edtLimitA.Visible && SetLimitA < 0)
            {
                PublicSys.InfMsg(this.GetLabelHint(this.lblLimitA) + "," + CPub.TAppPublic.C_Error);
                return bRet;
            }

            return true;
        }
        
        public double SetLimitA
        {
            get
            {
                // Parses the current text on each read and gives -99 when the text cannot be read
                // as a number.
                return PublicSys.StrToFloatDef(this.edtLimitA.Text, -99);
            }
            set
            {
                this.edtLimitA.Text = value.ToString();
            }
        }

        public double SetV
        {
            get
            {
                return PublicSys.StrToFloatDef(this.edtSetV.Text, -99);
            }
            set
            {
                this.edtSetV.Text = value.ToString();
            }
        }
        public double SetR
        {
            get
            {
                return PublicSys.StrToFloatDef(this.edtSetR.Text, -99);
            }
            set
            {
                this.edtSetR.Text = value.ToString();
            }
        }
        public double SetCap
        {
            get
            {
                return PublicSys.StrToFloatDef(this.edtSetCap.Text, -99);
            }
            set
            {
                this.edtSetCap.Text = value.ToString();
            }
        }
    }
}
