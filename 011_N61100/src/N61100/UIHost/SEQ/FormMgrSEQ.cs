/*
 * Edits the sequence files of one or more channels and writes them to the devices. One TSEQMgr
 * holds both the channel list and the file list. PutChl fills it and loads the files from the
 * first channel, the file-list frame shows those files, and selecting one loads it into the step
 * editor, which edits the same manager. On OK, PutSave stores the files into every channel, asks
 * for confirmation, then writes them to each channel's device in turn behind a wait panel,
 * stopping at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenveDor;
using CPub;
using CPub.LangV2;
using N61100.Host;

namespace N61100.UIHost.SEQ
{
    internal partial class FormMgrSEQ : TCustomDlgFormV2
    {
        private FrameSEQFileList FFraFileList;
        private FrameSEQStepEditor FFraStepEditor;
        /// <summary>
        /// Shared with the step editor, so edits made there change the same file list that PutSave
        /// later writes.
        /// </summary>
        private TSEQMgr FMgr;

        public FormMgrSEQ()
        {
            InitializeComponent();
            this.Width = 1200;
            this.Height = 760;
            this.pnlWait.Visible = false;
            //
            FMgr = new TSEQMgr();
            //
            FFraFileList = new FrameSEQFileList();
            FFraFileList.Parent = this.grpFileList;
            FFraFileList.Dock = DockStyle.Fill;
            // Selecting a file in the list runs EvtSelectChl, which fills the step editor.
            FFraFileList.OnSelectedItem = this.EvtSelectChl;
            //
            FFraStepEditor = new FrameSEQStepEditor();
            FFraStepEditor.Parent = this.grpStepList;
            FFraStepEditor.Dock = DockStyle.Fill;
            FFraStepEditor.Mgr = FMgr;
        }

        /// <summary>
        /// A non-null list replaces a single channel given in the same call, since each branch
        /// clears ChlList first. Files are read only from the first channel, so with several
        /// channels the first channel's files are the ones written to all of them.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AChlList)
        {
            if (AChl != null)
            {
                FMgr.ChlList.Clear();
                FMgr.ChlList.Add(AChl);
            }
            if (AChlList != null)
            {
                FMgr.ChlList.Clear();
                FMgr.ChlList.AddRange(AChlList);
            }
            if (FMgr.ChlList.Count > 0)
            {
                FMgr.LoadFormChl(FMgr.ChlList[0].DevID.GetCaption());
            }
            this.UpdateSEQUI();
        }

        /// <summary>
        /// ABH counts from 1: a value of 3 selects row 2, and a negative value is taken as 1 and
        /// selects row 0.
        /// </summary>
        public void PutFileBH(int ABH)
        {
            if (ABH < 0)
            {
                ABH = 1;
            }
            FFraFileList.SelectedIndex = ABH - 1;
        }

        // Update SEQ file to form.
        private void UpdateSEQUI()
        {
            // Reloads the list from the manager and selects the first file so the step editor
            // shows it.
            FFraFileList.LoadData(FMgr.List);
            FFraFileList.SelectedIndex = 0;
        }

        // put SEQFile data to chl.
        private bool PutSave()
        {
            bool result = false;
            // save to temp chl list.
            for (int i = 0; i < FMgr.ChlList.Count; i++)
            {
                // Stores the edited files into every channel before asking, so declining below
                // keeps them in the channels without writing to any device.
                FMgr.SaveToChl(FMgr.ChlList[i].DevID.GetCaption());
            }
            // confirm save to chl.
            if (!PublicSys.ConfirmMsg(LangMRs.FormMgrSEQ_PutSave))
            {
                // Declining still counts as an update and returns true, so btnOK closes the
                // dialog.
                this.FIsUpdate = true;
                return true;
            }
            //
            bool isRight = true;
            string fmt = "";
            this.BeginWait();
            try
            {
                // The bar runs from 0 to the channel count, and UpdateWaitProgress receives the
                // 0-based index before each write.
                prbWaitCount.Maximum = FMgr.ChlList.Count;
                prbWaitCount.Minimum = 0;
                prbWaitCount.Value = 0;
                string err;
                for (int i = 0; i < FMgr.ChlList.Count; i++)
                {
                    UpdateWaitProgress(i);
                    TChlPage subChl = FMgr.ChlList[i];
                    // Stops at the first channel that fails; channels after it are not written,
                    // and channels before it stay written.
                    isRight = this.WriteSEQ(subChl, out err);
                    if (!isRight)
                    {
                        fmt = subChl.DevID.GetCaption() + PubTypes.NewLines + 
                            LangMRs.SEQ_PutSaveError + PubTypes.NewLines + err;
                        break;
                    }
                }
            }
            finally
            {
                // Hides the wait panel even if a write throws.
                EndWait();
            }
            if (!isRight)
            {
                // The message names the channel, then the error text from the writer; returning
                // false keeps the dialog open.
                PublicSys.InfMsg(fmt);
                return result;
            }
            //
            this.FIsUpdate = true;
            return true;
        }

        // write SEQ files to device.
        private bool WriteSEQ(TChlPage AChl, out string AErr)
        {
            AErr = "";
            bool result = false;
            TSEQWriteDev seqWriteDev = new TSEQWriteDev();
            // The host command and the channel's port are held for the whole write and released in
            // reverse order in finally, including on the early return.
            G_AppGlobal.AfxHostObj.BeginCmd();
            AChl.HostChl.LockPort();
            try
            {
                seqWriteDev.PutChl(AChl);
                // Files are written in list order; WriteSEQEnd is sent only after every file
                // succeeds.
                for (int i = 0; i < FMgr.List.Count; i++)
                {
                    if (!seqWriteDev.WriteSEQFile(FMgr.List[i]))
                    {
                        AErr = seqWriteDev.LastError;
                        return result;
                    }
                }
                seqWriteDev.WriteSEQEnd();
                result = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            return result;
        }

        private void BeginWait()
        {
            // Centres the panel on the form; DoEvents lets it paint before the blocking write loop
            // starts.
            this.pnlWait.Location = new System.Drawing.Point(
                (this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.lblWait.Font = new System.Drawing.Font(this.lblWait.Font.Name, 12);
            this.lblWait.Text = LangMRs.BeginWait;
            this.pnlWait.Visible = true;
            this.pnlWait.BringToFront();
            Application.DoEvents();
        }

        private void UpdateWaitProgress(int AValue)
        {
            prbWaitCount.Value = AValue;
            // Shows the 0-based index, so with 3 channels the label reads 0/3, 1/3, then 2/3.
            lblWaitCount.Text = string.Format("{0}/{1}", AValue, prbWaitCount.Maximum);
            Application.DoEvents();
        }

        private void EndWait()
        {
            this.pnlWait.Visible = false;
        }

        private void EvtSelectChl(object Sender, PubLVSelectedItemArgs e)
        {
            // Selections that are not sequence files are ignored.
            if (e.Selected is TSEQFile)
            {
                TSEQFile file = e.Selected as TSEQFile;
                // The caption is the file's BH in brackets, followed by the step label.
                this.grpStepList.Text = string.Format("[{0}]", file.BH) + CommonRs.C_Step;
                this.FFraStepEditor.LoadData(file);
                this.FFraStepEditor.UpdateToCtrl();
            }
        }

        // save SEQFile List to device.
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closes only when PutSave returns true, which happens after a full write or when the
            // user declined the device write.
            if (PutSave())
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // export SEQList data to xml file.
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

        // import SEQList from XML data.
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "SEQFile|*.xml";
            dlg.DefaultExt = "xml";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Replaces the manager's files from the XML, then refreshes the list and selects
                // the first file.
                FMgr.LoadFormXMLFile(dlg.FileName);
                this.UpdateSEQUI();
            }
        }
    }
}
