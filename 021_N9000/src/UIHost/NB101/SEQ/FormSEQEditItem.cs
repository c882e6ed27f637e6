/*
 * A modal dialog for editing one SEQ step's five numeric settings: SetV, SetA, SetA2, SetR and
 * OnTime. The caller fills the editors with PutData, shows the form, and afterwards copies the
 * values back with GetData. Both calls go through MgrData, which moves values between a
 * TSEQStepItem and the five typed properties; each property parses or formats the text of its own
 * TextEdit. OK runs CheckTJ, sets FIsUpdate and closes. Cancel closes without setting it.
 */
using CPub;
using System;
using System.Windows.Forms;
using static CPub.Lang.TNLangV2Func;

namespace N9000.UIHost.NB101.SEQ
{
    partial class FormSEQEditItem : TCustomDlgFormV2
    {
        public FormSEQEditItem()
        {
            InitializeComponent();

            // The unit suffixes are appended only after InitializeComponent has applied the
            // resource captions, so each label shows its resource text followed by its unit.
            PutLabelHint();
            lblSetV.Text = lblSetV.Text + G_AppGlobal.GetDWV(true);
            lblSetA.Text = lblSetA.Text + G_AppGlobal.GetDWA(true);
            lblSetA2.Text = lblSetA2.Text + G_AppGlobal.GetDWA(true);
            lblSetR.Text = lblSetR.Text + G_AppGlobal.GetInRDW(true);
            lblOnTime.Text = lblOnTime.Text + FenveDor.PubTypes.PutReplaceDWCaption("([TS])", "");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // CheckTJ currently returns true, so OK always reaches the lines that set FIsUpdate
            // and close the form.
            if (!CheckTJ())
            {
                return;
            }

            FIsUpdate = true;
            this.Close();
        }

        public void PutData(TSEQStepItem AItem)
        {
            MgrData(true, AItem);
        }

        public void GetData(TSEQStepItem AItem)
        {
            MgrData(false, AItem);
        }

        /// <summary>
        /// ARead true copies item values into the editors (PutData), and false copies the editors
        /// into the item (GetData). A null item is handled only on the read path, where it loads
        /// defaults of 1.0 for V, A, A2 and OnTime and 0.0 for R. GetData needs a non-null item.
        /// </summary>
        private void MgrData(bool ARead, TSEQStepItem AItem)
        {
            if (ARead)
            {
                if (AItem != null)
                {
                    SetV = AItem.SetV;
                    SetA = AItem.SetA;
                    SetA2 = AItem.SetA2;
                    SetR = AItem.SetR;
                    SetOnTime = AItem.OnTime;
                }
                else
                {
                    SetV = 1.0;
                    SetA = 1.0;
                    SetA2 = 1.0;
                    SetR = 0.0;
                    SetOnTime = 1.0;
                }
            }
            else
            {
                AItem.SetV = SetV;
                AItem.SetA = SetA;
                AItem.SetA2 = SetA2;
                AItem.SetR = SetR;
                // Only OnTime is rounded, to three decimals: 1.23456 is stored as 1.235.
                AItem.OnTime = Math.Round(SetOnTime, 3);
            }
        }

        /// <summary>
        /// 检查填写的条件符合条件
        /// </summary>
        /// <returns>true，符合条件</returns>
        private bool CheckTJ()
        {
            return true;
        }

        /// <summary>
        /// Each of the five properties below reads its editor through StrToFloatDef with -99.0 as
        /// the fallback value, and writes the editor with double.ToString().
        /// </summary>
        public double SetOnTime
        {
            get
            {
                return FenveDor.PublicSys.StrToFloatDef(edtOnTime.Text, -99.0);
            }
            set
            {
                edtOnTime.Text = value.ToString();
            }
        }

        public double SetA
        {
            get
            {
                return FenveDor.PublicSys.StrToFloatDef(edtSetA.Text, -99.0);
            }
            set
            {
                edtSetA.Text = value.ToString();
            }
        }

        public double SetA2
        {
            get
            {
                return FenveDor.PublicSys.StrToFloatDef(edtSetA2.Text, -99.0);
            }
            set
            {
                edtSetA2.Text = value.ToString();
            }
        }

        public double SetR
        {
            get
            {
                return FenveDor.PublicSys.StrToFloatDef(edtSetR.Text, -99.0);
            }
            set
            {
                edtSetR.Text = value.ToString();
            }
        }

        public double SetV
        {
            get
            {
                return FenveDor.PublicSys.StrToFloatDef(edtSetV.Text, -99.0);
            }
            set
            {
                edtSetV.Text = value.ToString();
            }
        }
    }
}
