/*
 * Lets the user pick a stored load sequence file for a channel, edit the sequence files, start the
 * selected file and watch its step result. The combo list is built from the channel's sequence
 * files. The device stores the selected file as a 1-based number in a register: ReadValueRange
 * reads that number into the selection, and PutCmd writes the selection back to the device.
 * DoCapData locks the editing controls while the output is on and passes each capture of the same
 * mode to GetResult.
 */
using System;
using CPub;
using N69200.Host;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using N69200.UIHost.SEQ;
using FenveDor;
using System.Drawing;

namespace N69200.UIHost.MF
{
    internal partial class FrameMFSEQ : FrameCustomMF
    {
        private Color dPassColor;
        private int FRegRunFileBH;

        public FrameMFSEQ()
        {
            InitializeComponent();
            PutLabelHint();
            dPassColor = this.lblZHRetVal.ForeColor;
            ClearResult();
        }

        public override void PutModeFunc(N69200.APIInstrument.TDevModeFunc AValue)
        {
            base.PutModeFunc(AValue);
            // The same register number is used whatever the mode.
            FRegRunFileBH = 116;
        }

        private void BtnSEQ_Edit_Click(object sender, EventArgs e)
        {
            FormMgrSEQ AForm = new FormMgrSEQ();
            AForm.PutChl(FChl, null);
            AForm.PutFileBH(this.GetFileRunBH());
            AForm.ShowDialog();
            // The dialog may add or remove files, so the list is rebuilt. Rebuilding resets the
            // selection to 0, and the earlier index is then put back.
            int idx = this.cbbSEQFile.SelectedIndex;
            this.LoadSEQFileList();
            this.cbbSEQFile.SelectedIndex = idx;
        }

        public override void DoCapData(TRXTimeSlice AObj)
        {
            base.DoCapData(AObj);
            // The sequence cannot be edited or changed while AObj.IsON is set.
            BtnSEQ_Edit.Enabled = !AObj.IsON;
            cbbSEQFile.Enabled = !AObj.IsON;
            if (SameDevFunc(AObj))
            {
                GetResult(AObj);
            }
        }

        private void LoadSEQFileList()
        {
            TSEQMgr mgr = new TSEQMgr();
            mgr.LoadFormChl(this.FChl.DevID.GetCaption());
            this.cbbSEQFile.Properties.Items.Clear();
            for (int i = 0; i < mgr.List.Count; i++)
            {
                // Items are the file flag plus a 1-based number, for example three files give the
                // flag followed by 1, 2 and 3.
                this.cbbSEQFile.Properties.Items.Add(String.Format("{0}{1}", TSEQFile.FFileFlag, i + 1));
            }
            this.cbbSEQFile.SelectedIndex = 0;
        }

        public override void ReadValueRange()
        {
            if (FInitValueRange) return;
            if (!EnabledInitDevValue) return;
            LoadSEQFileList();
            {
                //文件保存编号
                Int32 s0;
                this.ReadInt(FRegRunFileBH, out s0);
                // The device number is 1-based, so 3 selects index 2. A stored 0 gives -1, which
                // is then changed to the first file.
                this.cbbSEQFile.SelectedIndex = s0 - 1;
                if (this.cbbSEQFile.SelectedIndex < 0)
                    this.cbbSEQFile.SelectedIndex = 0;
            }
            FInitValueRange = true;
        }

        public override void MgrData(bool ARead)
        {
        }

        public override bool PutCmd()
        {
            bool Result = false;

            // The result labels are cleared before the write, so the previous run's result is not
            // shown for the new start.
            this.ClearResult();
            {
                string sErr;
                if (!this.WriteInt(FRegRunFileBH, this.GetFileRunBH(), out sErr))
                {
                    _ChkRet(LangMRs.C_SEQFileName + PubTypes.NewLines + sErr);
                    return Result;
                }
            }
            MgrData(false);
            Result = true;
            return Result;
        }

        private void _ChkRet(string A1)
        {
            PublicSys.InfMsg(A1);
        }

        public override bool TryCheckTJ(ref string AHint)
        {
            bool Result = false;
            // Fails only when no file is selected, and the file number itself is not
            // range-checked.
            if (cbbSEQFile.SelectedIndex < 0)
            {
                AHint = String.Format("{0},{1}", LangMRs.C_SEQFileName, TAppPublic.C_Error);
                return Result;
            }

            Result = true;
            return Result;
        }

        public override void PutVisibleZHRet(bool AValue)
        {
            this.grpZHRet.Visible = AValue;
        }

        private void ClearResult()
        {
            this.lblZHRetVal.Text = "";
            this.lblZHRetStepVal.Text = "";
        }

        private void GetResult(TRXTimeSlice AObj)
        {
            TZHRetSlice ZHRetSlice = AObj.ZHRetOCP;
            if (ZHRetSlice == null) return;
            // A zero state means there is nothing to show, and the labels keep their current text.
            // Unlike the OCP frame, this updates the labels on every matching capture with a
            // nonzero state.
            if (ZHRetSlice.State == 0) return;

            int iStep;
            string sMsg = "";
            // Starts as the pass color, and GetSEQResult may change it through the ref parameter.
            Color fontColor = dPassColor;
            TChlPage.GetSEQResult(ZHRetSlice.State, out iStep, ref sMsg, ref fontColor);

            this.lblZHRetStepVal.Text = String.Format("STEP {0}", iStep);
            this.lblZHRetVal.ForeColor = fontColor;
            this.lblZHRetVal.Text = sMsg;
        }

        private int GetFileRunBH()
        {
            // Turns the 0-based selection into the device's 1-based number, for example index 0
            // gives 1.
            return cbbSEQFile.SelectedIndex + 1;
        }

    }
}
