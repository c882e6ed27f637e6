/*
 * An editor for a set of SEQ files held in one TSEQMgr, which the file-list frame, the step-editor
 * frame and the device read and write all share. Choosing a file in the list loads that file's
 * steps into the editor through EvtSelectFile. PutSave first saves the files to each channel's XML
 * file and, only if the user confirms, writes them to each device. While it writes, a centred wait
 * panel shows progress. The read button fills the same files from the first channel's device.
 * Import and export move the whole set to or from a chosen XML file. Device access always opens a
 * host command scope and then locks the channel's port.
 */
using System;
using System.Windows.Forms;
using FenveDor;
using CPub;
using CPub.LangV2;
using DevExpress.XtraEditors;
using N6900.Host;

namespace N6900.UIHost.SEQ
{
    /// <summary>
    /// SEQ编辑: the sequence files of the first channel on the left (FrameSEQFileList), the steps
    /// of the selected file on the right (FrameSEQStepEditor). OK saves the files to each channel's
    /// XML file through TSEQMgr and, when confirmed, writes them to the devices (TSEQWriteDev).
    /// </summary>
    internal class FormMgrSEQ : TCustomDlgFormV2
    {
        private FrameSEQFileList FFraFileList;
        private FrameSEQStepEditor FFraStepEditor;
        /// <summary>
        /// Holds both the channel list (ChlList) and the file list (List); everything on the form
        /// reads and edits this one object.
        /// </summary>
        private TSEQMgr FMgr;

        private GroupControl grpFileList;
        private Splitter splitter1;
        private GroupControl grpStepList;
        private Panel pnlBtn;
        private SimpleButton btnImport;
        private SimpleButton btnExport;
        private SimpleButton btnDevRead;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private PanelControl pnlWait;
        private LabelControl lblWait;
        private LabelControl lblWaitCount;
        private ProgressBar prbWaitCount;

        public FormMgrSEQ()
        {
            InitializeComponent();
            // The wait panel stays hidden until BeginWait places it over the form.
            this.pnlWait.Visible = false;

            FMgr = new TSEQMgr();

            FFraFileList = new FrameSEQFileList();
            FFraFileList.Parent = this.grpFileList;
            FFraFileList.Dock = DockStyle.Fill;
            FFraFileList.Mgr = FMgr;
            // Clicking a file in the list calls EvtSelectFile, which loads that file's steps into
            // the editor.
            FFraFileList.OnSelectedItem = this.EvtSelectFile;

            FFraStepEditor = new FrameSEQStepEditor();
            FFraStepEditor.Parent = this.grpStepList;
            FFraStepEditor.Dock = DockStyle.Fill;
            // The editor works on the same manager, so step edits land in the files that are
            // saved and written.
            FFraStepEditor.Mgr = FMgr;
        }

        /// <summary>
        /// A list replaces a single channel; the files are loaded from the first channel's XML file.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AChlList)
        {
            if (AChl != null)
            {
                FMgr.ChlList.Clear();
                FMgr.ChlList.Add(AChl);
            }
            // When both arguments are given, the list replaces the single channel just added.
            if (AChlList != null)
            {
                FMgr.ChlList.Clear();
                FMgr.ChlList.AddRange(AChlList);
            }
            if (FMgr.ChlList.Count == 1)
            {
                this.Text = this.Text + "[" + FMgr.ChlList[0].DevID.GetCaption() + "]";
            }
            if (FMgr.ChlList.Count > 0)
            {
                // With an empty channel list nothing is loaded, but the list view is still
                // refreshed below.
                FMgr.LoadFormChl(FMgr.ChlList[0].DevID.GetCaption());
            }
            this.UpdateSEQUI();
        }

        /// <summary>
        /// ABH is 1-based; a value below 1 selects the first file.
        /// </summary>
        public void PutFileBH(int ABH)
        {
            // For example, ABH 3 selects index 2, while ABH 0 or -5 selects index 0.
            if (ABH < 1)
            {
                ABH = 1;
            }
            FFraFileList.SelectedIndex = ABH - 1;
            // An index past the end of FMgr.List is set on the frame, but it loads no steps.
            EvtRowSelected(FFraFileList.SelectedIndex);
        }

        private void UpdateSEQUI()
        {
            FFraFileList.RefrashList();
            // Every reload (PutChl, import, device read) moves the selection back to the first
            // file.
            FFraFileList.SelectedIndex = 0;
            EvtRowSelected(FFraFileList.SelectedIndex);
        }

        private void EvtRowSelected(int AIndex)
        {
            // With no files, or an index out of range, the step editor keeps what it showed
            // before.
            if (AIndex >= 0 && AIndex < FMgr.List.Count)
            {
                EvtSelectFile(this, new PubLVSelectedItemArgs(FMgr.List[AIndex]));
            }
        }

        private void EvtSelectFile(object Sender, PubLVSelectedItemArgs e)
        {
            // Anything selected that is not a TSEQFile is ignored.
            if (e.Selected is TSEQFile)
            {
                TSEQFile AFile = e.Selected as TSEQFile;
                // For a file whose BH is 2, the caption becomes "[2]" followed by CommonRs.C_Step.
                this.grpStepList.Text = string.Format("[{0}]", AFile.BH) + CommonRs.C_Step;
                FFraStepEditor.LoadData(AFile);
                FFraStepEditor.RefrashList();
            }
        }

        /// <summary>
        /// Saves the files to every channel's XML file; when the user confirms, writes them to each
        /// device, stopping at the first channel that fails.
        /// </summary>
        public bool PutSave()
        {
            for (int i = 0; i < FMgr.ChlList.Count; i++)
            {
                // Saving happens before the prompt, so declining the device write still keeps the
                // XML files and returns true.
                FMgr.SaveToChl(FMgr.ChlList[i].DevID.GetCaption());
            }
            if (!PublicSys.ConfirmMsg(LangMRs.FormMgrSEQ_PutSave))
            {
                this.FIsUpdate = true;
                return true;
            }

            bool isRight = true;
            string fmt = "";
            this.BeginWait();
            try
            {
                // For two channels the panel shows 0/2 and then 1/2, because the count is updated
                // before channel i is written.
                prbWaitCount.Maximum = FMgr.ChlList.Count;
                prbWaitCount.Minimum = 0;
                prbWaitCount.Value = 0;
                string err;
                for (int i = 0; i < FMgr.ChlList.Count; i++)
                {
                    UpdateWaitProgress(i);
                    TChlPage subChl = FMgr.ChlList[i];
                    // The loop stops at the first failing channel; channels after it are not
                    // written, and those before it keep their new files.
                    isRight = WriteSEQ(subChl, out err);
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
                // The wait panel is hidden even if a write throws.
                EndWait();
            }
            if (!isRight)
            {
                PublicSys.InfMsg(fmt);
                return false;
            }
            this.FIsUpdate = true;
            return true;
        }

        /// <summary>
        /// Writes every file, then the end step; the host command scope and the port lock are
        /// released in reverse order.
        /// </summary>
        public bool WriteSEQ(TChlPage AChl, out string AErr)
        {
            AErr = "";
            // A new writer is created for each channel, so no writer state carries over between
            // channels.
            TSEQWriteDev xWrite = new TSEQWriteDev();
            G_AppGlobal.AfxHostObj.BeginCmd();
            AChl.HostChl.LockPort();
            try
            {
                xWrite.PutChl(AChl);
                for (int i = 0; i < FMgr.List.Count; i++)
                {
                    // When a file fails, WriteSEQEnd is not sent; the early return still runs the
                    // finally block.
                    if (!xWrite.WriteSEQFile(FMgr.List[i]))
                    {
                        AErr = xWrite.LastError;
                        return false;
                    }
                }
                // The end step is written only after every file has been written.
                xWrite.WriteSEQEnd();
            }
            finally
            {
                AChl.HostChl.UnlockPort();
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            return true;
        }

        /// <summary>
        /// Reads every file of the list back from the first channel's device (TSEQReadDev).
        /// </summary>
        public bool ReadSEQ(TChlPage AChl, out string AErr)
        {
            AErr = "";
            TSEQReadDev xRead = new TSEQReadDev();
            G_AppGlobal.AfxHostObj.BeginCmd();
            AChl.HostChl.LockPort();
            try
            {
                xRead.PutChl(AChl);
                for (int i = 0; i < FMgr.List.Count; i++)
                {
                    // DoFile is called once for each entry already in FMgr.List, so the list, not
                    // the device, decides how many files are read.
                    if (!xRead.DoFile(FMgr.List[i]))
                    {
                        AErr = xRead.LastError;
                        return false;
                    }
                }
            }
            finally
            {
                AChl.HostChl.UnlockPort();
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            return true;
        }

        private void BeginWait()
        {
            // Centres the panel using the form's outer Width and Height.
            this.pnlWait.Location = new System.Drawing.Point(
                (this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.lblWait.Text = LangMRs.BeginWait;
            this.pnlWait.Visible = true;
            this.pnlWait.BringToFront();
            // DoEvents lets the panel paint before the blocking writes start.
            Application.DoEvents();
        }

        private void UpdateWaitProgress(int AValue)
        {
            prbWaitCount.Value = AValue;
            lblWaitCount.Text = string.Format("{0}/{1}", AValue, prbWaitCount.Maximum);
            // Without DoEvents the count would not repaint until the loop ends.
            Application.DoEvents();
        }

        private void EndWait()
        {
            this.pnlWait.Visible = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PutSave())
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDevRead_Click(object sender, EventArgs e)
        {
            // With no channel, the button does nothing.
            if (FMgr.ChlList.Count == 0) return;
            if (!PublicSys.ConfirmMsg(LangMRs.FormMgrSEQ_btnDevRead_Click)) return;
            string err;
            // Only the first channel is read, even when several channels are set.
            if (!ReadSEQ(FMgr.ChlList[0], out err))
            {
                PublicSys.InfMsg(LangMRs.SEQ_ReadError + PubTypes.NewLines + err);
            }
            // The list is refreshed whether or not the read succeeded.
            this.UpdateSEQUI();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "SEQFile|*.xml";
            dlg.DefaultExt = "xml";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Export writes the manager's files to the chosen file and does not touch any
                // channel.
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
                // After import the list is redrawn and the first file's steps are shown.
                this.UpdateSEQUI();
            }
        }

        /// <summary>
        /// All buttons sit at y = 8 with a size of 90×25; the lefts passed in (8, 104, 200, …)
        /// space them 96 px apart.
        /// </summary>
        private static SimpleButton NewButton(string AName, string AText, int ALeft, EventHandler AClick)
        {
            SimpleButton ABtn = new SimpleButton();
            ABtn.Name = AName;
            ABtn.Text = AText;
            ABtn.Location = new System.Drawing.Point(ALeft, 8);
            ABtn.Size = new System.Drawing.Size(90, 25);
            ABtn.Click += AClick;
            return ABtn;
        }

        /// <summary>
        /// grpStepList is added before splitter1 and grpFileList; WinForms docks controls in
        /// reverse order of adding, so the Fill group takes the space left over by the left-docked
        /// list and splitter.
        /// </summary>
        private void InitializeComponent()
        {
            grpFileList = new GroupControl();
            splitter1 = new Splitter();
            grpStepList = new GroupControl();
            pnlBtn = new Panel();
            pnlWait = new PanelControl();
            lblWait = new LabelControl();
            lblWaitCount = new LabelControl();
            prbWaitCount = new ProgressBar();
            btnImport = NewButton("btnImport", "导入", 8, btnImport_Click);
            btnExport = NewButton("btnExport", "导出", 104, btnExport_Click);
            btnDevRead = NewButton("btnDevRead", "读取", 200, btnDevRead_Click);
            btnOK = NewButton("btnOK", "确定", 780, btnOK_Click);
            btnCancel = NewButton("btnCancel", "取消", 876, btnCancel_Click);
            SuspendLayout();
            // 
            // grpFileList
            // 
            grpFileList.Dock = DockStyle.Left;
            grpFileList.Name = "grpFileList";
            grpFileList.Width = 260;
            grpFileList.Text = "SEQ";
            splitter1.Dock = DockStyle.Left;
            splitter1.Name = "splitter1";
            // 
            // grpStepList
            // 
            grpStepList.Dock = DockStyle.Fill;
            grpStepList.Name = "grpStepList";
            // 
            // pnlBtn
            // 
            pnlBtn.Dock = DockStyle.Bottom;
            pnlBtn.Height = 41;
            pnlBtn.Name = "pnlBtn";
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pnlBtn.Controls.AddRange(new Control[] { btnImport, btnExport, btnDevRead, btnOK, btnCancel });
            // 
            // pnlWait
            // 
            pnlWait.Name = "pnlWait";
            pnlWait.Size = new System.Drawing.Size(300, 90);
            lblWait.Location = new System.Drawing.Point(12, 10);
            lblWait.Name = "lblWait";
            lblWaitCount.Location = new System.Drawing.Point(12, 36);
            lblWaitCount.Name = "lblWaitCount";
            prbWaitCount.Location = new System.Drawing.Point(12, 58);
            prbWaitCount.Name = "prbWaitCount";
            prbWaitCount.Size = new System.Drawing.Size(276, 20);
            pnlWait.Controls.AddRange(new Control[] { lblWait, lblWaitCount, prbWaitCount });
            // 
            // FormMgrSEQ
            // 
            ClientSize = new System.Drawing.Size(984, 620);
            Controls.Add(grpStepList);
            Controls.Add(splitter1);
            Controls.Add(grpFileList);
            Controls.Add(pnlBtn);
            Controls.Add(pnlWait);
            Name = "FormMgrSEQ";
            Text = "SEQ";
            ResumeLayout(false);
        }
    }
}
