/*
 * Edits a set of sequence files through one table of steps and a file list, keeping one file at a
 * time in the controls. Switching the selection saves the controls into the old file and then
 * loads the new one, so FFile and FSteps always describe the same file. OK saves the files under
 * every chosen channel's caption, then writes them to each device in turn, bracketing each write
 * with BeginCmd/EndCmd and the port lock. A failed write shows that channel's error and leaves the
 * dialog open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenveDor;
using CPub;
using N69200.Host;

namespace N69200.UIHost.SEQ
{
    /// <summary>
    /// SEQ editor: the channel's sequence files on the left (link file and loop count), the steps
    /// of the selected file on the right. OK stores the files under each channel's caption and
    /// writes them to every channel's device; Read loads the selected file from the first
    /// channel's device.
    /// </summary>
    internal partial class FormMgrSEQ : TCustomDlgFormV2
    {
        private TSEQMgr FMgr;
        /// <summary>
        /// The file shown in the controls; null means there is nothing to copy back, which
        /// UpdateFile checks first.
        /// </summary>
        private TSEQFile FFile;
        private DataTable FSteps;

        public FormMgrSEQ()
        {
            InitializeComponent();
            FMgr = new TSEQMgr();
            // The column order set here is relied on by index: UpdateFile reads columns 0 to 8,
            // and both Rows.Add calls pass their values in this same order.
            FSteps = new DataTable("Steps");
            FSteps.Columns.Add(LangMRs.FrameSEQStepEditor_Col_ModeFunc, typeof(string));
            FSteps.Columns.Add(LangMRs.FrameSEQStepEditor_Col_SetValue, typeof(double));
            FSteps.Columns.Add(LangMRs.FrameSEQStepEditor_Col_OnTime, typeof(double));
            FSteps.Columns.Add(LangMRs.FrameSEQStepEditor_Col_SlopeH, typeof(double));
            FSteps.Columns.Add(LangMRs.FrameSEQStepEditor_Col_SlopeL, typeof(double));
            FSteps.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CheckLB, typeof(string));
            FSteps.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CheckMin, typeof(double));
            FSteps.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CheckMax, typeof(double));
            FSteps.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CVSleep, typeof(int));
            grdSteps.DataSource = FSteps;
        }

        /// <summary>
        /// A non-null list replaces the single channel. The files are loaded from the first
        /// channel's stored sequence.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AChlList)
        {
            // When both arguments are given, the list is applied second and replaces the single
            // channel.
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
            lstFiles.Items.Clear();
            for (int i = 0; i < FMgr.List.Count; i++)
            {
                lstFiles.Items.Add(String.Format("{0}{1}", TSEQFile.FFileFlag, FMgr.List[i].BH));
            }
            // Cleared before selecting, so the selection change does not copy the controls into a
            // file from the earlier load.
            FFile = null;
            if (lstFiles.Items.Count > 0) lstFiles.SelectedIndex = 0;
        }

        /// <summary>
        /// ABH is 1-based; a value outside the list selects the first file.
        /// </summary>
        public void PutFileBH(int ABH)
        {
            // For example, with three files, ABH 0 or 4 becomes 1 and selects index 0, while ABH 3
            // selects index 2.
            if (ABH < 1 || ABH > lstFiles.Items.Count) ABH = 1;
            if (lstFiles.Items.Count > 0) lstFiles.SelectedIndex = ABH - 1;
        }

        public TSEQMgr Mgr { get { return FMgr; } }

        /// <summary>
        /// Copies the selected file to the controls (AToCtrl) or the controls back to it.
        /// </summary>
        private void UpdateFile(bool AToCtrl)
        {
            if (FFile == null) return;
            if (AToCtrl)
            {
                edtLinkFile.Value = FFile.Config.LinkFileBH;
                edtRunCount.Value = FFile.Config.RunCount;
                FSteps.Rows.Clear();
                foreach (TSEQStepItem xItem in FFile.Steps)
                {
                    FSteps.Rows.Add(TSEQStepItem.ConvertMFText(xItem.ModeFunc), xItem.SetValue, xItem.OnTime,
                        xItem.Rate1, xItem.Rate2, xItem.ChkLB.ToString(), xItem.ChkMin, xItem.ChkMax, xItem.CVSleep);
                }
            }
            else
            {
                // Commits a cell still being edited, so its value is in FSteps before the rows are
                // read.
                grdSteps.EndEdit();
                FFile.Config.LinkFileBH = Convert.ToInt32(edtLinkFile.Value);
                FFile.Config.RunCount = Convert.ToInt32(edtRunCount.Value);
                // The file's steps are rebuilt from the table, so the table's row order becomes
                // the step order.
                FFile.ClearItems();
                foreach (DataRow xRow in FSteps.Rows)
                {
                    // A deleted row's values cannot be read, so it is skipped instead of being
                    // copied.
                    if (xRow.RowState == DataRowState.Deleted) continue;
                    TSEQStepItem xItem = FFile.AddItem();
                    xItem.ModeFunc = TSEQStepItem.ConvertMF(Convert.ToString(xRow[0]));
                    xItem.SetValue = _Dbl(xRow[1]);
                    xItem.OnTime = _Dbl(xRow[2]);
                    xItem.Rate1 = _Dbl(xRow[3]);
                    xItem.Rate2 = _Dbl(xRow[4]);
                    TSEQ_CheckLB xLB;
                    // Text that does not parse as a check label becomes OFF.
                    xItem.ChkLB = Enum.TryParse(Convert.ToString(xRow[5]), out xLB) ? xLB : TSEQ_CheckLB.OFF;
                    xItem.ChkMin = _Dbl(xRow[6]);
                    xItem.ChkMax = _Dbl(xRow[7]);
                    xItem.CVSleep = xRow[8] is DBNull ? 0 : Convert.ToInt32(xRow[8]);
                }
                FFile.DoChanged();
            }
        }

        /// <summary>
        /// An empty cell reads as 0 rather than failing the conversion.
        /// </summary>
        private static double _Dbl(object AValue)
        {
            return AValue is DBNull ? 0 : Convert.ToDouble(AValue);
        }

        private void lstFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the edits of the previous file before FFile changes; reversing these steps
            // would write the old grid into the new file.
            UpdateFile(false);
            FFile = lstFiles.SelectedIndex < 0 ? null : FMgr.List[lstFiles.SelectedIndex];
            UpdateFile(true);
        }

        private void btnAddStep_Click(object sender, EventArgs e)
        {
            // A new step takes the first mode text, a set value of 0, an on time of 1, check OFF
            // and zeros elsewhere.
            FSteps.Rows.Add(TSEQStepItem.CAFModeFunctionStr[0], 0, 1, 0, 0, TSEQ_CheckLB.OFF.ToString(), 0, 0, 0);
        }

        private void btnDeleteStep_Click(object sender, EventArgs e)
        {
            // The grid's current row index is used as the table row index, and the bound check
            // guards RemoveAt.
            if (grdSteps.CurrentRow != null && grdSteps.CurrentRow.Index < FSteps.Rows.Count)
            {
                FSteps.Rows.RemoveAt(grdSteps.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Reads the selected file from the first channel's device.
        /// </summary>
        private void btnDevRead_Click(object sender, EventArgs e)
        {
            if (FFile == null || FMgr.ChlList.Count == 0) return;
            TSEQReadDev xRead = new TSEQReadDev();
            xRead.PutChl(FMgr.ChlDefault);
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                // A failed read shows the error, but the controls are still reloaded from FFile
                // below, so unsaved grid edits are replaced either way.
                if (!xRead.DoFile(FFile))
                {
                    PublicSys.InfMsg(xRead.LastError);
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            UpdateFile(true);
        }

        /// <summary>
        /// Writes every file to the channel's device; stops at the first failed file.
        /// </summary>
        public bool WriteSEQ(TChlPage AChl, out string AErr)
        {
            AErr = "";
            TSEQWriteDev xWrite = new TSEQWriteDev();
            xWrite.PutChl(AChl);
            G_AppGlobal.AfxHostObj.BeginCmd();
            // The port stays locked across every file and the end command, and the finally
            // releases it even when a file fails and the loop returns early.
            AChl.HostChl.LockPort();
            try
            {
                for (int i = 0; i < FMgr.List.Count; i++)
                {
                    if (!xWrite.WriteSEQFile(FMgr.List[i]))
                    {
                        AErr = xWrite.LastError;
                        return false;
                    }
                }
                // Sent only after every file has been written.
                xWrite.WriteSEQEnd();
            }
            finally
            {
                AChl.HostChl.UnlockPort();
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Copies the current grid into its file first, so the save and the write carry the
            // latest edits.
            UpdateFile(false);
            for (int i = 0; i < FMgr.ChlList.Count; i++)
            {
                // Every channel is saved before any device write, so a later write failure does
                // not undo these saves.
                FMgr.SaveToChl(FMgr.ChlList[i].DevID.GetCaption());
            }
            for (int i = 0; i < FMgr.ChlList.Count; i++)
            {
                string xErr;
                if (!WriteSEQ(FMgr.ChlList[i], out xErr))
                {
                    PublicSys.InfMsg(FMgr.ChlList[i].DevID.GetCaption() + PubTypes.NewLines + xErr);
                    // Returns on the first failing channel, so later channels are not written and
                    // FIsUpdate stays unset.
                    return;
                }
            }
            // Set only when every channel's write succeeded.
            FIsUpdate = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
