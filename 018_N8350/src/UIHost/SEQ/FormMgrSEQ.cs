/*
 * Builds the sequence editor dialog: a file list on the left, a step editor filling the rest and
 * OK and Cancel buttons at the bottom. PutChl fills the channel list and loads the files into the
 * manager, then PutFileBH selects one file and shows its steps. Picking another file in the list
 * shows that file's steps through EvtSelectFile. OK runs PutSave, which saves the files to every
 * channel and then writes them to each device under the host command bracket and that channel's
 * port lock.
 */
using System;
using System.Windows.Forms;
using CPub;
using FenveDor;
using N8350.Host;

namespace N8350.UIHost.SEQ
{
    /// <summary>
    /// 序列管理: the sequence files of the chosen channels (FrameSEQFileList) and the steps of the
    /// selected file (FrameSEQStepEditor, with its CSV import and export). The files are read from
    /// the first channel's SEQFile\Chl_&lt;dev&gt;.xml; OK saves them to every channel's file and
    /// writes them to each device (TSEQWriteDev, registers 202..258).
    /// </summary>
    internal class FormMgrSEQ : TCustomDlgFormV2
    {
        private FrameSEQFileList FFraFileList;
        private FrameSEQStepEditor FFraStepEditor;
        private TSEQMgr FMgr;
        /// <summary>
        /// Owned copy of the target channels; PutChl clears it first, so each call replaces the
        /// previous set.
        /// </summary>
        private TChlPageList FChlList;

        public FormMgrSEQ()
        {
            InitializeComponent();
            FMgr = new TSEQMgr();
            FChlList = new TChlPageList();

            FFraFileList = new FrameSEQFileList();
            FFraFileList.Parent = this.grpFileList;
            FFraFileList.Dock = DockStyle.Fill;
            // Routes list selection to EvtSelectFile, which shows the picked file's steps in the
            // editor.
            FFraFileList.OnSelectedItem = this.EvtSelectFile;

            FFraStepEditor = new FrameSEQStepEditor();
            FFraStepEditor.Parent = this.grpStepList;
            FFraStepEditor.Dock = DockStyle.Fill;

            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        public TSEQMgr Mgr { get { return FMgr; } }

        /// <summary>
        /// A list wins over a single channel; the files come from the first channel's device file.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AChlList)
        {
            FChlList.Clear();
            if (AChlList != null)
                FChlList.AddRange(AChlList);
            else if (AChl != null)
                FChlList.Add(AChl);
            // With no channel nothing is loaded, and the list shows whatever the manager already
            // holds.
            if (FChlList.Count > 0)
                FMgr.LoadFormChl(FChlList[0].DevID.GetCaption());
            FFraFileList.LoadData(FMgr.List);
        }

        /// <summary>
        /// ABH is 1-based; the file is selected and its steps shown.
        /// </summary>
        public void PutFileBH(int ABH)
        {
            // Clamped, so 0 or a negative number selects the first file (ABH 0 gives index 0).
            if (ABH < 1)
                ABH = 1;
            FFraFileList.SelectedIndex = ABH - 1;
            // The index is read back from the frame and range-checked against the manager's list,
            // so a number past the end shows no steps.
            int LIndex = FFraFileList.SelectedIndex;
            if (LIndex >= 0 && LIndex < FMgr.List.Count)
                ShowFile(FMgr.List[LIndex]);
        }

        private void ShowFile(TSEQFile AFile)
        {
            this.grpStepList.Text = string.Format("[{0}]", AFile.BH);
            FFraStepEditor.LoadData(AFile);
            FFraStepEditor.UpdateToCtrl();
        }

        private void EvtSelectFile(object Sender, PubLVSelectedItemArgs e)
        {
            // The type test also skips a null selection.
            if (e.Selected is TSEQFile)
                ShowFile(e.Selected as TSEQFile);
        }

        /// <summary>
        /// Saves the files for every channel, then writes them to each device in turn; the first
        /// channel that fails stops with its error (the files stay saved).
        /// </summary>
        public bool PutSave(out string AErr)
        {
            AErr = "";
            // Every save finishes before any device write starts.
            for (int i = 0; i < FChlList.Count; i++)
                FMgr.SaveToChl(FChlList[i].DevID.GetCaption());
            for (int i = 0; i < FChlList.Count; i++)
            {
                string LErr;
                if (!WriteSEQ(FChlList[i], out LErr))
                {
                    // The message names the failing device, then a line break, then the writer's
                    // error text.
                    AErr = FChlList[i].DevID.GetCaption() + PubTypes.NewLines + LErr;
                    return false;
                }
            }
            // Set only after every channel has been written.
            FIsUpdate = true;
            return true;
        }

        private bool WriteSEQ(TChlPage AChl, out string AErr)
        {
            AErr = "";
            TSEQWriteDev LWriteDev = new TSEQWriteDev();
            // The command bracket opens before the port lock, and the finally block releases them
            // in reverse order, also on the early return.
            G_AppGlobal.AfxHostObj.BeginCmd();
            AChl.HostChl.LockPort();
            try
            {
                LWriteDev.PutChl(AChl);
                for (int i = 0; i < FMgr.List.Count; i++)
                {
                    // Stops at the first file that fails, so WriteSEQEnd is sent only after all
                    // files were written.
                    if (!LWriteDev.WriteSEQFile(FMgr.List[i]))
                    {
                        AErr = LWriteDev.LastError;
                        return false;
                    }
                }
                LWriteDev.WriteSEQEnd();
                return true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
                G_AppGlobal.AfxHostObj.EndCmd();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string LErr;
            // On failure the dialog stays open and shows the error.
            if (PutSave(out LErr))
                Close();
            else
                PublicSys.InfMsg(LErr);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.grpFileList = new DevExpress.XtraEditors.GroupControl();
            this.grpStepList = new DevExpress.XtraEditors.GroupControl();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFileList
            // 
            this.grpFileList.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpFileList.Name = "grpFileList";
            this.grpFileList.Size = new System.Drawing.Size(300, 560);
            this.grpFileList.Text = "序列文件";
            // 
            // grpStepList
            // 
            this.grpStepList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpStepList.Name = "grpStepList";
            this.grpStepList.Text = "步骤";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1000, 40);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(830, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(913, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            // 
            // FormMgrSEQ
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.grpStepList);
            this.Controls.Add(this.grpFileList);
            this.Controls.Add(this.pnlBottom);
            this.Name = "FormMgrSEQ";
            this.Text = "编辑序列";
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl grpFileList;
        private DevExpress.XtraEditors.GroupControl grpStepList;
        private System.Windows.Forms.Panel pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
