using System;
using CPub;
using FenveDor;
using N6140.APIInstrument;
using N6140.Config;
using N6140.Host;
using N6140.UIHost.SEQ;

namespace N6140.UIHost
{
    /// <summary>
    /// 页面按钮的藕合操作类: FrameHostPageMain hands it the target channels (the selected one, or
    /// the whole list for the side buttons) and each action opens its dialog on them. With several
    /// channels a chooser picks the targets first.
    /// </summary>
    internal class THostPageOP
    {
        private TChlPageList FChlList;

        public THostPageOP()
        {
            VisiblePortName = false;
            FChlList = new TChlPageList();
        }

        /// <summary>
        /// The given channel becomes the only target.
        /// </summary>
        public void PutChl(TChlPage AChl)
        {
            FChlList.Clear();
            FChlList.Add(AChl);
        }

        /// <summary>
        /// Copies the entries, so later changes to the caller's list leave the targets as they are.
        /// </summary>
        public void PutChl(TChlPageList AChlList)
        {
            FChlList.Clear();
            FChlList.AddRange(AChlList);
        }

        /// <summary>
        /// Only the first target is checked: false for none or a disabled one, and, when AbHint
        /// asks for it, a warning channel is refused with a message.
        /// </summary>
        public bool ChkChlIsOK(bool AbHint = false)
        {
            bool Result = false;
            if (FChlList.Count == 0)
            {
                return Result;
            }
            if (!FChlList[0].Enabled)
            {
                return Result;
            }
            if (AbHint && FChlList[0].IsWarning)
            {
                PublicSys.InfMsg(FChlList[0].DevID.GetCaption() + ",通道存在错误");
                return Result;
            }
            return true;
        }

        /// <summary>
        /// The first target, or null when there is none.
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

        public bool VisiblePortName { get; set; }

        public FormChooseChl CreateChooseUI()
        {
            return new FormChooseChl() { VisiblePortName = this.VisiblePortName };
        }

        /// <summary>
        /// With several targets the chooser narrows them to the channels of AOP (0 all, 1 ON,
        /// 2 OFF); false when it is cancelled. With one, that channel is the result.
        /// </summary>
        private bool ChooseChl(int AOP, TChlPageList ADest)
        {
            if (FChlList.Count > 1)
            {
                FormChooseChl LDlg = CreateChooseUI();
                LDlg.LoadChl(FChlList, AOP, true);
                LDlg.ShowDialog();
                if (!LDlg.IsUpdate)
                {
                    return false;
                }
                LDlg.GetDestChl(ADest);
            }
            else
            {
                ADest.AddRange(FChlList);
            }
            return ADest.Count > 0;
        }

        /// <summary>
        /// The dialog of a mode; null for a mode this module does not offer.
        /// </summary>
        private IFormMFInterface CreateDlgMF(TDevModeFunc AMF)
        {
            IFormMFInterface Result = null;
            switch (AMF)
            {
                case TDevModeFunc.CC:
                case TDevModeFunc.CV:
                case TDevModeFunc.CP:
                case TDevModeFunc.CR:
                    Result = new FormMFCC();
                    break;
                case TDevModeFunc.CCD:
                case TDevModeFunc.CVD:
                case TDevModeFunc.CPD:
                case TDevModeFunc.CRD:
                    Result = new FormMFCCD();
                    break;
                case TDevModeFunc.shortTest:
                    Result = new FormMFShortTest();
                    break;
                case TDevModeFunc.OCP:
                    Result = new FormMFOCP();
                    break;
            }
            if (Result != null)
            {
                Result.PutMF(AMF);
                Result.VisiblePortName = VisiblePortName;
            }
            return Result;
        }

        /// <summary>
        /// 开始: AOP is the device code of the mode (NAPIConst.DevFuncToInt).
        /// </summary>
        public void PutStart(int AOP)
        {
            TChlPageList LList = new TChlPageList();
            IFormMFInterface LDlg = CreateDlgMF(NAPIConst.IntToDevFunc(AOP));
            if (LDlg == null || !ChooseChl(0, LList))
            {
                return;
            }
            LDlg.PutChl(null, LList);
            LDlg.ShowDialog();
        }

        /// <summary>
        /// 设备选项: 0 protection, 1 Von/Voff, 2 sampling and speed (FormDevOption).
        /// </summary>
        public void PutDevOption(int AOP)
        {
            IFormMFInterface LDlg = null;
            switch (AOP)
            {
                case 0:
                    LDlg = new FormMFDevProtect();
                    break;
                case 1:
                    LDlg = new FormMFVon();
                    break;
                case 2:
                    LDlg = new FormDevOption();
                    break;
            }
            TChlPageList LList = new TChlPageList();
            if (LDlg == null || !ChooseChl(0, LList))
            {
                return;
            }
            LDlg.VisiblePortName = VisiblePortName;
            LDlg.PutChl(null, LList);
            LDlg.ShowDialog();
        }

        /// <summary>
        /// SEQ编辑: only channels that are off can be edited.
        /// </summary>
        public void EditSEQ()
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            if (FChlList.Count == 1 && FChlList[0].IsON)
            {
                PublicSys.InfMsg("通道正在运行，不能编辑SEQ");
                return;
            }
            TChlPageList LList = new TChlPageList();
            if (!ChooseChl(2, LList))
            {
                return;
            }
            FormMgrSEQ LDlg = new FormMgrSEQ();
            LDlg.PutChl(null, LList);
            LDlg.ShowDialog();
        }

        /// <summary>
        /// SEQ运行: the start form writes each channel's sequence and starts it.
        /// </summary>
        public void RunSEQ()
        {
            TChlPageList LList = new TChlPageList();
            if (!ChooseChl(0, LList))
            {
                return;
            }
            FormSEQStart LDlg = new FormSEQStart();
            LDlg.VisiblePortName = VisiblePortName;
            LDlg.PutChl(null, LList);
            LDlg.ShowDialog();
        }

        /// <summary>
        /// 纹波: on the selected channel.
        /// </summary>
        public void RunSipple()
        {
            if (SelectedChl == null)
            {
                return;
            }
            FormMFRipple LDlg = new FormMFRipple();
            LDlg.PutChl(SelectedChl, null);
            LDlg.ShowDialog();
        }

        public void PutON()
        {
            TChlPageList LList = new TChlPageList();
            if (!ChooseChl(2, LList))
            {
                return;
            }
            for (int i = 0; i < LList.Count; i++)
            {
                LList[i].StartTest();
            }
        }

        public void PutOFF()
        {
            TChlPageList LList = new TChlPageList();
            if (!ChooseChl(1, LList))
            {
                return;
            }
            for (int i = 0; i < LList.Count; i++)
            {
                LList[i].StopTest(true);
            }
        }

        /// <summary>
        /// Recording starts on every target, in files of 24 hours, in the configured folder.
        /// </summary>
        public void RDStart()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].RecordDAT.StartB(24, AfxAppConfig.CustomDirData);
            }
        }

        public void RDStop()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].RecordDAT.Stop();
            }
        }
    }
}
