/*
 * Runs the main window's operations on the selected channel pages. A single channel is set through
 * one PutChl overload, and a group through the other, which also decides whether a FormChooseChl
 * dialog appears. PutStart, PutON and PutOFF act directly on a lone channel. For a group they may
 * first let the user pick a subset, and closing that dialog without an update does nothing.
 * RDStart and RDStop drive each selected channel's recorder. RDFile opens the export dialog for a
 * channel's record file.
 */
using CPubBattery.APIInstrument;
using N8330.APIInstrument;
using N8330.Host;
using FenveDor;
using System.Collections.Generic;
using System.Windows.Forms;

namespace N8330.UIHost
{
    /// <summary>
    /// 主界面工作站,业务流程
    /// </summary>
    internal class THostPageOP
    {
        private TChlPageList FChlList;
        /// <summary>
        /// Only the list overload of PutChl sets this, while the single-channel overload leaves it
        /// unchanged; the single-channel paths never read it.
        /// </summary>
        private bool FShowDlgChoose;

        public THostPageOP()
        {
            FChlList = new TChlPageList();
        }

        /// <summary>
        /// 设置当前通道
        /// </summary>
        /// <param name="AChl"></param>
        public void PutChl(TChlPage AChl)
        {
            FChlList.Clear();
            FChlList.Add(AChl);
        }

        /// <summary>
        /// 设置当前克隆
        /// </summary>
        /// <param name="AChlList"></param>
        public void PutChl(TChlPageList AChlList, bool ADlgChoose = true)
        {
            FChlList.Clear();
            // The entries are copied into this object's own list, so later changes to the caller's
            // list do not change the selection.
            FChlList.AddRange(AChlList);
            FShowDlgChoose = ADlgChoose;
        }

        /// <summary>
        /// 操作前的通道检查
        /// </summary>
        /// <param name="AbHint"></param>
        /// <returns></returns>
        public bool ChkChlIsOK(bool AbHint = false)
        {
            // Checks only the first channel: an empty selection or a disabled channel fails, and a
            // warning fails only when AbHint is true, after showing a message.
            bool TTC = false;
            if (FChlList.Count == 0)
            {
                return TTC;
            }
            if (!FChlList[0].Enabled)
            {
                return TTC;
            }
            if (AbHint)
            {
                if (FChlList[0].IsWarning)
                {
                    PublicSys.InfMsg(LangMRs.THostPage_ChkChlIsOK);
                    return TTC;
                }
            }
            TTC = true;
            return TTC;
        }

        public TChlPage SelectedChl
        {
            get
            {
                if (FChlList.Count == 0)
                {
                    return null;
                }
                return FChlList[0];
            }
        }
        /// <summary>
        /// 创建测试窗口
        /// </summary>
        /// <param name="AMF"></param>
        /// <returns></returns>
        private IFormMF CreateDlgMF(TDevModeFunc AMF)
        {
            // Only MF_POWER and MF_SWEEP produce a window; any other mode gives null, and callers
            // then return without doing anything.
            IFormMF TTC = null;
            switch (AMF)
            {
                case TDevModeFunc.MF_POWER:
                    TTC = new FormMFPower();
                    break;
                case TDevModeFunc.MF_SWEEP:
                    TTC = new FormMFSweep();
                    break;
            }
            if (TTC != null)
            {
                TTC.PutMF(AMF);
            }
            return TTC;
        }

        /// <summary>
        /// 创建通道选择窗口
        /// </summary>
        /// <returns></returns>
        public FormChooseChl CreateDlgChooseChl()
        {
            return new FormChooseChl();
        }

        public void PutStart(int AOP)
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            TDevModeFunc MF = NAPIConst.IntToDevFunc(AOP);
            if (FChlList.Count > 1)
            {
                //多通道情况下，在测试前显示如下窗口，选择部分通道进行测试。
                var DestList = new TChlPageList();
                if (FShowDlgChoose)
                {
                    var DlgChoose = CreateDlgChooseChl();
                    // Starting offers every channel, while PutON offers LoadChl_OFF and PutOFF
                    // offers LoadChl_ON.
                    DlgChoose.LoadChl_All(FChlList, true);
                    DlgChoose.ShowDialog();
                    bool Update = DlgChoose.IsUpdate;
                    if (Update)
                    {
                        DlgChoose.GetDestChl(DestList);
                    }
                    if (!Update)
                    {
                        return;
                    }
                }
                else
                {
                    DestList.AddRange(FChlList);
                }
                IFormMF DlgMF = CreateDlgMF(MF);
                if (DlgMF == null)
                {
                    return;
                }
                // The multi-channel window gets a null channel and the chosen list; the
                // single-channel path below passes the channel and a null list.
                DlgMF.PutChl(null, DestList);
                DlgMF.ShowDialog();
            }
            else
            {
                IFormMF DlgMF = CreateDlgMF(MF);
                if (DlgMF == null)
                {
                    return;
                }
                DlgMF.PutChl(FChlList[0], null);
                DlgMF.ShowDialog();
            }
        }

        /// <summary>
        /// ON操作
        /// </summary>
        public void PutON()
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            if (FChlList.Count == 1)
            {
                // A lone channel skips the dialog; StartTest itself ignores channels in
                // communication error.
                FChlList[0].StartTest();
            }
            else
            {
                //控制通道集合
                var DestList = new TChlPageList();
                if (FShowDlgChoose)
                {
                    var DlgChoose = CreateDlgChooseChl();
                    DlgChoose.LoadChl_OFF(FChlList, true);
                    DlgChoose.ShowDialog();
                    bool Update = DlgChoose.IsUpdate;
                    if (Update)
                    {
                        DlgChoose.GetDestChl(DestList);
                    }
                    if (!Update)
                    {
                        return;
                    }
                }
                else
                {
                    DestList.AddRange(FChlList);
                }
                // Each chosen channel starts on its own, so one in communication error is skipped
                // while the others still start.
                for (int i = 0; i < DestList.Count; i++)
                {
                    DestList[i].StartTest();
                }
            }
        }

        /// <summary>
        /// OFF操作
        /// </summary>
        public void PutOFF()
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            if (FChlList.Count == 1)
            {
                // As with PutON, a lone channel is stopped directly, and StopTest skips it if it
                // is in communication error.
                FChlList[0].StopTest();
            }
            else
            {
                //控制通道集合
                var DestList = new TChlPageList();
                if (FShowDlgChoose)
                {
                    var DlgChoose = CreateDlgChooseChl();
                    DlgChoose.LoadChl_ON(FChlList, true);
                    DlgChoose.ShowDialog();
                    bool Update = DlgChoose.IsUpdate;
                    if (Update)
                    {
                        DlgChoose.GetDestChl(DestList);
                    }
                    if (!Update)
                    {
                        return;
                    }
                }
                else
                {
                    DestList.AddRange(FChlList);
                }
                for (int i = 0; i < DestList.Count; i++)
                {
                    DestList[i].StopTest();
                }
            }
        }



        /// <summary>
        /// 启动数据记录
        /// </summary>
        public void RDStart()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                var Chl = FChlList[i];
                // The file length, save interval, interval flag and folder are all applied before
                // Start, so the recorder starts with the current AfxAppConfig values.
                Chl.RecordDAT.PutHourLen(CPubBattery.Config.AfxAppConfig.DataFileLen);
                // Save intervals are used only under the IsBRIVALIOCode build flag.
                Chl.RecordDAT.EnabledSaveInterval = G_AppGlobal.IsBRIVALIOCode;
                Chl.RecordDAT.SaveInterval(CPubBattery.Config.AfxAppConfig.SaveDataTime);
                Chl.RecordDAT.PutCustomDir(CPubBattery.Config.AfxAppConfig.CustomDirData);
                Chl.RecordDAT.Start();
            }
        }

        /// <summary>
        /// 停止记录
        /// </summary>
        public void RDStop()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Stops the recorder of every selected channel.
                FChlList[i].RecordDAT.Stop();
            }
        }

        /// <summary>
        /// 导出数据文件
        /// </summary>
        /// <param name="AChl"></param>
        static public void RDFile(TChlPage AChl)
        {
            // A null channel does nothing; a missing record file shows a message, and otherwise
            // the export dialog opens for that channel's record detail.
            if (AChl == null)
            {
                return;
            }
            if (!System.IO.File.Exists(AChl.RecordDAT.AllPathFile))
            {
                PublicSys.InfMsg(CPub.LangV2.CommonRs.C_NoExistFile);
                return;
            }
            var DlgExp = new CPub.DataFile.FormPubExportNDAT();
            DlgExp.PutRunPara(AChl.RecordDAT.DBDetail);
            DlgExp.PutPRIRODOR(G_AppGlobal.GetPRIRODOR());
            DlgExp.ShowDialog();
        }
    }
}
