/*
 * Edits and runs current sequences for a list of channels. Putting channels clears the channel
 * list and loads one sequence file per channel, so file i always pairs with channel i, and then
 * hands every file's sequence to the channel-list frame. Choosing a channel there opens its
 * sequence in the editor frame. Save pulls edits from both frames back into the files and writes
 * each file. Start also saves, then writes each non-empty sequence into its channel's registers
 * inside one host command batch, and starts those channels only if every write succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CPub;
using ALSAVIA.APIInstrument;
using ALSAVIA.Host;
using FenveDor;

namespace ALSAVIA.UIHost.SEQV2
{
    /// <summary>
    /// 多通道的序列设置界面，包括通道选择，序列编辑，序列保存加载，
    /// 序列执行和停止，以及把现有的序列下发给其他通道
    /// </summary>
    internal partial class FormMFSEQV2 : TCustomDlgFormV2
    {
        public FormMFSEQV2() : base()
        {
            // Must run first, because the frames created below are placed inside group boxes that
            // this call creates.
            InitializeComponent();
            this.PutLabelHint();

            this.FFileMgr = new TSEQFileList();

            this.FChlList = new TChlPageList();

            this.FFraChlList = new FrameSEQChlListV2();
            this.FFraChlList.Parent = this.grpChlList;
            this.FFraChlList.Dock = DockStyle.Fill;
            this.FFraChlList.OnSelectedItem = this.EvtSelectChl;

            this.FFraEditer = new FrameSEQEditerV2();
            this.FFraEditer.Parent = this.grpSEQ;
            this.FFraEditer.Dock = DockStyle.Fill;
            this.FFraEditer.OnCopyToChl = this.EvtCopyToChl_Click;

            this.btnSave.Click += this.btnSave_Click;
            this.btnStart.Click += this.btnStart_Click;
            this.btnCancel.Click += this.btnCancel_Click;
        }

        /// <summary>
        /// Channels in the same order as the files in FFileMgr; UpdateCtrl, PutSave and
        /// PutStartTest use one index for both lists.
        /// </summary>
        TChlPageList FChlList;

        TSEQFileList FFileMgr;
        FrameSEQEditerV2 FFraEditer;
        FrameSEQChlListV2 FFraChlList;


        /// <summary>
        /// 设置其中一个通道，并加载文件
        /// </summary>
        /// <param name="AObj"></param>
        public void PutChl(TChlPage AObj)
        {
            // The list is cleared, so the form then works on this one channel only.
            FChlList.Clear();
            FChlList.Add(AObj);
            this.LoadSEQFile();
            UpdateCtrl(true);
        }

        public void PutChl(TChlPageList AObj)
        {
            FChlList.Clear();
            FChlList.AddRange(AObj);
            this.LoadSEQFile();
            UpdateCtrl(true);
        }

        /// <summary>
        /// 加载文件
        /// </summary>
        void LoadSEQFile()
        {
            // Files are appended in channel order, which keeps FFileMgr[i] matched to FChlList[i].
            for (int i = 0; i < FChlList.Count; i++)
            {
                TSEQFile vFile = new TSEQFile();
                vFile.LoadFile(FChlList[i].GetSEQFileName());
                this.FFileMgr.Add(vFile);
            }
        }

        /// <summary>
        /// 数据和UI之间进行数据交互
        /// </summary>
        /// <param name="AToCtrl"></param>
        public void UpdateCtrl(bool AToCtrl)
        {
            // True copies from the files to the UI; false copies from the UI back to the files.
            if (AToCtrl)
            {
                TSEQScriptsList vSeqs = new TSEQScriptsList();
                for (int i = 0; i < this.FFileMgr.Count; i++)
                {
                    TSEQScripts vItem = this.FFileMgr[i].SEQ;
                    // Stamps the channel's DevID on the sequence; the editor caption and the
                    // copy-to-channel lookup use it.
                    vItem.PutDevID(this.FChlList[i].DevID);
                    vSeqs.Add(vItem);
                }
                // 数据传递给选择通道窗口
                this.FFraChlList.LoadData(vSeqs);
            }
            else
            {
                // The editor writes back before the list frame saves, so edits still open in the
                // editor reach the data first.
                this.FFraEditer.UpdateCtrl(false);
                this.FFraChlList.SaveData();
            }
        } 

        /// <summary>
        /// 对数据进行检查
        /// </summary>
        /// <returns></returns>
        bool CheckTJ()
        {
            return true;
        }

        /// <summary>
        /// 发送各类命令到通道
        /// </summary>
        /// <param name="AChl"></param>
        /// <param name="ASEQ"></param>
        /// <param name="AIntDate"></param>
        /// <returns></returns>
        bool PutCmd(TChlPage AChl, TSEQScripts ASEQ, int AIntDate, out string AErrStr)
        {
            bool vBo = false;
            AErrStr = "";

            // The channel is put into sequence mode before the port is locked; if this fails, the
            // method returns false with an empty error text.
            if (!AChl.HostChl.PutModeFunc(TDevModeFunc.SEQ))
                return vBo;

            // Holds the port for the whole batch of register writes; the finally block releases it
            // on every return path. For a 3-step sequence this is 1 length write, 5 writes per
            // step (15) and 1 cycle-count write, 17 in all.
            AChl.HostChl.LockPort();
            try
            {
                if (!this._WriteInteger(AChl, NAPIConst_SEQV2.C_RegAddr_n_CC_SEQ_LENGTH, ASEQ.List.Count, out AErrStr))
                    return vBo;
                for (int i = 0; i < ASEQ.List.Count; i++)
                {
                    TSEQItem vObj = ASEQ.List[i];
                    // Steps are numbered from 1 on the device, so list item 0 is selected as step
                    // 1 before its values are written.
                    int Addr_Offset = i + 1;
                    if (!this._WriteInteger(AChl, NAPIConst_SEQV2.C_RegAddr_n_CC_SEQ_EDIT_STEP, Addr_Offset, out AErrStr))
                        return vBo;
                    if (!this._WriteFloat(AChl, NAPIConst_SEQV2.C_RegAddr_f_CC_SEQ_SET_VALUE, vObj.SetI, out AErrStr))
                        return vBo;
                    if (!this._WriteFloat(AChl, NAPIConst_SEQV2.C_RegAddr_f_CC_SEQ_ON_TIME, vObj.OnTime, out AErrStr))
                        return vBo;
                    if (!this._WriteFloat(AChl, NAPIConst_SEQV2.C_RegAddr_f_CC_SEQ_OFF_TIME, vObj.OFFTime, out AErrStr))
                        return vBo;
                    if (!this._WriteInteger(AChl, NAPIConst_SEQV2.C_RegAddr_n_CC_SEQ_STEP_CYCLE, vObj.LoopNum, out AErrStr))
                        return vBo;
                }
                // The whole-sequence repeat count is written only after all steps.
                if (!this._WriteInteger(AChl, NAPIConst_SEQV2.C_RegAddr_n_CC_SEQ_CYCLE, ASEQ.Config.RunCount, out AErrStr))
                    return vBo;

                vBo = true;
                return vBo;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// On failure the error text is "RegAddr=&lt;address&gt;,Write failed", then a line break,
        /// then the channel's own message.
        /// </summary>
        bool _WriteInteger(TChlPage AChl, int ARegAddr, int AValue, out string aErr)
        {
            aErr = "";

            string vStr;
            bool vBo = AChl.HostChl.WriteInteger(ARegAddr, AValue, out vStr);
            if (!vBo)
            {
                StringBuilder vSB = new StringBuilder();
                vSB.Append("RegAddr=");
                vSB.Append(ARegAddr.ToString());
                vSB.Append(",Write failed");
                vSB.AppendLine("");
                vSB.Append(vStr);
                aErr = vSB.ToString();
            }
            return vBo;
        }

        /// <summary>
        /// Same as _WriteInteger, but writes a floating-point value.
        /// </summary>
        bool _WriteFloat(TChlPage AChl, int ARegAddr, double AValue, out string aErr)
        {
            aErr = "";

            string vStr;
            bool vBo = AChl.HostChl.WriteFloat(ARegAddr, AValue, out vStr);
            if (!vBo)
            {
                StringBuilder vSB = new StringBuilder();
                vSB.Append("RegAddr=");
                vSB.Append(ARegAddr.ToString());
                vSB.Append(",Write failed");
                vSB.AppendLine("");
                vSB.Append(vStr);
                aErr = vSB.ToString();
            }
            return vBo;
        }

        /// <summary>
        /// 选中通道发生变化后的事件处理加载
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        void EvtSelectChl(object Sender, EventSEQHandlerSelectedArgs e)
        {
            // Nothing selected: the editor and caption keep their current content.
            if (e.Selected == null)
            {
                return;
            }
            TSEQScripts vScripts = e.Selected as TSEQScripts;
            this.grpSEQ.Text = string.Format("[{0}]序列", vScripts.DevID.GetCaption());

            //// 加载此通道的序列
            this.FFraEditer.SEQScripts = vScripts;
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            // PutSave always returns true, so the success message is shown without checking its
            // result.
            PutSave();
            PublicSys.InfMsg("保存成功");
        }

        #region 按钮事件
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        // 启动按钮
        void btnStart_Click(object sender, EventArgs e)
        {
            // Saves first so the files on disk match what is sent; FIsUpdate is set and the form
            // closes even if PutStartTest stopped at an error.
            this.PutSave();
            this.PutStartTest();
            this.FIsUpdate = true;
            this.Close();
        }

        bool PutSave()
        {
            // 把当前选定的条目加载到数据文件中
            this.UpdateCtrl(false);

            // 保存序列
            for (int i = 0; i < this.FFileMgr.Count; i++)
            {
                this.FFileMgr[i].SaveFile(this.FChlList[i].GetSEQFileName());
            }

            return true;
        }

        void PutStartTest()
        {
            // Collects only channels whose sequence was fully written; channels with an empty
            // sequence are neither written nor started.
            TChlPageList vChlList = new TChlPageList();
            // The finally block runs EndCmd even when a failure returns from inside the loop.
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                // 下发命令
                for (int i = 0; i < this.FChlList.Count; i++)
                {
                    TChlPage vChl = this.FChlList[i];
                    TSEQFile vFile = this.FFileMgr[i];
                    if (vFile.SEQ.List.Count > 0)
                    {
                        string vErrBuf;
                        bool vBo = this.PutCmd(vChl, vFile.SEQ, vFile.FmtIntDate(), out vErrBuf);
                        if (!vBo)
                        {
                            PublicSys.InfMsg(vChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + vErrBuf);
                            // The first failure stops everything: later channels are not written,
                            // and no channel is started, including ones already written.
                            return;
                        }
                        else
                        {
                            vChlList.Add(vChl);
                        }
                    }
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }


            //// 启动命令
            for (int i = 0; i < vChlList.Count; i++)
            {
                // Starting happens only after EndCmd and only when every non-empty sequence was
                // written.
                vChlList[i].StartTest();
            }
        }

        // 下发给其他通道
        private void EvtCopyToChl_Click(object sender, EventArgs e)
        {
            // 如果当前序列不存在，为空时返回
            if (this.FFraEditer.SEQScripts == null)
            {
                return;
            }
            // 创建通道选择窗口
            TChlPageList vExc = new TChlPageList();
            // Every channel on this form is offered as a possible target.
            for (int i = 0; i < this.FChlList.Count; i++)
            {
                vExc.Add(this.FChlList[i]);
            }
            FormChooseChl vForm = new FormChooseChl();
            vForm.LoadChl(vExc, 0, true);
            vForm.ShowDialog();
            // IsUpdate false means the dialog was cancelled, so nothing is copied.
            bool vBo = vForm.IsUpdate;
            if (vBo)
            {
                vExc.Clear();
                vForm.GetDestChl(vExc);
            }

            if (!vBo)
            {
                return;
            }

            TSEQScripts vScripts = this.FFraEditer.SEQScripts;
            // 复制数据到选中的通道
            for (int i = 0; i < vExc.Count; i++)
            {
                // The target file is found by DevID; channels without a file are skipped, and so
                // is the source sequence itself, so it is never assigned to itself.
                TSEQFile vFile = this.FFileMgr.FindItem(vExc[i].DevID);
                if (vFile != null && !object.ReferenceEquals(vScripts, vFile.SEQ))
                {
                    vFile.SEQ.Assign(vScripts, false);
                }
            }
        }

        #endregion
    }
}
