/*
 * The dialog edits a set of sequence files in memory, lists them on the left, and shows the
 * selected file's steps in the grid. Each TSEQFile in FMgr.List holds the edits: when the
 * selection changes, the grid's rows are stored back into the outgoing file before the incoming
 * file is shown. PutChl has to run first, since it loads the files and fills the list. OK first
 * flushes the visible grid into its file. It then stores the one file set under every chosen
 * channel and writes it to the devices one channel at a time, each under that channel's port lock.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CPub;
using FenveDor;
using ALSAVIA.Host;

namespace ALSAVIA.UIHost.SEQV3
{
    /// <summary>
    /// 序列文件管理 (SEQ V3): the device's sequence files (1..SEQFile_Max) of the chosen channels,
    /// each with its steps. The files are kept per channel (TSEQMgr, SEQFile\Chl_&lt;caption&gt;.xml)
    /// and OK writes them to every channel's device (TSEQWriteDev, registers 202..258).
    /// </summary>
    internal class FormMgrSEQ : TCustomDlgFormV2
    {
        /// <summary>
        /// These are grid column positions in the order InitializeComponent adds the columns.
        /// LoadSteps passes values in this order and SaveSteps reads cells by these indexes, so
        /// reordering the columns means changing all three together.
        /// </summary>
        const int CCol_MF = 0;
        const int CCol_Value = 1;
        const int CCol_OnTime = 2;
        const int CCol_Rate1 = 3;
        const int CCol_Rate2 = 4;
        const int CCol_ChkLB = 5;
        const int CCol_ChkMin = 6;
        const int CCol_ChkMax = 7;

        /// <summary>
        /// Only the first channel's files are loaded into FMgr, yet PutSave stores and writes this
        /// same set for every channel in FChlList.
        /// </summary>
        private TSEQMgr FMgr;
        private TChlPageList FChlList;
        /// <summary>
        /// The file whose steps the grid shows; -1 before the first file is chosen.
        /// </summary>
        private int FFileIndex = -1;

        private ListBox lstFile;
        private DataGridView grdStep;
        private DevExpress.XtraEditors.SimpleButton btnEditFile;
        private DevExpress.XtraEditors.SimpleButton btnAddStep;
        private DevExpress.XtraEditors.SimpleButton btnDeleteStep;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FormMgrSEQ()
        {
            InitializeComponent();
            G_AppGlobal.Lang.ReadForm(this, "", false);
            FMgr = new TSEQMgr();
            FChlList = new TChlPageList();
        }

        /// <summary>
        /// A non-null list replaces a single channel; the files shown are those kept for the first
        /// channel.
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
            // With no channel, nothing is loaded and FMgr keeps whatever files it already held.
            if (FChlList.Count > 0)
            {
                FMgr.LoadFormChl(FChlList[0].DevID.GetCaption());
            }
            // The index is reset before the list is cleared. If clearing raises
            // SelectedIndexChanged, SelectedFile then returns null and the grid rows are not saved
            // into a file of the new set.
            FFileIndex = -1;
            lstFile.Items.Clear();
            for (int i = 0; i < FMgr.List.Count; i++)
            {
                // List entry i stands for FMgr.List[i], and lstFile_SelectedIndexChanged relies on
                // that one-to-one order.
                lstFile.Items.Add(string.Format("[{0}]", FMgr.List[i].BH));
            }
        }

        /// <summary>
        /// Shows file ABH (1-based); a value below 1 shows the first file.
        /// </summary>
        public void PutFileBH(int ABH)
        {
            // For example, with 5 files, ABH 3 selects entry 2, and ABH 9 leaves the selection as
            // it was. Setting SelectedIndex raises the selection handler, which loads the steps.
            if (ABH < 1)
                ABH = 1;
            if (ABH <= lstFile.Items.Count)
                lstFile.SelectedIndex = ABH - 1;
        }

        private void LoadSteps(TSEQFile AFile)
        {
            grdStep.Rows.Clear();
            for (int i = 0; i < AFile.Steps.Count; i++)
            {
                TSEQStepItem LItem = AFile.Steps[i];
                // Enum values are written by name, so they match the combo items built from
                // Enum.GetNames.
                grdStep.Rows.Add(LItem.ModeFunc.ToString(), LItem.SetValue.ToString(), LItem.OnTime.ToString(),
                    LItem.Rate1.ToString(), LItem.Rate2.ToString(), LItem.ChkLB.ToString(),
                    LItem.ChkMin.ToString(), LItem.ChkMax.ToString());
            }
        }

        /// <summary>
        /// The grid's rows replace the file's steps; a cell that is not a number reads as 0.
        /// </summary>
        private void SaveSteps(TSEQFile AFile)
        {
            // EndEdit commits a cell that is still being edited, so its typed value is the one
            // read below.
            grdStep.EndEdit();
            // The steps are rebuilt from scratch, so rows deleted in the grid disappear from the
            // file here.
            AFile.ClearItems();
            for (int i = 0; i < grdStep.Rows.Count; i++)
            {
                DataGridViewRow LRow = grdStep.Rows[i];
                TSEQStepItem LItem = AFile.AddItem();
                // The combo column offers only TSEQ_MF names, and Parse turns the chosen name back
                // into its value.
                LItem.ModeFunc = (TSEQ_MF)Enum.Parse(typeof(TSEQ_MF), Convert.ToString(LRow.Cells[CCol_MF].Value));
                LItem.SetValue = PublicSys.StrToFloatDef(Convert.ToString(LRow.Cells[CCol_Value].Value), 0);
                LItem.OnTime = PublicSys.StrToFloatDef(Convert.ToString(LRow.Cells[CCol_OnTime].Value), 0);
                LItem.Rate1 = PublicSys.StrToFloatDef(Convert.ToString(LRow.Cells[CCol_Rate1].Value), 0);
                LItem.Rate2 = PublicSys.StrToFloatDef(Convert.ToString(LRow.Cells[CCol_Rate2].Value), 0);
                LItem.ChkLB = (TSEQ_CheckLB)Enum.Parse(typeof(TSEQ_CheckLB), Convert.ToString(LRow.Cells[CCol_ChkLB].Value));
                LItem.ChkMin = PublicSys.StrToFloatDef(Convert.ToString(LRow.Cells[CCol_ChkMin].Value), 0);
                LItem.ChkMax = PublicSys.StrToFloatDef(Convert.ToString(LRow.Cells[CCol_ChkMax].Value), 0);
            }
        }

        private TSEQFile SelectedFile()
        {
            // Returns null while nothing is chosen, which includes straight after PutChl resets
            // the index to -1.
            if (FFileIndex < 0 || FFileIndex >= FMgr.List.Count)
                return null;
            return FMgr.List[FFileIndex];
        }

        /// <summary>
        /// Keeps the files for every channel, then writes them to each device in turn; the first
        /// channel that fails shows one message and the dialog stays open.
        /// </summary>
        private bool PutSave()
        {
            // The visible grid is flushed first; otherwise its unsaved edits would be missing from
            // both the stored files and the device writes.
            if (SelectedFile() != null)
                SaveSteps(SelectedFile());
            // Every channel's copy is stored before any device write. A later device failure does
            // not undo these stored copies.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FMgr.SaveToChl(FChlList[i].DevID.GetCaption());
            }
            for (int i = 0; i < FChlList.Count; i++)
            {
                string LErr;
                // Writing stops at the first failing channel. Channels before it stay written and
                // channels after it are not touched.
                if (!WriteSEQ(FChlList[i], out LErr))
                {
                    PublicSys.InfMsg(FChlList[i].DevID.GetCaption() + PubTypes.NewLines + LErr);
                    return false;
                }
            }
            FIsUpdate = true;
            return true;
        }

        private bool WriteSEQ(TChlPage AChl, out string AErr)
        {
            AErr = "";
            TSEQWriteDev LWrite = new TSEQWriteDev();
            // The lock covers every file and the end marker. The finally block unlocks on success,
            // on the early false return and on an exception.
            AChl.HostChl.LockPort();
            try
            {
                LWrite.PutChl(AChl);
                for (int i = 0; i < FMgr.List.Count; i++)
                {
                    // The first file that fails stops the loop, and its LastError is passed back
                    // to PutSave for the message.
                    if (!LWrite.WriteSEQFile(FMgr.List[i]))
                    {
                        AErr = LWrite.LastError;
                        return false;
                    }
                }
                // The end step is sent only after every file has been written.
                LWrite.WriteSEQEnd();
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return true;
        }

        private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The order matters here: the outgoing file is saved before FFileIndex moves.
            // Reversed, the old grid rows would overwrite the newly chosen file.
            if (SelectedFile() != null)
                SaveSteps(SelectedFile());
            FFileIndex = lstFile.SelectedIndex;
            if (SelectedFile() != null)
                LoadSteps(SelectedFile());
        }

        private void btnEditFile_Click(object sender, EventArgs e)
        {
            TSEQFile LFile = SelectedFile();
            if (LFile == null)
                return;
            FormEditSEQFileItem LFrm = new FormEditSEQFileItem();
            LFrm.ReadFrom(LFile);
            LFrm.ShowDialog();
            // The file settings change only when the edit dialog reports IsUpdate. The step grid
            // is not reloaded.
            if (LFrm.IsUpdate)
                LFrm.WriteTo(LFile);
        }

        private void btnAddStep_Click(object sender, EventArgs e)
        {
            // The number of steps is capped at SEQStepNum_Max, and nothing is added while no file
            // is chosen.
            if (SelectedFile() == null || grdStep.Rows.Count >= APIInstrument.NAPIConst_SEQV3.SEQStepNum_Max)
                return;
            // New step defaults, in column order: mode CC, value 0, time 1, both rates 0, check
            // OFF, limits 0.
            grdStep.Rows.Add(TSEQ_MF.CC.ToString(), "0", "1", "0", "0", TSEQ_CheckLB.OFF.ToString(), "0", "0");
        }

        private void btnDeleteStep_Click(object sender, EventArgs e)
        {
            // The row leaves only the grid. The file loses the step at the next SaveSteps.
            if (grdStep.CurrentRow != null)
                grdStep.Rows.Remove(grdStep.CurrentRow);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open when saving or any device write fails.
            if (PutSave())
                Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is stored under a channel or written to a device on this path.
            Close();
        }

        /// <summary>
        /// Every button goes in one row at y 428, anchored bottom-left. OK and Cancel are
        /// re-anchored to the right afterwards.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton NewButton(string AName, string AText, int ALeft, EventHandler AClick)
        {
            DevExpress.XtraEditors.SimpleButton LBtn = new DevExpress.XtraEditors.SimpleButton();
            LBtn.Name = AName;
            LBtn.Text = AText;
            LBtn.Location = new Point(ALeft, 428);
            LBtn.Size = new Size(90, 23);
            LBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            LBtn.Click += AClick;
            Controls.Add(LBtn);
            return LBtn;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lstFile = new ListBox();
            this.lstFile.Name = "lstFile";
            this.lstFile.Location = new Point(10, 10);
            this.lstFile.Size = new Size(110, 408);
            this.lstFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lstFile.SelectedIndexChanged += new EventHandler(this.lstFile_SelectedIndexChanged);
            this.grdStep = new DataGridView();
            this.grdStep.Name = "grdStep";
            this.grdStep.Location = new Point(130, 10);
            this.grdStep.Size = new Size(650, 408);
            this.grdStep.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdStep.AllowUserToAddRows = false;
            DataGridViewComboBoxColumn LColMF = new DataGridViewComboBoxColumn();
            LColMF.HeaderText = "模式";
            LColMF.Items.AddRange(Enum.GetNames(typeof(TSEQ_MF)));
            this.grdStep.Columns.Add(LColMF);
            this.grdStep.Columns.Add("colValue", "设定值");
            this.grdStep.Columns.Add("colOnTime", "时间[s]");
            this.grdStep.Columns.Add("colRate1", "斜率1");
            this.grdStep.Columns.Add("colRate2", "斜率2");
            DataGridViewComboBoxColumn LColChk = new DataGridViewComboBoxColumn();
            LColChk.HeaderText = "检查";
            LColChk.Items.AddRange(Enum.GetNames(typeof(TSEQ_CheckLB)));
            this.grdStep.Columns.Add(LColChk);
            this.grdStep.Columns.Add("colChkMin", "下限");
            this.grdStep.Columns.Add("colChkMax", "上限");
            this.Controls.Add(this.lstFile);
            this.Controls.Add(this.grdStep);
            this.btnEditFile = NewButton("btnEditFile", "文件设置", 10, this.btnEditFile_Click);
            this.btnAddStep = NewButton("btnAddStep", "添加", 130, this.btnAddStep_Click);
            this.btnDeleteStep = NewButton("btnDeleteStep", "删除", 226, this.btnDeleteStep_Click);
            this.btnOK = NewButton("btnOK", "确定", 594, this.btnOK_Click);
            this.btnCancel = NewButton("btnCancel", "取消", 690, this.btnCancel_Click);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new Size(790, 461);
            this.Name = "FormMgrSEQ";
            this.Text = "序列文件";
            this.ResumeLayout(false);
        }
    }
}
