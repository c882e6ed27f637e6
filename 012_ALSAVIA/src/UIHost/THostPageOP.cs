/*
 * Carries the main window's channel actions onto the channels last passed to PutChl. Each action
 * returns at once on an empty list. With one channel it works on that channel directly; with
 * several it usually shows FormChooseChl first and works only on the chosen ones. Mode and
 * device-option dialogs are created through CreateDlgMF and CreateDlgDevOption as IFormMFInterface
 * and get either a single channel or a list, with the other argument null. VisiblePortName is
 * forwarded to every FormChooseChl and IFormMFInterface dialog.
 */
using ALSAVIA.APIInstrument;
using ALSAVIA.Host;
using ALSAVIA.UIHost.SEQV2;
using ALSAVIA.UIHost.SEQV3;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// 主界面使用的操作类
    /// </summary>
    internal class THostPageOP
    {
        /// <summary>
        /// Its count picks the path in each action: one entry acts directly, more than one shows a
        /// chooser or filters first.
        /// </summary>
        private TChlPageList FChlList;
        public THostPageOP()
        {
            VisiblePortName = false;
            FChlList = new TChlPageList();
        }

        /// <summary>
        /// 主界面传入具体通道对象
        /// </summary>
        /// <param name="AChl"></param>
        public void PutChl(TChlPage AChl)
        {
            // Each PutChl overload replaces the earlier content rather than appending to it.
            FChlList.Clear();
            FChlList.Add(AChl);
        }

        /// <summary>
        /// 主界面传入具体通道列表对象
        /// </summary>
        /// <param name="AChlList"></param>
        public void PutChl(TChlPageList AChlList)
        {
            FChlList.Clear();
            FChlList.AddRange(AChlList);
        }

        /// <summary>
        /// 检查通道对象状态
        /// </summary>
        /// <param name="AbHint"></param>
        /// <returns></returns>
        public bool ChkChlIsOK(bool AbHint = false)
        {
            // Only the first channel is checked, even when several are held. A warning blocks it
            // only when AbHint is true: for an enabled channel with IsWarning set, ChkChlIsOK()
            // returns true, while ChkChlIsOK(true) shows the message and returns false.
            bool result = false;
            if (FChlList.Count == 0)
                return result;
            if (FChlList[0].Enabled == false)
                return result;
            if (AbHint && FChlList[0].IsWarning)
            {
                G_AppGlobal.Lang.InfMsg("FrameHostPageMain_ChkChlIsOK", "通道错误，无法使用");
                return result;
            }
            result = true;
            return result;
        }

        /// <summary>
        /// 返回当前具体通道对象
        /// </summary>
        public TChlPage SelectedChl
        {
            get
            {
                if (FChlList.Count == 0)
                    return null;
                return FChlList[0];
            }
        }

        /// <summary>
        /// 显示端口号
        /// </summary>
        public bool VisiblePortName
        {
            get;
            set;
        }

        /// <summary>
        /// 根据模式，生成对应的对话框界面
        /// </summary>
        /// <param name="AMF"></param>
        /// <param name="ABat"></param>
        /// <returns></returns>
        private IFormMFInterface CreateDlgMF(TDevModeFunc AMF, bool ABat)
        {
            // Any mode not listed here returns null, and callers then return without showing
            // anything. ABat matters only for the four constant modes, where true picks
            // FormMFCCBat; every other case ignores it.
            IFormMFInterface result = null;
            switch (AMF)
            {
                // 恒流模式
                case TDevModeFunc.CC:
                // 恒压模式
                case TDevModeFunc.CV:
                // 恒功率模式
                case TDevModeFunc.CP:
                // 恒阻模式
                case TDevModeFunc.CR:
                    if (ABat == false)
                        result = new FormMFCC();
                    else
                        result = new FormMFCCBat();
                    break;

                // 恒流动态
                case TDevModeFunc.CCD:
                // 恒压动态
                case TDevModeFunc.CVD:
                // 恒功率动态
                case TDevModeFunc.CPD:
                // 恒阻动态
                case TDevModeFunc.CRD:
                    result = new FormMFCCD();
                    break;

                // 短路测试
                case TDevModeFunc.shortTest:
                    result = new FormMFShortTest();
                    break;

                // 放电测试，老模式
                case TDevModeFunc.Discharge:
                    result = new FormMFDischarge();
                    break;

                // 序列测试
                case TDevModeFunc.SEQ:
                    result = new SEQV3.FormSEQStart();
                    break;

                // Von测试
                case TDevModeFunc.Von:
                    result = new FormMFVon();
                    break;

                // OCP测试
                case TDevModeFunc.OCP:
                    result = new FormMFOCP();
                    break;

                // OPP测试
                case TDevModeFunc.OPP:
                    result = new FormMFOPP();
                    break;

                // Load Effect加载效应测试
                case TDevModeFunc.LoadEffect:
                    result = new FormMFLE();
                    break;

                // DynScan动态扫描测试
                case TDevModeFunc.DynScan:
                    result = new FormMFDynScan();
                    break;

                // TimeTest时间测量
                case TDevModeFunc.TimeTest:
                    result = new FormMFTimeMeasure();
                    break;

                // OVP过压测试
                case TDevModeFunc.OVP:
                    result = new FormMFOVP();
                    break;
            }
            return result;
        }

        /// <summary>
        /// 开始启动工作模式的操作
        /// </summary>
        /// <param name="AOP"></param>
        public void PutStart(Int32 AOP)
        {
            if (FChlList.Count == 0)
                return;
            // The integer operation code is turned into a mode before any dialog is chosen.
            TDevModeFunc AMF = NAPIConst.IntToDevFunc(AOP);
            if (FChlList.Count > 1)
            {
                TChlPageList LDestList = new TChlPageList();
                FormChooseChl LFrmChl = new FormChooseChl();
                LFrmChl.VisiblePortName = VisiblePortName;
                LFrmChl.MF = AMF;
                LFrmChl.LoadChl_All(FChlList, true);
                LFrmChl.ShowDialog();
                // Cancelling the chooser leaves IsUpdate false, so the method returns before any
                // mode dialog is created.
                bool LblUp = LFrmChl.IsUpdate;
                if (LblUp)
                    LFrmChl.GetDestChl(LDestList);
                if (LblUp == false)
                    return;
                // The chooser's IndependentSetValue result is passed as ABat, so it decides
                // between FormMFCC and FormMFCCBat for the constant modes.
                var LblBat = LFrmChl.IndependentSetValue();
                IFormMFInterface LFrm = CreateDlgMF(AMF, LblBat);
                if (LFrm == null)
                    return;
                LFrm.PutMF(AMF);
                LFrm.VisiblePortName = VisiblePortName;
                // The multi-channel path passes a null single channel and the chosen list; the
                // single path below does the reverse.
                LFrm.PutChl(null, LDestList);
                LFrm.ShowDialog();
            }
            else
            {
                // Only the single-channel path checks IsMFDischarge here; the multi-channel path
                // instead gives the mode to the chooser through MF.
                if (AMF == TDevModeFunc.Discharge)
                {
                    if (FChlList[0].IsMFDischarge() == false)
                    {
                        G_AppGlobal.Lang.InfMsg("THostPageOP_StartMF", "选择的通道，不支持此模式");
                        return;
                    }
                }
                // A single channel always gets the non-batch dialog variant.
                IFormMFInterface LFrm = CreateDlgMF(AMF, false);
                if (LFrm == null)
                    return;
                LFrm.PutMF(AMF);
                LFrm.VisiblePortName = VisiblePortName;
                LFrm.PutChl(FChlList[0], null);
                LFrm.ShowDialog();
            }
        }

        /// <summary>
        /// 打开SEQV2序列通道的操作
        /// </summary>
        public void PutBYDSEQ()
        {
            if (FChlList.Count == 0)
                return;
            if (FChlList.Count > 1)
            {
                // With several channels no chooser is shown: channels that are ON are skipped
                // without a message. Example: with three channels where one is ON, the dialog gets
                // two; if all are ON, it gets an empty list.
                TChlPageList LList = new TChlPageList();
                for (int i = 0; i < FChlList.Count; i++)
                {
                    if (FChlList[i].IsON == false)
                        LList.Add(FChlList[i]);
                }
                FormMFSEQV2 LFrm = new FormMFSEQV2();
                LFrm.PutChl(LList);
                LFrm.ShowDialog();
            }
            else
            {
                // A single channel that is ON is refused with a message instead of being skipped.
                if (FChlList[0].IsON)
                {
                    G_AppGlobal.Lang.InfMsg("THostPageOP_PutBYDSEQ", "通道ON状态，不允许操作");
                    return;
                }
                FormMFSEQV2 LFrm = new FormMFSEQV2();
                LFrm.PutChl(FChlList[0]);
                LFrm.ShowDialog();
            }
        }

        /// <summary>
        /// 编辑SEQV3序列文件的操作
        /// </summary>
        public void EditSEQV3()
        {
            if (FChlList.Count == 0)
                return;
            FormMgrSEQ LFrm = null;
            if (FChlList.Count > 1)
            {
                TChlPageList LList = new TChlPageList();
                FormChooseChl LFrmChl = new FormChooseChl();
                LFrmChl.VisiblePortName = VisiblePortName;
                LFrmChl.MF = TDevModeFunc.SEQ;
                // The chooser is loaded with LoadChl_OFF here and in PutON, while PutStart and
                // PutDevOption use LoadChl_All.
                LFrmChl.LoadChl_OFF(FChlList, true);
                LFrmChl.ShowDialog();
                if (LFrmChl.IsUpdate == false)
                    return;
                LFrmChl.GetDestChl(LList);
                LFrm = new FormMgrSEQ();
                LFrm.PutChl(null, LList);
            }
            else
            {
                if (FChlList[0].IsON)
                {
                    G_AppGlobal.Lang.InfMsg("THostPageOP_PutBYDSEQ", "通道ON状态，不允许操作");
                    return;
                }
                LFrm = new FormMgrSEQ();
                LFrm.PutChl(FChlList[0], null);
            }
            if (LFrm != null)
            {
                // Both paths reach this call, with either a single channel or a chosen list
                // already passed to the dialog.
                LFrm.PutFileBH(1);
                LFrm.ShowDialog();
            }
        }

        /// <summary>
        /// 启动输出操作
        /// </summary>
        public void PutON()
        {
            if (FChlList.Count == 0)
                return;
            if (FChlList.Count > 1)
            {
                // Targets are read from DestChannel directly rather than copied out through
                // GetDestChl as the mode paths do.
                var LFrmChl = new FormChooseChl();
                LFrmChl.VisiblePortName = VisiblePortName;
                LFrmChl.LoadChl_OFF(FChlList, true);
                LFrmChl.ShowDialog();
                if (LFrmChl.IsUpdate)
                {
                    for (int i = 0; i < LFrmChl.DestChannel.Count; i++)
                    {
                        LFrmChl.DestChannel[i].StartTest();
                    }
                }
            }
            else
            {
                // The single channel is started with no state check, unlike the ON check in
                // PutBYDSEQ.
                FChlList[0].StartTest();
            }
        }

        /// <summary>
        /// 关闭输出操作
        /// </summary>
        public void PutOFF()
        {
            if (FChlList.Count == 0)
                return;
            if (FChlList.Count > 1)
            {
                var LFrmChl = new FormChooseChl();
                LFrmChl.VisiblePortName = VisiblePortName;
                LFrmChl.LoadChl_ON(FChlList, true);
                LFrmChl.ShowDialog();
                if (LFrmChl.IsUpdate)
                {
                    for (int i = 0; i < LFrmChl.DestChannel.Count; i++)
                    {
                        LFrmChl.DestChannel[i].StopTest(true);
                    }
                }
            }
            else
            {
                // Both paths call StopTest with the same argument.
                FChlList[0].StopTest(true);
            }
        }

        /// <summary>
        /// 打开显示设备选项的操作
        /// </summary>
        /// <param name="AOP"></param>
        public void PutDevOption(Int32 AOP)
        {
            if (FChlList.Count == 0)
                return;
            // The dialog is created before the chooser, so an unmapped AOP returns without showing
            // the chooser.
            var LFrm = CreateDlgDevOption(AOP);
            if (LFrm == null)
                return;
            if (FChlList.Count > 1)
            {
                TChlPageList LList = new TChlPageList();
                FormChooseChl LFrmChl = new FormChooseChl();
                LFrmChl.VisiblePortName = VisiblePortName;
                LFrmChl.LoadChl_All(FChlList, true);
                LFrmChl.ShowDialog();
                var LblUp = LFrmChl.IsUpdate;
                if (LblUp)
                    LFrmChl.GetDestChl(LList);
                if (LblUp == false)
                    return;
                LFrm.PutChl(null, LList);
                LFrm.ShowDialog();
            }
            else
            {
                LFrm.PutChl(FChlList[0], null);
                LFrm.ShowDialog();
            }
        }

        /// <summary>
        /// 根据参数生成对应的界面
        /// </summary>
        /// <param name="AOP"></param>
        /// <returns></returns>
        private IFormMFInterface CreateDlgDevOption(Int32 AOP)
        {
            IFormMFInterface result = null;
            // Only codes 0 and 1 give a dialog; any other code gives null.
            switch (AOP)
            {
                // 端子保护设置
                case 0:
                    result = new FormMFDevProtect();
                    break;
                // 启动停止
                case 1:
                    result = new FormDevVonVoff();
                    break;
            }
            return result;
        }

        /// <summary>
        /// 开启通道的通信记录
        /// </summary>
        public void RDStart()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Recording starts on every held channel, not on a chosen subset, with the same
                // arguments for each.
                FChlList[i].RecordDAT.StartB(24, ALSAVIA.Config.AfxAppConfig.CustomDirData);
            }
        }

        /// <summary>
        /// 停止通道的通信记录
        /// </summary>
        public void RDStop()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Stops recording on every channel now in the list, which may differ from the list
                // that RDStart used if PutChl was called in between.
                FChlList[i].RecordDAT.Stop();
            }
        }
    }
}
