/*
 * Routes a host page's channel commands through modal dialogs. A caller first hands over one
 * channel or a list with PutChl, and every later action reads that stored list. With no channels
 * each action returns at once, and with exactly one it works on that channel directly. With more
 * than one it first shows a channel chooser, stops if the chooser reports no update, and otherwise
 * passes only the chosen channels on. Two factory methods map a mode or property enum to its
 * settings form, and VisiblePortName is copied into each chooser and most created forms before
 * they are shown.
 */
using CPub;
using FenveDor;
using N61100.Config;
using N61100.Host;
using N61100.UIHost.SEQ;
using N61100.UIHost.SEQ_CC;
using System;
using System.Collections.Generic;
using System.IO;

namespace N61100.UIHost
{
    /// <summary>
    /// 带设置面板功能的页面藕合操作类
    /// </summary>
    internal class THostPageOP
    {
        /// <summary>
        /// Channels the next action works on. Each PutChl call replaces the whole list, and
        /// single-channel paths use its first item as the selected channel.
        /// </summary>
        private TChlPageList FChlList;
        private FormMFOVPV2 FFrmOVP;
        /// <summary>
        /// 构造函数
        /// </summary>
        public THostPageOP()
        {
            // Port names stay hidden unless a caller sets this; dialogs created later copy the
            // value at the moment they are created.
            VisiblePortName = false;
            FChlList = new TChlPageList();
        }

        /// <summary>
        /// 设置当前活动通道
        /// </summary>
        /// <param name="AChl"></param>
        public void PutChl(TChlPage AChl)
        {
            // Clearing first leaves the list holding just this channel, so the single-channel
            // branch of every action applies afterwards.
            FChlList.Clear();
            FChlList.Add(AChl);
        }
        public void PutChl(TChlPageList AChlList)
        {
            // Clearing before AddRange replaces the stored list rather than appending to it, so
            // passing the same list twice does not duplicate channels.
            FChlList.Clear();
            FChlList.AddRange(AChlList);
        }
        /// <summary>
        /// 当前通道是否运行正常
        /// </summary>
        /// <param name="AbHint">Bool,是否提示错误信息</param>
        /// <returns></returns>
        public bool ChkChlIsOK(bool AbHint = false)
        {
            bool Result = false;
            // Only the first channel is checked, even when several are stored. An empty list or a
            // disabled first channel counts as not OK, and no message is shown for either.
            if(this.FChlList.Count == 0)
            {
               return Result;
            }
            if(!this.FChlList[0].Enabled)
            {
                return Result;
            }
            // A warning always blocks the result. AbHint only decides whether a message is shown.
            if(this.FChlList[0].IsWarning)
            {
                if(AbHint)
                {
                    PublicSys.InfMsg(LangMRs.THostPage_ChkChlIsOK);
                }
                return Result;
            }
            return true;
        }
        /// <summary>
        /// 当前选中的通道
        /// </summary>
        public TChlPage SelectedChl
        {
            get
            {
                // Returns null instead of throwing when no channel has been set.
                if(this.FChlList.Count == 0)
                {
                    return null;
                }
                return FChlList[0];
            }
        }
        /// <summary>
        /// 是否显示端口位置信息
        /// </summary>
        public bool VisiblePortName
        {
            get;
            set;
        }
        /// <summary>
        /// 创建模式对话框
        /// </summary>
        /// <param name="AMF">TDevModeFunc,运行模式功能</param>
        /// <param name="ABat">Bool,电池放电</param>
        /// <returns></returns>
        private IFormMF CreateDlgMF(CPubN611.APIInstrument.TDevModeFunc AMF, bool ABat)
        {
            // Any mode without a case below, SEQ for example, leaves Result null, and callers
            // treat null as nothing to show.
            IFormMF Result = null;
            switch (AMF)
            {
                case CPubN611.APIInstrument.TDevModeFunc.CC:
                case CPubN611.APIInstrument.TDevModeFunc.CV:
                case CPubN611.APIInstrument.TDevModeFunc.CP:
                case CPubN611.APIInstrument.TDevModeFunc.CR:
                    // The four constant modes share one form, and ABat picks the battery variant.
                    // In PutStart, ABat comes from the chooser's independent-setting answer, and
                    // it is false on the single-channel path.
                    if(ABat)
                    {
                        Result = new FormMFCCBat();
                    }
                    else
                    {
                        Result = new FormMFCC();
                    }
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.CCD:
                case CPubN611.APIInstrument.TDevModeFunc.CVD:
                case CPubN611.APIInstrument.TDevModeFunc.CPD:
                case CPubN611.APIInstrument.TDevModeFunc.CRD:
                    Result = new FormMFCCD();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.shortTest:
                    Result = new FormMFShortTest();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.Discharge:
                    Result = new FormMFDischarge();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.Von:
                    Result = new FormMFVon();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.OCP:
                    Result = new FormMFOCP();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.OPP:
                    Result = new FormMFOPP();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.LoadEffect:
                    Result = new FormMFLE();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.DynScan:
                    Result = new FormMFDynScan();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.TimeTest:
                    Result = new FormMFTimeTest();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.OVP:
                    Result = new FormMFOVP();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.CVCC:
                case CPubN611.APIInstrument.TDevModeFunc.CRCC:
                case CPubN611.APIInstrument.TDevModeFunc.CPCC:
                    Result = new FormMFCVCC();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.CVCR:
                    Result = new FormMFCVCR();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.LED:
                    Result = new FormMFLED();
                    break;
                case CPubN611.APIInstrument.TDevModeFunc.SZ:
                    Result = new FormMFSZ();
                    break;

            }
            if(Result != null)
            {

                // Mode and port-name visibility are pushed in after construction, so a form type
                // added to the switch needs no extra wiring here.
                Result.PutMF(AMF);
                Result.VisiblePortName = VisiblePortName;
            }
            return Result;
        }
        /// <summary>
        /// Every multi-channel action builds its chooser through this method, so the port-name
        /// setting reaches every chooser.
        /// </summary>
        public FormChooseChl CreateDlgChooseChl()
        {
            return new FormChooseChl()
            {
                VisiblePortName = this.VisiblePortName
            };
        }

        /// <summary>
        /// 开始，运行模式功能
        /// </summary>
        /// <param name="AOP">Int32,运行功能</param>
        public void PutStart(int AOP)
        {
            if(this.FChlList.Count == 0)
            {
                return;
            }

            // The UI integer becomes a mode before either branch runs; a mode with no matching
            // form ends the call with nothing shown.
            CPubN611.APIInstrument.TDevModeFunc TempMF = CPubN611.APIInstrument.NAPIConst.IntToDevFunc(AOP);
           if(FChlList.Count > 1)
            {
                TChlPageList TempChlList = new TChlPageList();
                FormChooseChl TempDlg = CreateDlgChooseChl();
                TempDlg.MF = TempMF;
                // The chooser offers all channels for this mode, whether on or off; closing it
                // without an update cancels the whole start.
                TempDlg.LoadChl_All(FChlList, true);
                TempDlg.ShowDialog();
                if(!TempDlg.IsUpdate)
                {
                    return;
                }
                TempDlg.GetDestChl(TempChlList);
                // The chooser's independent-setting answer becomes the battery flag, so CC, CV, CP
                // and CR open the battery form when it is true.
                bool TempIndepend = TempDlg.IndependentSetValue();
                IFormMF TempDlgMF = this.CreateDlgMF(TempMF, TempIndepend);
                if(TempDlgMF == null)
                {
                    return;
                }
                // Multi-channel forms get a null single channel and the chosen list; the
                // single-channel path below passes the reverse.
                TempDlgMF.PutChl(null, TempChlList);
                TempDlgMF.ShowDialog();
            }
           else
            {
                IFormMF TempDlgMF = this.CreateDlgMF(TempMF, false);
                if(TempDlgMF == null)
                {
                    return;
                }
                TempDlgMF.PutChl(this.FChlList[0], null);
                TempDlgMF.ShowDialog();
            }

        }


        /// <summary>
        /// SEQ编辑
        /// </summary>
        public void EditSEQ()
        {
            if(FChlList.Count == 0)
            {
                return;
            }
            FormMgrSEQ TempDlgMF = null;
            if(FChlList.Count > 1)
            {
                // 批量编辑
                TChlPageList TempChlList = new TChlPageList();
                FormChooseChl TempDlg = CreateDlgChooseChl();
                TempDlg.MF = CPubN611.APIInstrument.TDevModeFunc.SEQ;
                // Batch editing offers only channels that are off, matching the single-channel
                // check below that refuses a channel that is on.
                TempDlg.LoadChl_OFF(FChlList, true);
                TempDlg.ShowDialog();
                if(!TempDlg.IsUpdate)
                {
                    return;
                }
                TempDlg.GetDestChl(TempChlList);
                TempDlgMF = new FormMgrSEQ();
                TempDlgMF.PutChl(null, TempChlList);
            }
            else
            {
                // A running channel is not edited; the user gets a message and no form opens.
                if(FChlList[0].IsON)
                {
                    PublicSys.InfMsg(N61100.LangMRs.EditSEQ);
                    return;
                }
                TempDlgMF = new FormMgrSEQ();
                TempDlgMF.PutChl(FChlList[0], null);
            }
            if(TempDlgMF != null)
            {
                // Both paths pass 1 to PutFileBH before the editor is shown.
                TempDlgMF.PutFileBH(1);
                TempDlgMF.ShowDialog();
            }
        }
        /// <summary>
        /// SEQ运行设置
        /// </summary>
        public void RunSEQ()
        {
            if(FChlList.Count == 0)
            {
                return;
            }
            FormSEQStart TempDlgMF = null;
            // 存在多个通道
            if(FChlList.Count > 1)
            {
                // 批量运行
                 TChlPageList TempChlList = new TChlPageList();
                FormChooseChl TempDlg = CreateDlgChooseChl();
                // Unlike editing, running offers all channels whether on or off, and this chooser
                // is given no mode.
                TempDlg.LoadChl_All(FChlList, true);
                TempDlg.ShowDialog();
                if(!TempDlg.IsUpdate)
                {
                    return;
                }
                TempDlg.GetDestChl(TempChlList);
                TempDlgMF = new FormSEQStart();
                TempDlgMF.VisiblePortName = VisiblePortName;
                TempDlgMF.PutChl(null, TempChlList);
            }

            else
            {
                TempDlgMF = new FormSEQStart();
                TempDlgMF.VisiblePortName = VisiblePortName;
                TempDlgMF.PutChl(FChlList[0], null);
            }
            if(TempDlgMF != null)
            {
                TempDlgMF.ShowDialog();
            }
        }
        /// <summary>
        /// ListM编辑
        /// </summary>
        public void EditListM()
        {
            if(FChlList.Count == 0)
            {
                return;
            }
            // Same flow as EditSEQ but with the list-mode editor; the chooser is still given the
            // SEQ mode and offers only channels that are off.
            N61100.UIHost.SEQ_CC.FormMgrListM TempDlgMF = null;
            if(FChlList.Count > 1)
            {
                // 批量编辑
                TChlPageList TempChlList = new TChlPageList();
                FormChooseChl TempDlg = CreateDlgChooseChl();
                TempDlg.MF = CPubN611.APIInstrument.TDevModeFunc.SEQ;
                TempDlg.LoadChl_OFF(FChlList, true);
                TempDlg.ShowDialog();
                if(!TempDlg.IsUpdate)
                {
                    return;
                }
                TempDlg.GetDestChl(TempChlList);
                TempDlgMF = new N61100.UIHost.SEQ_CC.FormMgrListM();
                TempDlgMF.PutChl(null, TempChlList);
            }
            else
            {
                if(FChlList[0].IsON)
                {
                    PublicSys.InfMsg(N61100.LangMRs.EditSEQ);
                    return;
                }
                TempDlgMF = new N61100.UIHost.SEQ_CC.FormMgrListM();
                TempDlgMF.PutChl(FChlList[0], null);
            }
            if(TempDlgMF != null)
            {
                TempDlgMF.PutFileBH(1);
                TempDlgMF.ShowDialog();
            }
        }
        /// <summary>
        /// ListM运行设置
        /// </summary>
        public void RunListM()
        {
            if(FChlList.Count == 0)
            {
                return;
            }
            // Same flow as RunSEQ but with the list-mode start form; port-name visibility is
            // copied on both paths.
            N61100.UIHost.SEQ_CC.FormListMStart TempDlgMF = null;
            // 存在多个通道
            if(FChlList.Count > 1)
            {
                // 批量运行
                TChlPageList TempChlList = new TChlPageList();
                FormChooseChl TempDlg = CreateDlgChooseChl();
                TempDlg.LoadChl_All(FChlList, true);
                TempDlg.ShowDialog();
                if(!TempDlg.IsUpdate)
                {
                    return;
                }
                TempDlg.GetDestChl(TempChlList);
                TempDlgMF = new N61100.UIHost.SEQ_CC.FormListMStart();
                TempDlgMF.VisiblePortName = VisiblePortName;
                TempDlgMF.PutChl(null, TempChlList);
            }
            else
            {
                TempDlgMF = new N61100.UIHost.SEQ_CC.FormListMStart();
                TempDlgMF.VisiblePortName = VisiblePortName;
                TempDlgMF.PutChl(FChlList[0], null);
            }
            if(TempDlgMF != null)
            {
                TempDlgMF.ShowDialog();
            }
        }

        /// <summary>
        /// V3.00,OVP控制
        /// </summary>
        public FormMFOVPV2 FrmOVP
        {
            get
            {
                return FFrmOVP;
            }
        }
        /// <summary>
        /// V3.00,OVP测试
        /// </summary>
        public void PutOVP()
        {

        }

        /// <summary>
        /// Starts the test directly on the chosen channels without any settings form. In batch mode
        /// only channels that are off are offered, and the chooser's DestChl list is walked
        /// directly, with no GetDestChl copy.
        /// </summary>
        public void PutON()
        {
            if(FChlList.Count == 0)
            {
                return;
            }
            if (FChlList.Count > 1)
            {
                FormChooseChl TempDlg = CreateDlgChooseChl();
                TempDlg.LoadChl_OFF(FChlList, true);
                TempDlg.ShowDialog();
                if (TempDlg.IsUpdate)
                {
                    for (int i = 0; i < TempDlg.DestChl.Count; i++)
                    {
                        TempDlg.DestChl[i].StartTest();
                    }
                }
            }
            else
            {
                FChlList[0].StartTest();
            }
        }
        /// <summary>
        /// Mirrors PutON: the chooser offers only channels that are on, and each chosen channel
        /// gets StopTest(true).
        /// </summary>
        public void PutOFF()
        {
            if(FChlList.Count == 0)
            {
                return;
            }
            if(FChlList.Count > 1)
            {
                FormChooseChl TempDlg = CreateDlgChooseChl();
                TempDlg.LoadChl_ON(FChlList, true);
                TempDlg.ShowDialog();
                if(TempDlg.IsUpdate)
                {
                    for(int i = 0; i < TempDlg.DestChl.Count; i++)
                    {
                        TempDlg.DestChl[i].StopTest(true);
                    }
                }
            }
            else
            {
                FChlList[0].StopTest(true);
            }
        }

        /// <summary>
        /// Batch triggering offers only channels that are on, so channels that are off are never
        /// triggered this way.
        /// </summary>
        public void PutTrigger()
        {
            if(FChlList.Count == 0)
            {
                return;
            }
            if(FChlList.Count > 1)
            {
                FormChooseChl TempDlg = CreateDlgChooseChl();
                TempDlg.LoadChl_ON(FChlList, true);
                TempDlg.ShowDialog();
                if(TempDlg.IsUpdate)
                {
                    for(int i = 0; i < TempDlg.DestChl.Count; i++)
                    {
                        TempDlg.DestChl[i].PutTrigger();
                    }
                }
            }
            else
            {
                FChlList[0].PutTrigger();
            }
        }
        /// <summary>
        /// Batch short uses the same choice as PutOFF, so only channels that are on can be picked.
        /// </summary>
        public void PutShort()
        {
            if(FChlList.Count == 0)
            {
                return;
            }
            if(FChlList.Count > 1)
            {
                FormChooseChl TempDlg = CreateDlgChooseChl();
                TempDlg.LoadChl_ON(FChlList, true);
                TempDlg.ShowDialog();
                if(TempDlg.IsUpdate)
                {
                    for(int i = 0; i < TempDlg.DestChl.Count; i++)
                    {
                        TempDlg.DestChl[i].PutShort();
                    }
                }
            }
            else
            {
                FChlList[0].PutShort();
            }
        }
/// <summary>
        /// 打开设备属性设置对话框
        /// </summary>
        /// <param name="AMF">TDevPropFunc,模式功能</param>
        public void PutDevOption(CPubN611.APIInstrument.TDevPropFunc AMF)
        {
            // The form is created before any channel choice, so an unsupported property returns
            // without ever showing the chooser.
            if(FChlList.Count == 0)
            {
                return;
            }
            IFormProp TempDlg = CreateDlgDevOption(AMF);
            if(TempDlg == null)
            {
                return;
            }
            if(FChlList.Count > 1)
            {
                TChlPageList TempChlList = new TChlPageList();
                 FormChooseChl TempDlg2 = CreateDlgChooseChl();
                TempDlg2.LoadChl_All(FChlList, true);
                TempDlg2.ShowDialog();
                if(!TempDlg2.IsUpdate)
                {
                    return;
                }
                TempDlg2.GetDestChl(TempChlList);
                TempDlg.PutChl(null, TempChlList);
                TempDlg.ShowDialog();
            }
            else
            {
                TempDlg.PutChl(FChlList[0], null);
                TempDlg.ShowDialog();
            }
        }
        /// <summary>
        /// 打开设备属性设置对话框
        /// </summary>
        /// <param name="AOP">Int32,运行功能</param>
        public void PutDevOption(Int32 AOP)
        {
            // The integer is cast straight to the enum; a value with no case in CreateDlgDevOption
            // makes the call do nothing.
            PutDevOption((CPubN611.APIInstrument.TDevPropFunc) AOP);
        }
        /// <summary>
        /// 创建属性对话框
        /// </summary>
        /// <param name="AMF">TDevPropFunc,属性功能</param>
        /// <returns>返回属性对话框,IFormProp</returns>
        private IFormProp CreateDlgDevOption(CPubN611.APIInstrument.TDevPropFunc AMF)
        {
            // Three property values map to forms, and every other value yields null.
            IFormProp Result = null;
            switch (AMF)
            {
                case CPubN611.APIInstrument.TDevPropFunc.Prop:
                    Result = new FormMFDevProtectV2();
                    break;
                case CPubN611.APIInstrument.TDevPropFunc.Onther:
                    Result = new FormMFDevOnther();
                    break;
                case CPubN611.APIInstrument.TDevPropFunc.OVP:
                    Result = new FormMFOVPV2();
                    break;
            }
            if(Result != null)
            {
                Result.PutMF(AMF);
            }
            return Result;
        }
        public void RDStart()
        {
            // Recording starts on every stored channel, not only the first, with 24 and the
            // configured data folder passed to StartB.
            for(int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].RecordDAT.StartB(24, AfxAppConfig.CustomDirData);
            }

        }
        public void RDStop()
        {
            // Stops recording on every stored channel. Calling PutChl between RDStart and RDStop
            // changes which channels this loop reaches.
            for(int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].RecordDAT.Stop();
            }
        }

        /// <summary>
        /// Static, so it works on whatever channel page is passed in rather than the stored list. A
        /// null channel or a missing record file ends the call before the export dialog opens.
        /// </summary>
        public static void RDFile(TChlPage AChl)
        {
            if(AChl == null)
            {
                return;
            }
            if(!File.Exists(AChl.RecordDAT.AllPathFile))
            {
                PublicSys.InfMsg(CPub.LangV2.CommonRs.C_NoExistFile);
                return;
            }

            CPub.DataFile.FormPubExportNDAT TempDlg = new CPub.DataFile.FormPubExportNDAT();
            // The export dialog is filled from the channel's recorded run detail and a global
            // value before it is shown.
            TempDlg.PutRunPara(AChl.RecordDAT.DBDetail);
            TempDlg.PutPRIRODOR(G_AppGlobal.GetPRIRODOR());
            TempDlg.ShowDialog();

        }
    }
}
