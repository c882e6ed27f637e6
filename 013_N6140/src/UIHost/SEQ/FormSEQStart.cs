/*
 * Shows what will run and then starts SEQ runs on one or more channels. PutChl sets the targets
 * and builds one summary line per channel from that channel's saved files. OK calls PutStart,
 * which first refuses if any channel has no steps. It then works inside the host's BeginCmd/EndCmd
 * bracket: for each channel in turn, it writes the sequence through WriteSEQ, switches to the SEQ
 * mode and starts the test. WriteSEQ holds the channel's port lock for the whole run of register
 * writes. _WriteInt and _WriteFloat turn a failed write into a message that names the register.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CPub;
using CPub.LangV2;
using FenveDor;
using N6140.APIInstrument;
using N6140.Host;

namespace N6140.UIHost.SEQ
{
    /// <summary>
    /// SEQ运行: for each target channel, sends its saved sequence (FormMgrSEQ) to the SEQ registers
    /// 302..353 (file, step count, loop, then each step), sets the SEQ mode (code 129) and turns
    /// the channel ON. The device reports the run in 355/356 (THostChl.GetZHRetSEQ).
    /// </summary>
    internal class FormSEQStart : TCustomDlgFormV2
    {
        private TChlPageList FChlList;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private System.Windows.Forms.Label lblInfo;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FormSEQStart()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
        }

        /// <summary>
        /// PutChl reads this while building the summary, so it must be set before PutChl for port
        /// names to appear.
        /// </summary>
        public bool VisiblePortName { get; set; }

        /// <summary>
        /// A list replaces a single channel; the form lists each channel's step and run count.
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
            // One line per channel, e.g. "<caption>: 工步数=3, 循环次数=2" for three steps run twice.
            StringBuilder LSB = new StringBuilder();
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Each channel's file is read from disk here, so the summary shows what is saved
                // rather than unsaved editor state.
                TSEQFile LFile = new TSEQFile();
                FormMgrSEQ.LoadChlFile(FChlList[i], LFile);
                LSB.Append(FChlList[i].DevID.GetCaption());
                if (VisiblePortName)
                {
                    LSB.Append("(" + FChlList[i].HostChl.PortName + ")");
                }
                LSB.AppendLine(string.Format(": 工步数={0}, 循环次数={1}", LFile.Steps.Count, LFile.Config.RunCount));
            }
            lblInfo.Text = LSB.ToString();
        }

        /// <summary>
        /// Writes one channel's sequence under the port lock; stops at the first failed register,
        /// which AErr names.
        /// </summary>
        public static bool WriteSEQ(TChlPage AChl, TSEQFile AFile, out string AErr)
        {
            AErr = "";
            THostChl LChl = AChl.HostChl;
            // The lock is taken once for all writes and released in finally. A failed write or an
            // exception therefore still frees the port.
            LChl.LockPort();
            try
            {
                // The header comes first: file number (BH), step count and run count. One block
                // per step follows.
                if (!_WriteInt(LChl, NAPIConst.C_RegAddr_n_SEQ_File, AFile.BH, ref AErr)) return false;
                if (!_WriteInt(LChl, NAPIConst.C_RegAddr_n_SEQ_StepCount, AFile.Steps.Count, ref AErr)) return false;
                if (!_WriteInt(LChl, NAPIConst.C_RegAddr_n_SEQ_Loop, AFile.Config.RunCount, ref AErr)) return false;
                // Worked count: each step writes 7 registers, plus 2 for a ramping mode and 3 more
                // when a check is on. Two steps, a C_CC step with a check and a C_CR step without
                // one, take 3 + 12 + 7 = 22 writes.
                for (int i = 0; i < AFile.Steps.Count; i++)
                {
                    TSEQStepItem LItem = AFile.Steps[i];
                    // The step number is 1-based (i + 1) and is written ahead of that step's
                    // fields.
                    if (!_WriteInt(LChl, NAPIConst.C_RegAddr_n_SEQ_Step, i + 1, ref AErr)) return false;
                    if (!_WriteInt(LChl, NAPIConst.C_RegAddr_n_SEQ_Mode, (int)LItem.ModeFunc, ref AErr)) return false;
                    if (!_WriteInt(LChl, NAPIConst.C_RegAddr_n_SEQ_StepRange, LItem.Range, ref AErr)) return false;
                    if (!_WriteFloat(LChl, NAPIConst.C_RegAddr_f_SEQ_SetValue, LItem.SetValue, ref AErr)) return false;
                    if (!_WriteFloat(LChl, NAPIConst.C_RegAddr_f_SEQ_OnTime, LItem.OnTime, ref AErr)) return false;
                    // Slopes are sent only for modes that CheckSlopeEnabled accepts. Other modes
                    // skip both slope registers.
                    if (TSEQStepItem.CheckSlopeEnabled(LItem.ModeFunc))
                    {
                        if (!_WriteFloat(LChl, NAPIConst.C_RegAddr_f_SEQ_CSlope1, LItem.Rate1, ref AErr)) return false;
                        if (!_WriteFloat(LChl, NAPIConst.C_RegAddr_f_SEQ_CSlope2, LItem.Rate2, ref AErr)) return false;
                    }
                    if (!_WriteFloat(LChl, NAPIConst.C_RegAddr_f_SEQ_StepRangeTwo, LItem.RangeTwo, ref AErr)) return false;
                    if (!_WriteInt(LChl, NAPIConst.C_RegAddr_n_SEQ_CheckLBS, (int)LItem.ChkLB, ref AErr)) return false;
                    // The failure action and limits are sent only when a check is selected. With
                    // OFF, only the check kind is written.
                    if (LItem.ChkLB != TSEQ_CheckLB.OFF)
                    {
                        if (!_WriteInt(LChl, NAPIConst.C_RegAddr_n_SEQ_CheckLBSDo, LItem.CheckErrDo, ref AErr)) return false;
                        if (!_WriteFloat(LChl, NAPIConst.C_RegAddr_f_SEQ_CheckL, LItem.ChkMin, ref AErr)) return false;
                        if (!_WriteFloat(LChl, NAPIConst.C_RegAddr_f_SEQ_CheckH, LItem.ChkMax, ref AErr)) return false;
                    }
                }
            }
            finally
            {
                LChl.UnlockPort();
            }
            return true;
        }

        static bool _WriteInt(THostChl AChl, int ARegAddr, int AValue, ref string AErr)
        {
            string LErr;
            // AErr is passed by ref and changes only on failure. It becomes the resource text, the
            // register address, a line break and the port's own error.
            if (AChl.WriteInteger(ARegAddr, AValue, out LErr)) return true;
            AErr = CommonRs.C_SEQ_ErrorRegAddr_Failed + ARegAddr + PubTypes.NewLines + LErr;
            return false;
        }

        static bool _WriteFloat(THostChl AChl, int ARegAddr, double AValue, ref string AErr)
        {
            string LErr;
            if (AChl.WriteFloat(ARegAddr, AValue, out LErr)) return true;
            AErr = CommonRs.C_SEQ_ErrorRegAddr_Failed + ARegAddr + PubTypes.NewLines + LErr;
            return false;
        }

        /// <summary>
        /// A channel without steps stops the start before anything is written; a failed write
        /// names its channel and leaves the later ones unstarted.
        /// </summary>
        private bool PutStart()
        {
            // This pass only reads and checks. The write loop below reads each file again.
            for (int i = 0; i < FChlList.Count; i++)
            {
                TSEQFile LFile = new TSEQFile();
                FormMgrSEQ.LoadChlFile(FChlList[i], LFile);
                if (LFile.Steps.Count == 0)
                {
                    PublicSys.InfMsg(FChlList[i].DevID.GetCaption() + ",SEQ没有工步");
                    return false;
                }
            }
            // BeginCmd and EndCmd bracket all channels. EndCmd runs in finally, even when a
            // channel fails and the method returns early.
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    TChlPage LChl = FChlList[i];
                    TSEQFile LFile = new TSEQFile();
                    FormMgrSEQ.LoadChlFile(LChl, LFile);
                    string LErr;
                    // The || short-circuits, so a failed WriteSEQ skips PutModeFunc. When only
                    // PutModeFunc fails, LErr is still empty, so the message shows just the
                    // caption and the error text.
                    if (!WriteSEQ(LChl, LFile, out LErr) || !LChl.HostChl.PutModeFunc(TDevModeFunc.SEQ))
                    {
                        PublicSys.InfMsg(LChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + LErr);
                        // Channels before the failing one have already been started and are not
                        // stopped here. The form stays open.
                        return false;
                    }
                    LChl.StartTest();
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            // FIsUpdate is set only when every channel has started.
            FIsUpdate = true;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PutStart())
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
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.Controls.Add(this.lblInfo);
            this.pnlWork.Location = new System.Drawing.Point(10, 10);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(364, 200);
            this.pnlWork.TabIndex = 0;
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(218, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "启动";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(299, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSEQStart
            // 
            this.ClientSize = new System.Drawing.Size(384, 253);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormSEQStart";
            this.Text = "SEQ运行";
            this.pnlWork.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
