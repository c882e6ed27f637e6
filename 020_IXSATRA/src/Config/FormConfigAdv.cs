/*
 * Loads the advanced settings into the editors when the dialog is built, and writes them back on
 * OK once `CheckTJ` passes. `MgrData` is the single read/write path for the speed clock, averaging
 * interval, SDK resend count and LAN timeout. `HostConnected` switches the dialog between two
 * modes: the sleep editor is enabled only while disconnected, and the reset button is shown only
 * while connected. The reset acts on the channels passed in through `PutChl`, so `PutChl` must be
 * called before the reset button is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPub;
using CPubBattery.Config;
using IXSATRA.Host;
using FenveDor;

namespace IXSATRA.Config {
    internal partial class FormConfigAdv : TCustomDlgFormV2 {
        /// <summary>
        /// Holds the millisecond value for each combo item, matched by position, so index 1
        /// ("Medi(120ms)") maps to 120.
        /// </summary>
        private List<int> FRDIntervalList;
        private TChlPageList FChlList;
        private bool FHostConnected;

        public FormConfigAdv() {
            this.InitializeComponent();
            PutLabelHint();
            this.lblSleepCLK.Text = PubTypes.PutReplaceDWCaption(this.lblSleepCLK.Text, "([TMS])");
            this.lblRDAvgInterval.Text = PubTypes.PutReplaceDWCaption(this.lblRDAvgInterval.Text, "([TMS])");

            this.FRDIntervalList = new List<int>();
            this.FChlList = new TChlPageList();

            // The combo items and `FRDIntervalList` must be added in the same order, because
            // `SelectedIndex` is used directly as an index into the list.
            this.FRDIntervalList.Clear();
            this.cbbRDAvgInterval.Properties.Items.Clear();
            this.cbbRDAvgInterval.Properties.Items.Add("Fast(10ms)");
            this.FRDIntervalList.Add(10);
            this.cbbRDAvgInterval.Properties.Items.Add("Medi(120ms)");
            this.FRDIntervalList.Add(120);
            this.cbbRDAvgInterval.Properties.Items.Add("Slow(480ms)");
            this.FRDIntervalList.Add(480);

            // Runs after both lists are filled so the stored interval can be matched to a combo
            // item.
            this.MgrData(true);
            // Goes through the property rather than the field, so `edtSleepCLK` is enabled and
            // `btnReset` is hidden from the start.
            this.HostConnected = false;

        }

        public bool HostConnected {
            get { return this.FHostConnected; }
            set {
                this.FHostConnected = value;
                this.edtSleepCLK.Enabled = !value;
                this.btnReset.Visible = value;
            }
        }

        /// <summary>
        /// Copies the entries into the dialog's own list; a null argument keeps the previous
        /// contents.
        /// </summary>
        public void PutChl(TChlPageList AList) {
            if (AList!= null) {
                this.FChlList.Clear();
                this.FChlList.AddRange(AList);
            }
            
        }

        /// <summary>
        /// With `ARead` true, values move from the settings into the editors; with false, they move
        /// back. A stored interval missing from the list (e.g. 300) gives `IndexOf` -1, so item 0
        /// (10 ms) is selected and then saved on OK.
        /// </summary>
        private void MgrData(bool ARead) {
            if (ARead) {
                this.edtSleepCLK.Value = TAppPublic.GetSpeedCLK();
                this.cbbRDAvgInterval.SelectedIndex = this.FRDIntervalList.IndexOf(AfxAppConfig.RDAvgInterval);
                if (this.cbbRDAvgInterval.SelectedIndex < 0) {
                    this.cbbRDAvgInterval.SelectedIndex = 0;
                }

            } else {
                TAppPublic.PutSpeedCLK(Convert.ToInt32(this.edtSleepCLK.Value));
                AfxAppConfig.RDAvgInterval = Convert.ToInt32(this.FRDIntervalList[this.cbbRDAvgInterval.SelectedIndex]);

                // Runs only on the save path, after `RDAvgInterval` has been assigned.
                AfxAppConfig.MgrCS(false);
            }

            if (ARead) {
                this.edtTXResendNum.Text = TAppPublic.GetSDKResentNum().ToString();
                this.edtTXReadTimeout.Text = TAppPublic.GetSDKLanTimeout().ToString();
            } else {
                // `CheckTJ` does not check these two text fields; their values are read here with
                // 3 and 500 passed as the second argument.
                TAppPublic.SetSDKResentNum(TAppDevExpress.GetEdtValueInt(this.edtTXResendNum, 3));
                TAppPublic.SetSDKLanTimeout(TAppDevExpress.GetEdtValueInt(this.edtTXReadTimeout, 500));

            }

        }

        /// <summary>
        /// Stops at the first failing check and shows its message. Text that is not a number parses
        /// as -99 and fails, as does a negative value, while 0 passes.
        /// </summary>
        private bool CheckTJ() {
            bool RetVal = false;

            if (PublicSys.StrToIntDef(this.edtSleepCLK.Text, -99) < 0) {
                PublicSys.InfMsg(this.GetLabelHint(this.lblSleepCLK) + PubTypes.NewLines + TAppPublic.C_Error);
                return RetVal;
            }
            if (this.cbbRDAvgInterval.SelectedIndex < 0) {
                PublicSys.InfMsg(this.GetLabelHint(this.lblRDAvgInterval) + PubTypes.NewLines + TAppPublic.C_Error);
                return RetVal;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e) {
            if (!this.CheckTJ()) {
                return;
            }
            this.MgrData(false);
            this.FIsUpdate = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// For each channel, the port is locked, 1 is written at 191, and the port is unlocked in
        /// `finally`, so it is released even if the write throws. With no channels, only the
        /// message appears. The dialog closes without setting `FIsUpdate`.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e) {
            G_AppGlobal.AfxHostObj.BeginCmd();
            foreach (TChlPage iPage in this.FChlList) {
                iPage.HostChl.LockPort();
                try {
                    iPage.HostChl.WriteInt(191, 1);
                } finally {
                    iPage.HostChl.UnlockPort();
                }
            }

            PublicSys.InfMsg(LangMRs.FormConfigAdv_btnReset_Click);
            Close();
        }
    }

}
