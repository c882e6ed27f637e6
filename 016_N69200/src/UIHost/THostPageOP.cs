/*
 * Runs the page's channel commands (mode dialogs, ON, OFF, short, option dialogs, sequence editing
 * and recording) against the channel list set by PutChl. Most commands do nothing on an empty list
 * and act on the first channel directly when it is the only one. With more than one channel they
 * first show FormChooseChl and stop if it reports no update. RDStart and RDStop instead loop over
 * every listed channel without asking. RDFile is static and works on the one channel passed in.
 */
using System;
using System.Collections.Generic;
using N69200.Config;
using N69200.Host;
using N69200.APIInstrument;

using System.Windows.Forms;
using N69200.UIHost.SEQ;
using FenveDor;

namespace N69200.UIHost
{
    /// <summary>
    /// 主界面运行操作
    /// </summary>
    internal class THostPageOP
    {
        /// <summary>
        /// Both PutChl overloads replace this list wholesale. Index 0 is the channel used by
        /// SelectedChl, by ChkChlIsOK and by the single-channel branches.
        /// </summary>
        private TChlPageList FChlList;

        public THostPageOP()
            : base()
        {
            // Starts false, so choice dialogs hide port names until a caller sets the property.
            this.VisiblePortName = false;
            this.FChlList = new TChlPageList();
        }

        public void PutChl(TChlPage AChl)
        {
            // Clearing first leaves exactly this one channel, which sends later commands down
            // their single-channel branch.
            this.FChlList.Clear();
            this.FChlList.Add(AChl);
        }

        public void PutChl(TChlPageList AChlList)
        {
            // With two or more channels copied in, commands show the choice dialog instead of
            // acting on the first channel.
            this.FChlList.Clear();
            this.FChlList.AddRange(AChlList);
        }

        public Boolean ChkChlIsOK(Boolean AbHint = false)
        {
            Boolean Result = false;

            // Only the first channel is checked, even when several are listed. An empty list, a
            // disabled channel or a warning gives false, and only the warning case shows a
            // message, and only when AbHint is set.
            if (FChlList.Count == 0) { return Result; }
            if (!FChlList[0].Enabled) { return Result; }

            if (FChlList[0].IsWarning)
            {
                if (AbHint) { PublicSys.InfMsg(LangMRs.THostPage_ChkChlIsOK); }
                return Result;
            }

            return true;
        }

        public TChlPage SelectedChl
        {
            get
            {
                // Returns null on an empty list, and the page's ShowRD checks for that before
                // reading the recorder.
                if (this.FChlList.Count == 0) { return null; }
                return this.FChlList[0];
            }
        }

        public Boolean VisiblePortName { get; set; }

        public FormChooseChl CreateDlgChoose()
        {
            return new FormChooseChl() { VisiblePortName = this.VisiblePortName };
        }

        public void PutStart(int AOP)
        {
            if (FChlList.Count == 0) { return; }
            // The mode is converted before the branch, so both paths open FormMF on the same mode.
            TDevModeFunc tmpDevFunc = NAPIConst.IntToDevFunc(AOP);

            if (FChlList.Count > 1)
            {
                TChlPageList tmpChl = new TChlPageList();

                FormChooseChl dlg = this.CreateDlgChoose();
                dlg.LoadChl_All(FChlList, true);
                dlg.ShowDialog();
                Boolean bRun = dlg.IsUpdate;

                if (bRun)
                {
                    dlg.GetDestChl(tmpChl);
                }
                // When bRun is false this returns before FormMF is built. Otherwise FormMF gets a
                // null single channel plus the chosen list.
                if (!bRun) { return; }
                
                FormMF AFrm = new FormMF();
                AFrm.PutMF(tmpDevFunc);
                AFrm.PutChl(null, tmpChl);
                AFrm.ShowDialog();
            }
            else
            {
                FormMF AFrm = new FormMF();
                AFrm.PutMF(tmpDevFunc);
                // The single-channel call passes the channel with a null list, the reverse of the
                // multi-channel call.
                AFrm.PutChl(FChlList[0], null);
                AFrm.ShowDialog();
            }
        }

        /// <summary>
        /// 编辑序列管理
        /// </summary>
        /// <param name="ASelectedBH">默认选中的序列文件</param>
        public void EditSEQ(int ASelectedBH = 1)
        {
            if (FChlList.Count == 0) { return; }
            FormMgrSEQ ADlg = null;

            if (FChlList.Count > 1)
            {
                TChlPageList tmpChl = new TChlPageList();

                FormChooseChl dlg = this.CreateDlgChoose();
                // Only the OFF loader is used here, matching the single-channel branch, which
                // refuses a channel that is on.
                dlg.LoadChl_OFF(FChlList, true);
                dlg.ShowDialog();
                if (!dlg.IsUpdate) { return; }

                dlg.GetDestChl(tmpChl);

                ADlg = new FormMgrSEQ();
                ADlg.PutChl(null, tmpChl);
            }
            else
            {
                // A running channel is refused with a message rather than edited.
                if (FChlList[0].IsON)
                {
                    PublicSys.InfMsg(LangMRs.THostPageOP_EditSEQ);
                    return;
                }
                ADlg = new FormMgrSEQ();
                ADlg.PutChl(FChlList[0], null);
            }
            
            if (ADlg != null)
            {
                // ASelectedBH defaults to 1 and is passed as given, after the dialog's channels
                // are set.
                ADlg.PutFileBH(ASelectedBH);
                ADlg.ShowDialog();
            }
        }

        /// <summary>
        /// Runs a stored sequence: the SEQ mode dialog (FrameMFSEQ) picks the file and starts it.
        /// </summary>
        public void RunSEQ()
        {
            PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.SEQ));
        }

        public void PutON()
        {
            if (FChlList.Count == 0) { return; }
            if (FChlList.Count > 1)
            {
                FormChooseChl dlg = this.CreateDlgChoose();
                dlg.LoadChl_OFF(FChlList, true);
                dlg.ShowDialog();

                if (dlg.IsUpdate)
                {
                    // Reads dlg.DestChl directly, whereas the mode and option paths copy the
                    // choice into a new list with GetDestChl.
                    for (int i = 0; i < dlg.DestChl.Count; i++)
                    {
                        dlg.DestChl[i].StartTest();
                    }
                }
            }
            else
            {
                FChlList[0].StartTest();
            }
        }

        public void PutOFF()
        {
            if (FChlList.Count == 0) { return; }
            if (FChlList.Count > 1)
            {
                FormChooseChl dlg = this.CreateDlgChoose();
                dlg.LoadChl_ON(FChlList, true);
                dlg.ShowDialog();
                
                if (dlg.IsUpdate)
                {
                    for (int i = 0; i < dlg.DestChl.Count; i++)
                    {
                        dlg.DestChl[i].StopTest(true);
                    }
                }
            }
            else
            {
                FChlList[0].StopTest(true);
            }
        }

        public void PutShort()
        {
            if (FChlList.Count == 0) { return; }
            if (FChlList.Count > 1)
            {
                FormChooseChl dlg = this.CreateDlgChoose();
                dlg.LoadChl_ON(FChlList, true);
                dlg.ShowDialog();

                if (dlg.IsUpdate)
                {
                    for (int i = 0; i < dlg.DestChl.Count; i++)
                    {
                        dlg.DestChl[i].PutShort();
                    }
                }
            }
            else
            {
                FChlList[0].PutShort();
            }
        }

        /// <summary>
        /// 设置设备属性、Von/Voff、什么的
        /// </summary>
        /// <param name="AMF"></param>
        public void PutDevOption(TDevPropFunc AMF)
        {
            if (FChlList.Count == 0) { return; }

            // The dialog is built before the count check, so an unhandled AMF returns early
            // without showing the choice dialog.
            IFormProp dlgBase = this.CreateDlgDevOption(AMF);
            if (dlgBase == null) { return; }

            if (FChlList.Count > 1)
            {
                TChlPageList tmpChl = new TChlPageList();

                FormChooseChl dlg = this.CreateDlgChoose();
                dlg.LoadChl_All(FChlList, true);
                dlg.ShowDialog();
                Boolean bRun = dlg.IsUpdate;

                if (bRun)
                {
                    dlg.GetDestChl(tmpChl);
                }
                if (!bRun) { return; }

                dlgBase.PutChl(null, tmpChl);
                dlgBase.ShowDialog();
            }
            else
            {
                dlgBase.PutChl(FChlList[0], null);
                dlgBase.ShowDialog();
            }
        }

        public void PutDevOption(int AOP)
        {
            // Casts with no range check. A value outside the three handled members makes
            // CreateDlgDevOption return null, so nothing is shown.
            this.PutDevOption((TDevPropFunc)AOP);
        }

        private IFormProp CreateDlgDevOption(TDevPropFunc AMF)
        {
            IFormProp dlg = null;

            switch (AMF)
            {
                case TDevPropFunc.Prop:
                    dlg = new FormMFDevProtect();
                    break;
                case TDevPropFunc.VOnOff:
                    dlg = new FormMFDevVOnOff();
                    break;
                case TDevPropFunc.Onther:
                    dlg = new FormMFDevOnther();
                    break;
            }

            if (dlg != null)
            {
                // Reached only for the three handled members. The dialog learns which option it
                // edits before PutDevOption gives it channels.
                dlg.PutMF(AMF);
            }

            return dlg;
        }

        public void RDStart()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPage tmpChl = FChlList[i];
                // Each recorder reads the file length and custom folder from AfxAppConfig just
                // before Start, so a config change applies from the next start.
                tmpChl.RecordDAT.PutHourLen(AfxAppConfig.DataFileLen);
                tmpChl.RecordDAT.PutCustomDir(AfxAppConfig.CustomDirData);
                tmpChl.RecordDAT.Start();
            }
        }

        public void RDStop()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Stops the recorder of every listed channel, not only SelectedChl.
                FChlList[i].RecordDAT.Stop();
            }
        }

        public static void RDFile(TChlPage AChl)
        {
            if (AChl == null) { return; }
            // The recorder's full path is checked first, so the export dialog never opens for a
            // file that does not exist. A null channel returns silently.
            if (!System.IO.File.Exists(AChl.RecordDAT.AllPathFile))
            {
                PublicSys.InfMsg(CPub.LangV2.CommonRs.C_NoExistFile);
                return;
            }

            CPub.DataFile.FormPubExportNDAT dlg = new CPub.DataFile.FormPubExportNDAT();
            dlg.PutRunPara(AChl.RecordDAT.DBDetail);
            dlg.PutPRIRODOR(G_AppGlobal.GetPRIRODOR());
            dlg.ShowDialog();
        }
    }
}
