/*
 * Edits a step sequence for one or more channels, writes it to each channel's device and then
 * restarts testing. PutChl fills the channel list and loads the sequence stored under the first
 * channel's caption into the manager. The step editor frame shows and edits the manager's first
 * list entry. On OK the sequence is saved per channel and tests are stopped. Each channel is then
 * written under a host command and port lock while a progress panel is shown, and on success tests
 * restart and the form closes. Import and export move the sequence through XML files.
 */
using System;
using System.Windows.Forms;
using CPubBattery.APIInstrument;
using CPub;
using LangV2 = CPub.LangV2;
using FenveDor;
using IXSATRA.Host;
using IXSATRA.APIInstrument;
using System.Collections.Generic;
using System.Drawing;

namespace IXSATRA.UIHost.SEQ
{
    internal partial class FormMgrSEQ : TCustomDlgFormV2, IFormMF
    {
        TChlPageList FChlList;
        FrameSEQStepEditor FFraStepEditor;
        TSEQMgr FMgr;
        TDevModeFunc FMF;

        public FormMgrSEQ()
        {
            InitializeComponent();
            // The wait panel stays hidden until BeginWait shows it during device writes.
            pnlWait.Visible = false;
            FChlList = new TChlPageList();
            FMgr = new TSEQMgr();
            FFraStepEditor = new FrameSEQStepEditor();
            FFraStepEditor.Parent = grpStepList;
            FFraStepEditor.Dock = DockStyle.Fill;            
        }

        /// <summary>
        /// If both a single channel and a list are given, the list wins, since it clears and
        /// replaces the single channel. Passing both as null keeps the previous list. Only the
        /// first channel's caption decides which stored sequence is loaded.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AChlList)
        {
            if (AChl != null)
            {
                FChlList.Clear();
                FChlList.Add(AChl);
            }
            if (AChlList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AChlList);
            }
            if (FChlList.Count > 0)
            {
                FMgr.LoadFormChl(FChlList[0].DevID.GetCaption());
            }
            UpdateSEQUI();
        }

        public void PutMF(TDevModeFunc AMF)
        {
            FMF = AMF;
        }

        public virtual bool VisiblePortName { get; set; }

        /// <summary>
        /// Needs FMgr.List to hold at least one entry, because the editor is loaded from index 0.
        /// </summary>
        private void UpdateSEQUI()
        {
            grpStepList.Text = LangV2.CommonRs.C_Step;
            FFraStepEditor.LoadData(FMgr.List[0]);
            FFraStepEditor.UpdateCtrl(true);
        }

        /// <summary>
        /// Writes each list entry in order and stops at the first failure, returning the writer's
        /// LastError; WriteSEQEnd runs only when every entry succeeds. The finally block releases
        /// the port lock and ends the host command even when a write returns early or throws.
        /// </summary>
        private bool WriteSEQ(TChlPage AChl, out string AErr)
        {
            AErr = "";
            bool Result = false;
            TSEQWriteDev FWrite = new TSEQWriteDev();

            G_AppGlobal.AfxHostObj.BeginCmd();
            AChl.HostChl.LockPort();
            try
            {
                FWrite.PutChl(AChl);
                for (int i = 0; i < FMgr.List.Count; i++)
                {
                    if (!FWrite.WriteSEQFile(FMgr.List[i]))
                    {
                        AErr = FWrite.LastError;
                        return Result;
                    }
                }
                FWrite.WriteSEQEnd();
                Result = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            return Result;
        }

        private void BeginWait()
        {
            // Centers the panel on the form, and DoEvents lets it paint before the blocking writes
            // start.
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            lblWait.Font = new System.Drawing.Font(lblWait.Font.Name, 12f);
            lblWait.Text = LangMRs.BeginWait;
            pnlWait.Visible = true;
            pnlWait.BringToFront();
            Application.DoEvents();
        }

        private void UpdateWaitProgress(int AValue)
        {
            // Value is set before each channel's write, so it counts finished channels: with three
            // channels, Maximum is 3 and the label shows 0/3 before the first write and 2/3 before
            // the last.
            prbWaitCount.Value = AValue;
            lblWaitCount.Text = string.Format("{0}/{1}", AValue, prbWaitCount.Maximum);
            Application.DoEvents();
        }

        private void EndWait()
        {
            pnlWait.Visible = false;
        }

        private bool CheckTJ()
        {
            bool Result = false;
            string AErr = "";

            if (!FFraStepEditor.TryCheckTJ(ref AErr))
            {
                PublicSys.InfMsg(AErr);
                return Result;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ()) return;
            FFraStepEditor.UpdateCtrl(false);
            bool FWrite;
            string AErr, ASEQErr;

            for (int Idx = 0; Idx < FChlList.Count; Idx++)
            {
                // Saves the edited sequence under every channel's caption before any device write,
                // so these saves remain even if a later write fails.
                FMgr.SaveToChl(FChlList[Idx].DevID.GetCaption());
            }

            for (int Idx = 0; Idx < FChlList.Count; Idx++)
            {
                FChlList[Idx].StopTest(true);
            }

            FWrite = true;
            AErr = "";
            BeginWait();
            try
            {
                prbWaitCount.Maximum = FChlList.Count;
                prbWaitCount.Minimum = 0;
                prbWaitCount.Value = 0;
                for (int Idx = 0; Idx < FChlList.Count; Idx++)
                {
                    UpdateWaitProgress(Idx);
                    TChlPage AChl = FChlList[Idx];
                    AChl.HostChl.PutModeFunc(FMF);
                    FWrite = WriteSEQ(AChl, out ASEQErr);
                    if (!FWrite)
                    {
                        // The loop stops here, so later channels are not written, and the message
                        // names the channel that failed.
                        AErr = AChl.DevID.GetCaption() + PubTypes.NewLines + LangMRs.SEQ_PutSaveError + PubTypes.NewLines + ASEQErr;
                        break;
                    }
                }

                //延保存时通道屏蔽为1
                for (int Idx = 0; Idx < FChlList.Count; Idx++)
                {
                    // Runs for every channel even after a failed write, including channels that
                    // were never written.
                    FChlList[Idx].HostChl.WriteIntLock((int)TDataCode.CDC_TestCht, 1);
                }
            }
            finally
            {
                EndWait();
            }
            // FWrite stays true only if every channel was written.
            if (!FWrite)
            {
                PublicSys.InfMsg(AErr);
                return;
            }

            //开始执行SEQ
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Only in VSeq mode is the written sequence file loaded on the channel before its
                // test starts.
                if (FMF == TDevModeFunc.VSeq)
                {
                    FChlList[i].HostChl.LoadSEQFile();
                }
                FChlList[i].StartTest();
            }

            FIsUpdate = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "SEQFile|*.xml";
            dlg.DefaultExt = "xml";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FMgr.SaveToXMLFile(dlg.FileName);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "SEQFile|*.xml";
            dlg.DefaultExt = "xml";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FMgr.LoadFormXMLFile(dlg.FileName);
                UpdateSEQUI();
            }
        }

        /// <summary>
        /// Explicit interface implementation, so callers holding an IFormMF can show this form
        /// modally.
        /// </summary>
        DialogResult IFormMF.ShowDialog()
        {
            return this.ShowDialog();
        }
    }
}
