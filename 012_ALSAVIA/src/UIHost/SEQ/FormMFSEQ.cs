/*
 * Lets the user edit one sequence script per channel, save the scripts, and start an automatic
 * test with them. PutChl takes the channels, loads the sequence file from G_AppGlobal.GetSEQFile()
 * into FFileMgr, and builds one script per channel DevID for the channel list frame. Picking a
 * channel in that frame calls EvtSelectChl, which hands the matching script to the editor frame.
 * Every save first calls UpdateCtrl(false) so both frames write their edits back before FFileMgr
 * goes to disk. Start saves, gives the channels and FFileMgr to G_AppGlobal.AfxAutotest, starts
 * each channel, then closes the form.
 */
using CPub;
using ALSAVIA.APIInstrument;
using ALSAVIA.Config;
using ALSAVIA.Host;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenveDor;

namespace ALSAVIA.UIHost.SEQ
{
    /// <summary>
    /// 序列测试功能主对话框
    /// </summary>
    internal partial class FormMFSEQ : TCustomDlgFormV2
    {
        /// <summary>
        /// This is the form's own list instance, refilled by PutChl, so clearing it does not clear
        /// the caller's list.
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// Holds all scripts read from the file in SEQList, including those for devices that are
        /// not among the current channels; the list frame, the editor and the start path all read
        /// from it.
        /// </summary>
        private TSEQFile FFileMgr;
        private FrameSEQEditer FFraEditer;
        private FrameSEQChlList FFraChlList;
        public FormMFSEQ()
        {
            InitializeComponent();
            PutLabelHint();
            FFileMgr = new TSEQFile();
            FChlList = new TChlPageList();
            FFraChlList = new FrameSEQChlList();
            FFraChlList.Parent = this.grpChlList;
            FFraChlList.Dock = DockStyle.Fill;
            // This handler is the only route by which the editor frame gets a script to edit.
            FFraChlList.OnSelectedItem = new EventSEQHandlerSelectChl(EvtSelectChl);
            FFraEditer = new FrameSEQEditer();
            FFraEditer.Parent = this.grpSEQ;
            FFraEditer.Dock = DockStyle.Fill;
            this.btnSaveFile.Click += new EventHandler(btnSaveFile_Click);
            this.btnLoadFile.Click += new EventHandler(btnLoadFile_Click);
            this.btnSave.Click += new EventHandler(btnSave_Click);
            this.btnStart.Click += new EventHandler(btnStart_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        /// <summary>
        /// 外部传入数据
        /// </summary>
        /// <param name="AList"></param>
        public void PutChl(TChlPageList AList)
        {
            // Order matters: the channels must be in place and the file loaded before
            // UpdateCtrl(true) pairs them by DevID.
            FChlList.Clear();
            FChlList.AddRange(AList);
            FFileMgr.LoadFile(G_AppGlobal.GetSEQFile());
            UpdateCtrl(true);
        }

        /// <summary>
        /// 更新界面显示
        /// </summary>
        /// <param name="AToCtrl"></param>
        public void UpdateCtrl(bool AToCtrl)
        {
            if (AToCtrl)
            {
                // Only the current channels' scripts go to the frame; other scripts stay in
                // SEQList and are written back on save. Example: the file has scripts for devices
                // A and B, and the channels are B and C; the frame gets B's existing script plus a
                // new one for C, which is also added to SEQList, and A is kept untouched.
                TSEQScriptsList LList = new TSEQScriptsList();
                for (int i = 0; i < FChlList.Count; i++)
                {
                    var LChl = FChlList[i];
                    TSEQScripts LScript = FFileMgr.SEQList.FindItem(LChl.DevID);
                    if (LScript == null)
                    {
                        LScript = new TSEQScripts();
                        LScript.PutDevID(LChl.DevID);
                        FFileMgr.SEQList.Add(LScript);
                    }
                    LScript.Visible = true;
                    LList.Add(LScript);
                }
                FFraChlList.LoadData(LList);
            }
            else
            {
                // The editor writes back first, then the list frame, so FFileMgr holds every edit
                // before a caller saves it.
                FFraEditer.UpdateCtrl(false);
                FFraChlList.SaveData();
            }
        }

        private bool CheckTJ()
        {
            bool result = true;
            return result;
        }

        private bool PutCmd(TChlPage AChl, out String AErrStr)
        {
            bool result = false;
            AErrStr = "";
            return result;
        }

        private void EvtSelectChl(object Sender, EventSEQHandlerSelectedArgs e)
        {
            // A null selection leaves the editor showing the script it had before.
            if (e.Selected != null)
            {
                TSEQScripts LS = e.Selected as TSEQScripts;
                this.grpSEQ.Text = String.Format("[{0}]序列", LS.DevID.GetCaption());
                FFraEditer.SEQScripts = LS;
            }
        }

        private void btnLoadFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog LOpenDlg = new OpenFileDialog();
            LOpenDlg.Filter = "xml|*.xml";
            LOpenDlg.DefaultExt = "xml";
            if (LOpenDlg.ShowDialog() == DialogResult.OK)
            {
                FFileMgr.LoadFile(LOpenDlg.FileName);
                // Rebuilds the list for the same channels from the newly loaded file, adding empty
                // scripts for any channel the file lacks.
                UpdateCtrl(true);
            }
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog LSaveDlg = new SaveFileDialog();
            LSaveDlg.Filter = "xml|*.xml";
            LSaveDlg.DefaultExt = "xml";
            if (LSaveDlg.ShowDialog() == DialogResult.OK)
            {
                // Writes to the chosen path only; the global sequence file is changed only by
                // PutSave.
                UpdateCtrl(false);
                FFileMgr.SaveFile(LSaveDlg.FileName);
                PublicSys.InfMsg("保存成功");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            PutSave();
            PublicSys.InfMsg("保存成功");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Saving first makes the global file match the FFileMgr content that PutStartTest
            // hands over; the form closes whatever PutStartTest does.
            PutSave();
            PutStartTest();
            FIsUpdate = true;
            this.Close();
        }

        private bool PutSave()
        {
            UpdateCtrl(false);
            FFileMgr.SaveFile(G_AppGlobal.GetSEQFile());
            return true;
        }

        private void PutStartTest()
        {
            // The channels are registered before PutSDU; if PutSDU returns false, a message is
            // shown and no channel is started.
            G_AppGlobal.AfxAutotest.PutChlList(FChlList);
            if (G_AppGlobal.AfxAutotest.PutSDU(FFileMgr) == false)
            {
                PublicSys.InfMsg("启动失败，详情见日志");
                return;
            }
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StartAutotest();
            }
            G_AppGlobal.AfxAutotest.StartTest();
        }
    }
}
