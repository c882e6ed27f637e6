/*
 * Base dialog for applying one function mode to one or more NB101 channels. Callers pass the mode
 * with PutMF and the channels with PutChl, then show the form through IFormMF.ShowDialog. PutChl
 * fills FChlList and runs the virtual hooks LoadRangeList, MgrData (read) and ReadValueRange
 * against the first channel, and subclasses override these hooks to fill their controls. PutOK,
 * reached from OK or Apply, checks CheckTJ and then, inside a BeginCmd/EndCmd bracket, turns off
 * channels in another mode, sets the mode on channels that are off, sends PutCmd for each channel
 * and writes back with MgrData(false). Channels whose ChkON is set then start testing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenveDor;
using CPub;
using CPubBattery.APIInstrument;

namespace N9000.UIHost.NB101
{
    /// <summary>
    /// 通用模块自定义窗体
    /// </summary>
    internal class FormCustomMF : TCustomDlgFormV2, IFormMF
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormCustomMF()
        {
            this.SuspendLayout();
            this.Name = "FormCustomMF";
            this.Text = LangMRs.FormCustomMF_Text;
            this.ResumeLayout(false);
            FChlList = new Host.TChlPageList();
        }

        /// <summary>
        /// Channels the dialog acts on; the first one supplies the title suffix, the ranges and the
        /// initial data.
        /// </summary>
        Host.TChlPageList FChlList;
        /// <summary>
        /// 操作通道列表
        /// </summary>
        public Host.TChlPageList ChlList
        {
            get { return FChlList; }
        }
        /// <summary>
        /// Mode applied by PutOK and compared by TryPutOFF, so PutMF must be called before OK or
        /// Apply.
        /// </summary>
        TDevModeFunc FMF;
        /// <summary>
        /// 功能模式
        /// </summary>
        public TDevModeFunc MF
        {
            get { return FMF; }
        }

        /// <summary>
        /// 提交模式
        /// </summary>
        /// <param name="AMF">模式</param>
        public virtual void PutMF(TDevModeFunc AMF) {
            FMF=AMF;
        }

        protected bool FVisiblePortName;
        public virtual bool VisiblePortName
        {
            get { return FVisiblePortName; }
            set { FVisiblePortName = value; }
        }
        /// <summary>
        /// 提交通道或通道列表
        /// </summary>
        /// <param name="AChl">通道</param>
        /// <param name="AList">通道列表</param>
        public void PutChl(Host.TCustomChlPage AChl, Host.TChlPageList AList)
        {
            // When both arguments are given, AList wins, because its block clears the single
            // channel added just before.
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

            // The channel caption is appended in brackets only when exactly one channel is
            // present.
            if (FChlList.Count == 1)
                this.Text = this.Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            if (FChlList.Count > 0)
            {
                LoadRangeList(FChlList.GetItemNB101(0));
                MgrData(true, FChlList.GetItemNB101(0));
                // Range values are read only when DebugTXRun is false; the two hooks above still
                // run either way.
                if (G_DebugInfo.DebugTXRun == false)
                    ReadValueRange(FChlList.GetItemNB101(0));
            }
        }
        /// <summary>
        /// 加载功能列表
        /// </summary>
        /// <param name="AChl">通道</param>
        protected virtual void LoadRangeList(Host.TChlPageNB101 AChl)
        {
        }

        /// <summary>
        /// 数据管理
        /// </summary>
        /// <param name="ARead">读取，False:写入</param>
        /// <param name="AChl">通道</param>
        protected virtual void MgrData(bool ARead,  Host.TChlPageNB101 AChl)
        {
        }

        /// <summary>
        /// 读取通道范围变量
        /// </summary>
        /// <param name="AChl">单元通道</param>
        protected virtual void ReadValueRange(Host.TChlPageNB101 AChl)
        {
        }

        protected virtual bool CheckTJ()
        {
            return true;
        }

        /// <summary>
        /// 范围配置
        /// </summary>
        protected Host.THostChlRangeNB101 RangeConfig
        {
            // Reads the first channel's range configuration, so it needs PutChl to have added at
            // least one channel.
            get { return (FChlList[0] as Host.TChlPageNB101).HostChl.RangeConfig; }
        }

        /// <summary>
        /// The default returns false, so a subclass that does not override it makes PutOK stop at
        /// the first channel and show an error message.
        /// </summary>
        protected virtual bool PutCmd(Host.TChlPageNB101 AChl, ref string AErrStr)
        {
            return false;
        }

        protected bool PutOK()
        {
            bool Result = false;
            if (!CheckTJ())
                return Result;
            // EndCmd in the finally block runs on every exit, including the early returns inside
            // the loop.
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                // Runs before any mode change, so channels left in another mode receive
                // PutInput(0, true) first.
                TryPutOFF();

                for (int i = 0; i < FChlList.Count; i++)
                {
                    Host.TChlPageNB101 TempChl = FChlList[i] as Host.TChlPageNB101;
                    // The mode is written only to channels that are off. A failure returns false
                    // at once, leaving later channels untouched and showing no message.
                    if (!TempChl.IsON)
                    {
                        
                        Result = TempChl.HostChl.PutModeFunc(MF);
                        if (Result == false)
                            return Result;
                    }
                    string TempErrStr = "";
                    // On failure, the channel caption and PutCmd's error text are shown and PutOK
                    // returns false; channels already processed keep their new settings.
                    Result = PutCmd(TempChl, ref TempErrStr);
                    if (Result == false)
                    {
                        PublicSys.InfMsg(TempChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + TempErrStr);
                        return Result;
                    }
                    // Writes the dialog values back into the channel only after its command
                    // succeeded.
                    MgrData(false, TempChl);
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            // Tests start only after EndCmd, and only when every channel succeeded.
            for (int i = 0; i < FChlList.Count; i++)
            {
                if ((FChlList[i] as Host.TChlPageNB101).ChkON) //输出后自动测试
                    FChlList[i].StartTest();
            }
            this.FIsUpdate = true;
            return true;
        }

        /// <summary>
        /// 尝试将不需要通道关闭
        /// </summary>
        void TryPutOFF()
        {
            for (int i = 0; i <= FChlList.Count - 1; i++)
            {
                // Compares each channel's captured mode with FMF; channels already in the target
                // mode are left alone.
                if ((FChlList[i] as Host.TChlPageNB101).CapData.ModeFunc != FMF)
                {
                    (FChlList[i] as Host.TChlPageNB101).HostChl.PutInput(0, true);
                }
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// OK closes only when PutOK succeeds; Apply runs the same path but keeps the dialog open.
        /// </summary>
        protected void btnOK_Click(object sender, EventArgs e)
        {
            if (PutOK())
                this.Close();
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            PutOK();
        }

        /// <summary>
        /// Explicit IFormMF member that forwards to Form.ShowDialog, so callers holding the
        /// interface get a modal dialog.
        /// </summary>
        DialogResult IFormMF.ShowDialog()
        {
            return this.ShowDialog();
        }
    }
}
