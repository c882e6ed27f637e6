/*
 * Opens device-function, delay, protection and data-export dialogs for the channel pages it is
 * given, and starts, stops and records on them. PutChl fills one private list whose first entry is
 * the selected channel. Every action asks FormChooseChl for a subset when more than one channel is
 * held, and works on the single channel directly otherwise. Function and option dialogs are built
 * by factory methods that return null for unsupported modes, in which case the action ends
 * quietly. RDStart and RDStop apply the global data-file settings to each held channel's recorder
 * and switch it on or off.
 */
using CPubBattery.APIInstrument;
using CPubBattery.Config;
using IXSATRA.Host;
using IXSATRA.UIHost;
using IXSATRA.UIHost.SOC;
using IXSATRA.UIHost.SEQ;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CPub.DataFile;

namespace IXSATRA.UIHost
{
    class THostPageOP
    {
        /// <summary>
        /// Channels this object acts on; PutChl clears and refills it, so element 0 is what
        /// SelectedChl and ChkChlIsOK look at.
        /// </summary>
        private TChlPageList FChlList;

        public THostPageOP()
        {
            // Port names stay hidden unless a caller sets the property; every dialog made here
            // copies the value.
            VisiblePortName = false;
            FChlList = new TChlPageList();
        }

        public void PutChl(TChlPage AChl)
        {
            // Clearing first keeps only the given channel, so single-channel calls never act on
            // channels from an earlier PutChl.
            FChlList.Clear();
            FChlList.Add(AChl);
        }
        public void PutChl(TChlPageList AChlList)
        {
            FChlList.Clear();
            // The entries are added to this object's own list instance, so the caller's list
            // object is not kept.
            FChlList.AddRange(AChlList);
        }

        #region 检查功能可用
        /// <summary>
        /// 通道是否有错误提示，连接和不可用
        /// </summary>
        public bool ChkChlIsOK(bool AbHint = false)
        {
            // Only the first channel is tested: an empty list or a disabled channel fails, and a
            // warning fails only when AbHint is true, after the message is shown.
            bool bRet = false;
            if (FChlList.Count == 0)
            {
                return bRet;
            }
            if (!FChlList[0].Enabled)
            {
                return bRet;
            }
            // With AbHint false a warning channel still passes, e.g. Enabled = true, IsWarning =
            // true returns true.
            if (AbHint && FChlList[0].IsWarning)
            {
                FenveDor.PublicSys.InfMsg(LangMRs.THostPage_ChkChlIsOK);
                return bRet;
            }
            return true;
        }
        #endregion
        
        #region 设备操作
        /// <summary>
        /// 选择的通道，无通道时返回null
        /// </summary>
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
        /// 设置是否显示COM名，false为隐藏
        /// </summary>
        public bool VisiblePortName
        {
            get;
            set;
        }

        /// <summary>
        /// 打开功能窗口，多通道统一设置
        /// </summary>
        /// <param name="AMF">开启的功能</param>
        /// <param name="ABat">是否是电池充放电测试</param>
        private IFormMF CreateDlgMF(TDevModeFunc AMF, bool ABat)
        {
            IFormMF xRet = null;
            switch (AMF)
            {
                case TDevModeFunc.Power:
                    // ABat is true when several channels were held, so a multi-channel Power
                    // request with ECR_23_284 set gets FormMFPowerBat, and any other Power request
                    // gets FormMFPower.
                    if (G_AppGlobal.ECR_23_284 && ABat)
                    {
                        xRet = new FormMFPowerBat();
                    }
                    else
                    {
                        xRet = new FormMFPower();
                    }
                    break;
                case TDevModeFunc.Charge:
                    xRet = new FormMFCharge();
                    break;
                case TDevModeFunc.SEQ:
                    xRet = new FormMgrSEQ();
                    break;
                case TDevModeFunc.SOC:
                    xRet = new FormMgrSOC();
                    break;
            }
            // Modes not in the switch leave xRet null; callers take null as nothing to open.
            if (xRet != null)
            {
                xRet.PutMF(AMF);
                xRet.VisiblePortName = VisiblePortName;
            }

            return xRet;
        }

        /// <summary>
        /// 设备功能操作
        /// </summary>
        /// <param name="AMF">开启的功能</param>
        public void PutStart(TDevModeFunc AMF)
        {
            if (FChlList.Count == 0)
            {
                return;
            }

            // More than one channel means the user first picks the targets, and the same flag
            // selects the battery variant of the Power dialog.
            bool bBat = FChlList.Count > 1;
            if (bBat)
            {
                TChlPageList xChlList = new TChlPageList();
                FormChooseChl xDlg = CreateDlgChoose();
                xDlg.LoadChl_All(FChlList, true);
                xDlg.ShowDialog();
                bool bUpdtae = xDlg.IsUpdate;
                if (bUpdtae) 
                {
                    xDlg.GetDestChl(xChlList);
                }
                // Closing the chooser without confirming cancels the action before any function
                // dialog is built.
                if (!bUpdtae)
                {
                    return;
                }

                var xFrmMF = CreateDlgMF(AMF, bBat);
                if (xFrmMF == null)
                {
                    return;
                }

                // The dialog gets a null single channel plus a list when several are chosen, or
                // one channel plus a null list, so it works in one of the two modes.
                xFrmMF.PutChl(null, xChlList);
                xFrmMF.ShowDialog();
            }
            else
            {
                var xFrmMF = CreateDlgMF(AMF,bBat);
                if (xFrmMF == null)
                {
                    return;
                }

                xFrmMF.PutChl(FChlList[0], null);
                xFrmMF.ShowDialog();
            }
        }
        
        /// <summary>
        /// 设备功能启动
        /// </summary>
        /// <param name="AMF">启动的功能</param>
        public void PutQSStart(TDevModeFunc AMF)
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            if (FChlList.Count > 1)
            {
                TChlPageList xChlList = new TChlPageList();
                FormChooseChl xDlg = CreateDlgChoose();
                // The chooser is filled through LoadChl_OFF, as PutON does, whereas PutStart and
                // PutTestDelay use LoadChl_All.
                xDlg.LoadChl_OFF(FChlList, true);
                xDlg.ShowDialog();
                bool bUpdtae = xDlg.IsUpdate;
                if (bUpdtae)
                {
                    xDlg.GetDestChl(xChlList);
                }
                if (!bUpdtae)
                {
                    return;
                }

                // Each chosen channel is configured and started in turn; an exception on one stops
                // the rest of the loop.
                for (int i = 0; i < xChlList.Count; i++)
                {
                    PUtQSON_Chl(AMF, xChlList[i]);
                }
            }
            else
            {
                PUtQSON_Chl(AMF, FChlList[0]);
            }
        }
        private void PUtQSON_Chl(TDevModeFunc AMF, TChlPage AChl)
        {
            
            // The mode change and the SEQ write run under the port lock, and the finally block
            // releases the lock even if a write throws.
            AChl.HostChl.LockPort();
            try
            {
                AChl.HostChl.PutModeFunc(AMF);
                if (AMF == TDevModeFunc.SEQ)
                {
                    // The SEQ mode also needs value 1 written at index 61 while the port is still
                    // locked.
                    AChl.HostChl.WriteInt(61, 1);
                }
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            // The SEQ file is loaded after the lock is released and before StartTest, so the test
            // starts with the file in place.
            if (AMF == TDevModeFunc.SEQ)
            {
                AChl.HostChl.LoadSEQFile();
            }
            AChl.StartTest();
        }

        /// <summary>
        /// 延时设置
        /// </summary>
        public void PutTestDelay()
        {
            if (FChlList.Count == 0)
            {
                return;
            }

            if (FChlList.Count > 1)
            {
                TChlPageList xChlList = new TChlPageList();
                FormChooseChl xDlg = CreateDlgChoose();
                xDlg.LoadChl_All(FChlList, true);
                xDlg.ShowDialog();
                bool bUpdtae = xDlg.IsUpdate;
                if (bUpdtae)
                {
                    xDlg.GetDestChl(xChlList);
                }
                if (!bUpdtae)
                {
                    return;
                }

                // Unlike PutStart there is no factory or mode, so a delay dialog is always opened
                // once the channels are settled.
                FormMFTestDelay xFrmMF = new FormMFTestDelay();
                xFrmMF.PutChl(null, xChlList);
                xFrmMF.ShowDialog();
            }
            else
            {
                FormMFTestDelay xFrmMF = new FormMFTestDelay();
                xFrmMF.PutChl(FChlList[0], null);
                xFrmMF.ShowDialog();
            }
        }

        /// <summary>
        /// 启动，多通道时选择
        /// </summary>
        public void PutON()
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            if (FChlList.Count > 1)
            {
                // The PRINONIX build starts chosen channels one after another with a delay between
                // them. Other builds start them all at once.
                if (G_AppGlobal.IsPRINONIXCode)
                {
                    _OnPRINONIX();
                }
                else
                {
                    _ONStd();  
                }

            }
            else
            {
                // A single channel starts at once without a chooser.
                FChlList[0].StartTest();
            }
        }
        private void _ONStd()
        {
            FormChooseChl xDlg = CreateDlgChoose();
            xDlg.LoadChl_OFF(FChlList, true);
            xDlg.ShowDialog();
            if (xDlg.IsUpdate)
            {
                // Only channels the user confirmed in DestChlList are started; cancelling starts
                // none.
                for (int i = 0; i < xDlg.DestChlList.Count; i++)
                {
                    xDlg.DestChlList[i].StartTest();
                }
            }
        }
        private void _OnPRINONIX()
        {
            // A local copy of the chosen channels, so the background loop does not depend on the
            // dialog after it closes.
            TChlPageList csChlList = new TChlPageList();
            double dSleepTime = 0;
            var xFrmGp = new FormBatONGroup 
            { 
                VisiblePortName = VisiblePortName 
            };
            xFrmGp.LoadChl(FChlList);
            xFrmGp.ShowDialog();
            // If the group dialog is cancelled the list stays empty and the task below ends at
            // once.
            if (xFrmGp.IsUpdate)
            {
                dSleepTime = xFrmGp.SleepTime;
                csChlList.AddRange(xFrmGp.DestChlList);
            }
            // On a thread-pool task the loop polls the stopwatch and starts the next channel once
            // dSleepTime milliseconds have passed, then resets it; with SleepTime 500 and three
            // channels they start near 500, 1000 and 1500 ms.
            Task.Run(() =>
            {
                int i = 0;
                Stopwatch stopwatch = new Stopwatch();
                while (i < csChlList.Count)
                {
                    stopwatch.Start();
                    if (stopwatch.ElapsedMilliseconds >= dSleepTime)
                    {
                        csChlList[i].StartTest();
                        i++;
                        stopwatch.Reset();
                    }
                }
            });
        }
        /// <summary>
        /// 关闭，多通道时选择
        /// </summary>
        public void PutOFF()
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            if (FChlList.Count > 1)
            {
                FormChooseChl xDlg = CreateDlgChoose();
                // The chooser is filled through LoadChl_ON, and each confirmed channel is stopped
                // with StopTest(true), as the single-channel path is.
                xDlg.LoadChl_ON(FChlList, true);
                xDlg.ShowDialog();
                if (xDlg.IsUpdate)
                {
                    for (int i = 0; i < xDlg.DestChlList.Count; i++)
                    {
                        xDlg.DestChlList[i].StopTest(true);
                    }
                }
            }
            else
            {
                FChlList[0].StopTest(true);
            }
        }
        #endregion 设备操作

        #region 通道设置
        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="AMF">打开的功能</param>
        public void PutDevOption(TDevPropFunc AMF)
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            // The dialog is built before any channel choice, so an unsupported option returns
            // without showing the chooser.
            IFormProp xFrmMF = CreateDlgDevOption(AMF);
            if (xFrmMF == null)
            {
                return;
            }

            if (FChlList.Count > 1)
            {
                TChlPageList xChlList = new TChlPageList();
                FormChooseChl xDlg = CreateDlgChoose();
                xDlg.LoadChl_All(FChlList, true);
                xDlg.ShowDialog();
                bool bUpdtae = xDlg.IsUpdate;
                if (bUpdtae)
                {
                    xDlg.GetDestChl(xChlList);
                }
                if (!bUpdtae)
                {
                    return;
                }

                xFrmMF.PutChl(null, xChlList);
                xFrmMF.ShowDialog();
            }
            else
            {
                
                xFrmMF.PutChl(FChlList[0], null);
                xFrmMF.ShowDialog();
            }
        }
        public void PutDevOption(int AOP)
        {
            // The integer is cast without a range check; any value CreateDlgDevOption does not
            // handle gives null and the call does nothing.
            this.PutDevOption((TDevPropFunc)AOP);
        }

        /// <summary>
        /// 打开设置功能
        /// </summary>
        /// <param name="AMF">打开子窗口ID</param>
        private IFormProp CreateDlgDevOption(TDevPropFunc AMF)
        {
            IFormProp xRet = null;
            // Only OverProtect has a dialog; every other TDevPropFunc value returns null.
            if (AMF == TDevPropFunc.OverProtect)
            {
                xRet = new FormMFDevProtect();
            }
            if (xRet != null)
            {
                xRet.PutMF(AMF);
            }
            return xRet;
        }
        #endregion 通道设置

        #region 数据采集
        /// <summary>
        /// 启动保存
        /// </summary>
        public void RDStart()
        {
            // Each held channel's recorder gets hour length, interval flag and value, and custom
            // directory before Start, so the recording begins with these settings.
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPage xChl = FChlList[i];
                xChl.RecordDAT.PutHourLen(AfxAppConfig.DataFileLen);
                // Interval saving is switched on only in the BRIVALIO build, though the interval
                // value is always passed.
                xChl.RecordDAT.EnabledSaveInterval = G_AppGlobal.IsBRIVALIOCode;
                xChl.RecordDAT.SaveInterval(AfxAppConfig.SaveDataTime);
                xChl.RecordDAT.PutCustomDir(AfxAppConfig.CustomDirData);
                xChl.RecordDAT.Start();
            }
        }

        /// <summary>
        /// 停止保存
        /// </summary>
        public void RDStop()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Stops the recorder of every held channel; with an empty list nothing happens.
                FChlList[i].RecordDAT.Stop();
            }
        }

        /// <summary>
        /// 文件操作
        /// </summary>
        /// <param name="AChl">通道</param>
        public static void RDFile(TChlPage AChl)
        {
            if (AChl == null)
            {
                return;
            }
            // The export form opens only if the channel's record file exists on disk; otherwise a
            // message is shown and nothing opens.
            if (!File.Exists(AChl.RecordDAT.AllPathFile))
            {
                FenveDor.PublicSys.InfMsg(CPub.LangV2.CommonRs.C_NoExistFile);
                return;
            }

            var xFrm = new CPub.DataFile.FormPubExportNDAT();
            // The form is given the recorder's DBDetail and the global GetPRIRODOR value before it
            // is shown.
            xFrm.PutRunPara(AChl.RecordDAT.DBDetail);
            xFrm.PutPRIRODOR(G_AppGlobal.GetPRIRODOR());
            xFrm.ShowDialog();
        }
        #endregion 数据采集

        /// <summary>
        /// 新建选择通道窗口
        /// </summary>
        public FormChooseChl CreateDlgChoose()
        {
            // Shared factory for the chooser so all multi-channel actions show port names the same
            // way.
            return new FormChooseChl
            {
                VisiblePortName = this.VisiblePortName
            };
        }
    }

    /// <summary>
    /// Event data that carries a channel list.
    /// </summary>
    internal class GroupBatOnEventArgs : EventArgs
    {
        public TChlPageList ChlList;
    }
}
