/*
 * Edits one SEQ step list and saves it to one or more channels. PutChl sets the target channels.
 * It loads the first channel's steps and run count into the TSEQFile that the step editor frame
 * received in the constructor, so the editor and the save path share one object. OK runs the
 * editor's check, then writes that one file and its run count to every target channel. Cancel
 * closes without writing. PutChl has to run before OK, since an empty channel list saves nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CPub;
using FenveDor;
using N6140.APIInstrument;
using N6140.Host;

namespace N6140.UIHost.SEQ
{
    /// <summary>
    /// SEQ编辑: the step editor on the first channel's sequence. OK saves the steps to each target
    /// channel's sequence file (SEQFile\Chl_NID.csv) and the run count to its saved register
    /// values (304, SEQ_Loop); FormSEQStart sends them to the device.
    /// </summary>
    internal class FormMgrSEQ : TCustomDlgFormV2
    {
        /// <summary>
        /// Target channels. Each one receives the same steps and run count on save, even if their
        /// saved sequences differed before.
        /// </summary>
        private TChlPageList FChlList;
        private TSEQFile FFile;
        private FrameSEQStepEditor FFraStepEditor;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FormMgrSEQ()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            FFile = new TSEQFile();
            FFraStepEditor = new FrameSEQStepEditor();
            FFraStepEditor.Parent = pnlWork;
            FFraStepEditor.Dock = DockStyle.Fill;
            // The editor gets the still-empty file here. PutChl later refills this same object
            // instead of replacing it.
            FFraStepEditor.LoadData(FFile);
        }

        /// <summary>
        /// The sequence file of a channel, in the SEQFile folder beside the program.
        /// </summary>
        public static string GetSEQFileName(TChlPage AChl)
        {
            string LPath = PublicSys.afxGetAppPath() + "SEQFile";
            // The folder is created on demand, so the first save into a fresh install does not
            // fail on a missing directory.
            if (!Directory.Exists(LPath))
            {
                Directory.CreateDirectory(LPath);
            }
            // The name is keyed by the channel's NID, e.g. NID 3 maps to SEQFile\Chl_3.csv.
            return Path.Combine(LPath, string.Format("Chl_{0}.csv", AChl.DevID.NID));
        }

        /// <summary>
        /// Reads a channel's saved sequence: its steps and its run count (1 when none is saved).
        /// </summary>
        public static void LoadChlFile(TChlPage AChl, TSEQFile AFile)
        {
            AFile.LoadCSVFile(GetSEQFileName(AChl));
            // The run count comes from the channel's saved register values, not from the CSV, so
            // it is read even when no file exists.
            AFile.Config.RunCount = AChl.INIMgr.ReadRegValueInt(NAPIConst.C_RegAddr_n_SEQ_Loop, 1);
        }

        /// <summary>
        /// A list replaces a single channel; the editor shows the first channel's sequence.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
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
            // Only a single channel puts its caption in the title. With several channels the title
            // stays as it is.
            if (FChlList.Count == 1)
            {
                Text = Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            }
            // When the list ends up empty, nothing is loaded and the editor keeps the default
            // empty file.
            if (FChlList.Count > 0)
            {
                LoadChlFile(FChlList[0], FFile);
            }
            FFraStepEditor.UpdateCtrl(true);
        }

        private bool PutSave()
        {
            string LHint = "";
            // A failed check shows the hint and returns false. OK then leaves the form open and
            // nothing is written.
            if (!FFraStepEditor.TryCheckTJ(ref LHint))
            {
                PublicSys.InfMsg(LHint);
                return false;
            }
            FFraStepEditor.UpdateCtrl(false);
            for (int i = 0; i < FChlList.Count; i++)
            {
                FFile.SaveCSVFile(GetSEQFileName(FChlList[i]));
                FChlList[i].INIMgr.WriteRegValue(NAPIConst.C_RegAddr_n_SEQ_Loop, FFile.Config.RunCount);
            }
            // FIsUpdate is set only after every channel has been written.
            FIsUpdate = true;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PutSave())
            {
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlWork = new System.Windows.Forms.Panel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.Location = new System.Drawing.Point(10, 10);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(964, 500);
            this.pnlWork.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(818, 520);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(899, 520);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormMgrSEQ
            // 
            this.ClientSize = new System.Drawing.Size(984, 553);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormMgrSEQ";
            this.Text = "SEQ编辑";
            this.ResumeLayout(false);
        }
    }
}
