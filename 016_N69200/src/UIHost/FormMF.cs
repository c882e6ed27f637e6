/*
 * Dialog that sets up one device mode function and starts it on one or more channels. PutMF picks
 * and docks the matching mode frame. PutChl then sets the target channels and the title, and reads
 * the current settings into the frame, so the two calls must come in that order. OK validates the
 * input, sends the commands to every channel and starts the tests.
 */
using N69200.APIInstrument;
using N69200.Host;
using N69200.UIHost.MF;
using System;
using System.Windows.Forms;

namespace N69200.UIHost
{
    internal partial class FormMF : CPub.TCustomDlgFormV2, IFormMF
    {
        /// <summary>
        /// Mode frame shown in pnlWork. It stays null for a mode with no case below, which leaves
        /// the panel empty and makes OK just close the dialog.
        /// </summary>
        private FrameCustomMF FFraMF;

        /// <summary>
        /// Target channels; all of them receive the same settings on OK.
        /// </summary>
        private TChlPageList FChlList;

        public FormMF()
        {
            this.InitializeComponent();
            this.FChlList = new TChlPageList();
        }

        public void PutMF(TDevModeFunc AMF)
        {
            this.FFraMF = null;
            // Related modes share one frame, which tells them apart through PutModeFunc.
            switch (AMF)
            {
                case TDevModeFunc.CC:
                case TDevModeFunc.CV:
                case TDevModeFunc.CR:
                case TDevModeFunc.CP:
                    this.FFraMF = new FrameMFCC();
                    break;
                case TDevModeFunc.CCD:
                case TDevModeFunc.CVD:
                case TDevModeFunc.CRD:
                case TDevModeFunc.CPD:
                    this.FFraMF = new FrameMFCCD();
                    break;
                case TDevModeFunc.Charge:
                    this.FFraMF = new FrameMFCharge();
                    break;
                case TDevModeFunc.Discharge:
                    this.FFraMF = new FrameMFDischarge();
                    break;
                case TDevModeFunc.ESR:
                    this.FFraMF = new FrameMFESR();
                    break;
                case TDevModeFunc.MPPT:
                    this.FFraMF = new FrameMFMPPT();
                    break;
                case TDevModeFunc.OCP:
                case TDevModeFunc.OPP:
                    this.FFraMF = new FrameMFOCP();
                    break;
                case TDevModeFunc.CVCC:
                case TDevModeFunc.CRCC:
                case TDevModeFunc.CPCC:
                    this.FFraMF = new FrameMFCVCC();
                    break;
                case TDevModeFunc.CVCR:
                    this.FFraMF = new FrameMFCVCR();
                    break;
                case TDevModeFunc.Sweep:
                    this.FFraMF = new FrameMFSweep();
                    break;
                case TDevModeFunc.CCDWAVE:
                    this.FFraMF = new FrameMFCCDWAVE();
                    break;
                case TDevModeFunc.SZ:
                    this.FFraMF = new FrameMFSZ();
                    break;
                case TDevModeFunc.SEQ:
                    this.FFraMF = new FrameMFSEQ();
                    break;
            }
            if (this.FFraMF != null)
            {
                this.FFraMF.PutModeFunc(AMF);
                // The frame's own put button and ZHRet display are hidden, since the dialog's OK
                // does the sending.
                this.FFraMF.PutVisiblePutBtn(false);
                this.FFraMF.PutVisibleZHRet(false);
                this.FFraMF.Parent = this.pnlWork;
                this.FFraMF.Dock = DockStyle.Fill;
            }
        }

        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            // If both arguments are given, AList replaces AChl.
            if (AChl != null)
            {
                FChlList.Clear();
                FChlList.Add(AChl);
            }
            if (AList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }
            if (this.FFraMF != null)
            {
                string re = NAPIConst.GetDevFuncLongStr(FFraMF.MF);
                if (FChlList.Count == 1)
                {
                    // Example: a single channel gives the long mode name followed by the channel
                    // caption in brackets. Several channels give the name alone.
                    re = re + "[" + FChlList[0].DevID.GetCaption() + "]";
                }
                Text = re;
                if (FChlList.Count > 0)
                {
                    // Settings are read from the first channel only.
                    FFraMF.Chl = FChlList[0];
                    FFraMF.ReadCS();
                }
            }
        }

        public bool VisiblePortName { get; set; }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (FFraMF != null)
            {
                // Nothing is sent if the frame's check fails, and the dialog stays open.
                if (!FFraMF.CheckTJ())
                {
                    return;
                }
                // The mode function is sent to every channel before any parameter command.
                for(int k = 0; k<FChlList.Count; k++)
                {
                    FFraMF.Chl = FChlList[k];
                    FFraMF.PutCmdDevFunc();
                }
                for (int i = 0; i < FChlList.Count; i++)
                {
                    FFraMF.Chl = FChlList[i];
                    // The first failing PutCmd leaves the dialog open with FIsUpdate unset. With
                    // three channels and a failure on the second, the first has already received
                    // its commands but no test is started.
                    if (!FFraMF.PutCmd())
                    {
                        return;
                    }
                }
                for(int k = 0; k<FChlList.Count; k++)
                {
                    // Tests start only after every channel has accepted its commands, and
                    // FIsUpdate then records the change.
                    FChlList[k].StartTest();
                }
                FIsUpdate = true;
            }
            Close();
        }

        System.Windows.Forms.DialogResult IFormMF.ShowDialog()
        {
            return base.ShowDialog();
        }
    }
}
