using System;

using N8350.APIInstrument;
using N8350.Config;
using N8350.Host;
using N8350.UIHost.SEQ;

namespace N8350.UIHost
{
    /// <summary>
    /// 主页面操作过程: holds the channels picked on the host page and opens the matching dialog or
    /// runs the command on them. With one channel it acts directly; with several it first asks
    /// which ones through the channel chooser.
    /// </summary>
    internal class THostPageOP
    {
        private TChlPageList FChlList;

        public THostPageOP()
        {
            VisiblePortName = false;
            FChlList = new TChlPageList();
        }

        public void PutChl(TChlPage AChl)
        {
            FChlList.Clear();
            FChlList.Add(AChl);
        }

        /// <summary>
        /// Keeps a copy, so later changes to the passed list do not affect this one.
        /// </summary>
        public void PutChl(TChlPageList AChlList)
        {
            FChlList.Clear();
            FChlList.AddRange(AChlList);
        }

        /// <summary>
        /// Checks only the first channel: false when none is held, it is disabled or it is in
        /// error (with AbHint, after a message).
        /// </summary>
        public bool ChkChlIsOK(bool AbHint = false)
        {
            if (FChlList.Count == 0)
                return false;
            if (!FChlList[0].Enabled)
                return false;
            if (FChlList[0].IsWarning)
            {
                if (AbHint)
                    G_AppGlobal.Lang.InfMsg("FrameHostPageMain_ChkChlIsOK", "通道错误，无法使用");
                return false;
            }
            return true;
        }

        public TChlPage SelectedChl
        {
            get
            {
                if (FChlList.Count == 0)
                    return null;
                return FChlList[0];
            }
        }

        public bool VisiblePortName { get; set; }

        private FormChooseChl CreateDlgChooseChl()
        {
            FormChooseChl LFrm = new FormChooseChl();
            LFrm.VisiblePortName = VisiblePortName;
            return LFrm;
        }

        /// <summary>
        /// Maps a mode to its dialog; null for a mode without one. CC, CV, CP and CR always use the
        /// per-channel grid (FormMFCCBat), which reads only the list it is given.
        /// </summary>
        private IFormMFInterface CreateDlgMF(TDevModeFunc AMF)
        {
            IFormMFInterface result = null;
            switch (AMF)
            {
                case TDevModeFunc.CC:
                case TDevModeFunc.CV:
                case TDevModeFunc.CP:
                case TDevModeFunc.CR:
                    result = new FormMFCCBat();
                    break;
                case TDevModeFunc.CCD:
                case TDevModeFunc.CVD:
                case TDevModeFunc.CPD:
                case TDevModeFunc.CRD:
                    result = new FormMFCCD();
                    break;
                case TDevModeFunc.shortTest:
                    result = new FormMFShortTest();
                    break;
                case TDevModeFunc.Discharge:
                    result = new FormMFDischarge();
                    break;
                case TDevModeFunc.SEQ:
                    result = new FormSEQStart();
                    break;
                case TDevModeFunc.Von:
                    result = new FormMFVon();
                    break;
                case TDevModeFunc.OCP:
                    result = new FormMFOCP();
                    break;
                case TDevModeFunc.OPP:
                    result = new FormMFOPP();
                    break;
                case TDevModeFunc.LoadEffect:
                    result = new FormMFLE();
                    break;
                case TDevModeFunc.DynScan:
                    result = new FormMFDynScan();
                    break;
                case TDevModeFunc.TimeTest:
                    result = new FormMFTimeTest();
                    break;
                case TDevModeFunc.OVP:
                    result = new FormMFOVP();
                    break;
            }
            return result;
        }

        /// <summary>
        /// AOP is a mode code (DevFuncToInt, or 129 for SEQ run). Several channels go through the
        /// chooser first; the dialog always gets the channels as a list.
        /// </summary>
        public void PutStart(int AOP)
        {
            if (FChlList.Count == 0)
                return;
            TDevModeFunc AMF = NAPIConst.IntToDevFunc(AOP);
            TChlPageList LDestList = new TChlPageList();
            if (FChlList.Count > 1)
            {
                FormChooseChl LFrmChl = CreateDlgChooseChl();
                LFrmChl.MF = AMF;
                LFrmChl.LoadChl_All(FChlList, true);
                LFrmChl.ShowDialog();
                if (!LFrmChl.IsUpdate)
                    return;
                LFrmChl.GetDestChl(LDestList);
            }
            else
            {
                LDestList.Add(FChlList[0]);
            }
            IFormMFInterface LFrm = CreateDlgMF(AMF);
            if (LFrm == null)
                return;
            LFrm.PutMF(AMF);
            LFrm.VisiblePortName = VisiblePortName;
            LFrm.PutChl(LDestList.Count == 1 ? LDestList[0] : null, LDestList);
            LFrm.ShowDialog();
        }

        /// <summary>
        /// Sequences are edited only on channels that are off: several channels offer only those
        /// in the chooser, a single channel that is on gets a message.
        /// </summary>
        public void EditSEQ()
        {
            if (FChlList.Count == 0)
                return;
            FormMgrSEQ LFrm;
            if (FChlList.Count > 1)
            {
                TChlPageList LList = new TChlPageList();
                FormChooseChl LFrmChl = CreateDlgChooseChl();
                LFrmChl.MF = TDevModeFunc.SEQ;
                LFrmChl.LoadChl_OFF(FChlList, true);
                LFrmChl.ShowDialog();
                if (!LFrmChl.IsUpdate)
                    return;
                LFrmChl.GetDestChl(LList);
                LFrm = new FormMgrSEQ();
                LFrm.PutChl(null, LList);
            }
            else
            {
                if (FChlList[0].IsON)
                {
                    G_AppGlobal.Lang.InfMsg("THostPageOP_EditSEQ", "通道ON状态，不允许操作");
                    return;
                }
                LFrm = new FormMgrSEQ();
                LFrm.PutChl(FChlList[0], null);
            }
            LFrm.PutFileBH(1);
            LFrm.ShowDialog();
        }

        /// <summary>
        /// Several channels: only those that are off are offered. One channel starts directly.
        /// </summary>
        public void PutON()
        {
            if (FChlList.Count == 0)
                return;
            if (FChlList.Count > 1)
            {
                FormChooseChl LFrmChl = CreateDlgChooseChl();
                LFrmChl.LoadChl_OFF(FChlList, true);
                LFrmChl.ShowDialog();
                if (LFrmChl.IsUpdate)
                {
                    for (int i = 0; i < LFrmChl.DestChannel.Count; i++)
                        LFrmChl.DestChannel[i].StartTest();
                }
            }
            else
            {
                FChlList[0].StartTest();
            }
        }

        /// <summary>
        /// Several channels: only those that are on are offered. One channel stops directly.
        /// </summary>
        public void PutOFF()
        {
            if (FChlList.Count == 0)
                return;
            if (FChlList.Count > 1)
            {
                FormChooseChl LFrmChl = CreateDlgChooseChl();
                LFrmChl.LoadChl_ON(FChlList, true);
                LFrmChl.ShowDialog();
                if (LFrmChl.IsUpdate)
                {
                    for (int i = 0; i < LFrmChl.DestChannel.Count; i++)
                        LFrmChl.DestChannel[i].StopTest(true);
                }
            }
            else
            {
                FChlList[0].StopTest(true);
            }
        }

        /// <summary>
        /// 0 is the channel protection dialog; any other value has none and does nothing.
        /// </summary>
        private IFormMFInterface CreateDlgDevOption(int AOP)
        {
            if (AOP == 0)
                return new FormMFDevProtect();
            return null;
        }

        public void PutDevOption(int AOP)
        {
            if (FChlList.Count == 0)
                return;
            IFormMFInterface LFrm = CreateDlgDevOption(AOP);
            if (LFrm == null)
                return;
            TChlPageList LList = new TChlPageList();
            if (FChlList.Count > 1)
            {
                FormChooseChl LFrmChl = CreateDlgChooseChl();
                LFrmChl.LoadChl_All(FChlList, true);
                LFrmChl.ShowDialog();
                if (!LFrmChl.IsUpdate)
                    return;
                LFrmChl.GetDestChl(LList);
            }
            else
            {
                LList.Add(FChlList[0]);
            }
            LFrm.PutMF(TDevModeFunc.None);
            LFrm.VisiblePortName = VisiblePortName;
            LFrm.PutChl(LList.Count == 1 ? LList[0] : null, LList);
            LFrm.ShowDialog();
        }

        /// <summary>
        /// Starts recording on every held channel into the configured data folder, 24 hours a file.
        /// </summary>
        public void RDStart()
        {
            for (int i = 0; i < FChlList.Count; i++)
                FChlList[i].RecordDAT.StartB(24, AfxAppConfig.CustomDirData);
        }

        public void RDStop()
        {
            for (int i = 0; i < FChlList.Count; i++)
                FChlList[i].RecordDAT.Stop();
        }
    }
}
