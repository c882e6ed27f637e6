/*
 * Routes channel operations from the NB101 host page to dialogs and channel methods. PutChl loads
 * the target channels. With an empty list most operations then do nothing, and with one channel
 * they act on it directly. With more than one, they first show a FormChooseChl and act only on the
 * channels picked there. Recording start and stop instead act on every channel in the list.
 * VisiblePortName is copied into the chooser and mode dialogs this class creates.
 */
using System;
using CPubBattery.APIInstrument;
using N9000.Host;



namespace N9000.UIHost.NB101 {

    internal class THostPageOP {

        public THostPageOP() {
            VisiblePortName = false;
            FChlList = new TChlPageList();

        }

        /// <summary>
        /// Both overloads replace, never append, so the list holds only the latest call's channels.
        /// </summary>
        public void PutChl(TCustomChlPage AChl) {
            FChlList.Clear();
            FChlList.Add(AChl);
        }

        public void PutChl(TChlPageList AChlList) {
            FChlList.Clear();
            FChlList.AddRange(AChlList);
        }

        //检查通道的状态是否可操作
        //AbHint检查后是否弹出弹框。
        public bool ChkChlIsOK(bool AbHint = false) {
            // Only the first channel is checked: false when the list is empty or that channel is
            // disabled. A warning blocks only when AbHint is true, and then the message is shown
            // too.
            bool Result = false;

            if (FChlList.Count == 0) {
                return Result;
            }

            if (!FChlList[0].Enabled){
                return Result;
            }

            if (AbHint) {
                if (FChlList[0].IsWarning) {
                    FenveDor.PublicSys.InfMsg(CPubBattery.LangMRs.THostPage_ChkChlIsOK);
                    return Result;
                }
            }
            return true;
        }

        /// <summary>
        /// Null when the list is empty or, through the as cast, when the first channel is not a
        /// TChlPageNB101.
        /// </summary>
        public TChlPageNB101 SelectedChl {
            get {
                if (FChlList.Count == 0) {
                    return null;
                }
                return FChlList[0] as TChlPageNB101;
            }
        }

        #region Public
        public bool VisiblePortName { get; set; }
        #endregion

        #region 公共功能调用
        //构建 调用模式功能窗口
        private IFormMF CreateDlgMF(CPubBattery.APIInstrument.TDevModeFunc AMF) {
            // Unlisted functions return null before PutMF, so callers must test for null; each
            // created dialog gets the function and this object's VisiblePortName.
            IFormMF Result = null;
            switch (AMF) {
                case CPubBattery.APIInstrument.TDevModeFunc.MFPower:
                    Result = new FormMFPower();
                    break;

                case CPubBattery.APIInstrument.TDevModeFunc.MFBatChg://充电
                    Result = new FormMFCharge();
                    break;

                case CPubBattery.APIInstrument.TDevModeFunc.MFBatSEQ://时序
                    Result = new UIHost.NB101.SEQ.FormMgrSEQ();
                    break;

                case CPubBattery.APIInstrument.TDevModeFunc.MFBatSOC://SOC
                    Result = new UIHost.NB101.SOC.FormMgrSOC();
                    break;

                case CPubBattery.APIInstrument.TDevModeFunc.MFBatLoop:
                    Result = new FormMFBattery();
                    break;

                default: return null;
            }
            Result.PutMF(AMF);
            Result.VisiblePortName = VisiblePortName;
            return Result;
        }//end function   

        /// <summary>
        /// AOP is mapped through IntToDevFunc. With several channels the chooser lists all of them,
        /// and if it closes without IsUpdate no mode dialog is built. Otherwise the dialog gets the
        /// chosen list with a null page, while a single channel is passed as the page with a null
        /// list.
        /// </summary>
        public void PutStart(int AOP) {
            if (FChlList.Count == 0) {
                return;
            }
            CPubBattery.APIInstrument.TDevModeFunc Func = N8352.APIInstrument.NAPIConst.IntToDevFunc(AOP);

            if (FChlList.Count > 1) {
                var AChlList = new TChlPageList();

                FormChooseChl ADlg = CreateDlgChoose();
                ADlg.LoadChl_All(FChlList, true);
                ADlg.ShowDialog();
                bool AbOk = ADlg.IsUpdate;
                if (AbOk) {
                    ADlg.GetDestChl(AChlList);
                }
                if (!AbOk) {
                    return;
                }

                var AMF2 = CreateDlgMF(Func);
                if (AMF2 == null) {
                    return;
                }
                AMF2.PutChl(null, AChlList);
                AMF2.ShowDialog();
                return;
            }

            IFormMF AMF1 = CreateDlgMF(Func);
            if (AMF1 == null) {
                return;
            }
            AMF1.PutChl(FChlList[0], null);
            AMF1.ShowDialog();
        }



        #endregion

        #region 快速启动功能
        /// <summary>
        /// Starts without a settings dialog: the chooser uses LoadChl_OFF, then each chosen channel
        /// gets its mode set and is started in list order; a single channel skips the chooser.
        /// </summary>
        public void PutQSStart(int AOP) {
            if (FChlList.Count == 0) {
                return;
            }

            var Func = N8352.APIInstrument.NAPIConst.IntToDevFunc(AOP);

            if (FChlList.Count > 1) {//多个通道
                var AChlList = new TChlPageList();

                FormChooseChl ADlg = CreateDlgChoose();
                ADlg.LoadChl_OFF(FChlList, true);
                ADlg.ShowDialog();
                bool AbOk = ADlg.IsUpdate;
                if (AbOk) {
                    ADlg.GetDestChl(AChlList);
                }
                if (!AbOk) {
                    return;
                }

                for (int i = 0; i < AChlList.Count; i++) {
                    PUtQSON_Chl(Func, AChlList[i] as TChlPageNB101);
                }
                return;
            }

            PUtQSON_Chl(Func, FChlList[0] as TChlPageNB101);
        }

        /// <summary>
        /// The mode and, for MFBatSEQ only, a write of 1 to 0x4FD share one port lock; StartTest
        /// runs only after finally has released the port.
        /// </summary>
        private void PUtQSON_Chl(CPubBattery.APIInstrument.TDevModeFunc AMF, TChlPageNB101 AChl) {
            //设置通道
            AChl.HostChl.LockPort();
            try {
                AChl.HostChl.PutModeFunc(AMF);
                if (AMF== CPubBattery.APIInstrument.TDevModeFunc.MFBatSEQ) {//时序
                    AChl.HostChl.WriteInt(0x4FD, 1);
                }
            }
            finally {
                AChl.HostChl.UnlockPort();
            }
            AChl.StartTest();
        }
        #endregion

        #region 公共功能

        /// <summary>
        /// Same flow as PutStart, but FormMFTestDelay is built directly, so VisiblePortName is not
        /// passed to it.
        /// </summary>
        public void PutTestDelay() {
            if(FChlList.Count == 0) {
                return;
            }

            if(FChlList.Count > 1) {
                TChlPageList AChlList = new TChlPageList();

                FormChooseChl ADlg = CreateDlgChoose();
                ADlg.LoadChl_All(FChlList, true);
                ADlg.ShowDialog();
                bool AbOk = ADlg.IsUpdate;
                if(AbOk) {
                    ADlg.GetDestChl(AChlList);
                }
                if(!AbOk) {
                    return;
                }

                FormMFTestDelay AMF = new FormMFTestDelay();
                AMF.PutChl(null, AChlList);
                AMF.ShowDialog();
                return;
            }

            FormMFTestDelay AMF2 = new FormMFTestDelay();
            AMF2.PutChl(FChlList[0], null);
            AMF2.ShowDialog();
        }

        /// <summary>
        /// PutON lists channels with LoadChl_OFF and PutOFF with LoadChl_ON, each acting on
        /// DestChlList; a single channel is handled without the chooser.
        /// </summary>
        public void PutON() {
            if (FChlList.Count == 0) {
                return;
            }

            if (FChlList.Count > 1) {
                FormChooseChl ADlg = CreateDlgChoose();
                ADlg.LoadChl_OFF(FChlList, true);
                ADlg.ShowDialog();
                if (ADlg.IsUpdate) {
                    for (int i = 0; i < ADlg.DestChlList.Count; i++) {
                        ADlg.DestChlList[i].StartTest();
                    }
                }
            } else {
                FChlList[0].StartTest();
            }
        }

        public void PutOFF() {
            if (FChlList.Count == 0) {
                return;
            }
            if (FChlList.Count > 1) {
                FormChooseChl ADlg = CreateDlgChoose();
                ADlg.LoadChl_ON(FChlList, true);
                ADlg.ShowDialog();
                if (ADlg.IsUpdate) {
                    for (int i = 0; i < ADlg.DestChlList.Count; i++) {
                        ADlg.DestChlList[i].StopTest(true);
                    }
                }
            } else {
                FChlList[0].StopTest(true);
            }
        }

        //构建 功能窗口--保护设置及其它
        private IFormProp CreateDlgDevOption(TDevPropFunc AMF) {
            // Any other value returns null without PutMF, and unlike CreateDlgMF no
            // VisiblePortName is set.
            IFormProp Result = null;
            switch (AMF) {
                case TDevPropFunc.DPPProtect:
                    Result = new FormMFDevProtect();
                    break;

                case TDevPropFunc.DPPOthers:
                    Result = new FormMFDevOnther();
                    break;
            }

            if(Result != null) {
                Result.PutMF(AMF);
            }
            return Result;
        }

        /// <summary>
        /// Casts the int straight to TDevPropFunc, unlike PutStart, which converts through
        /// IntToDevFunc.
        /// </summary>
        public void PutDevOption(int AOP) {
            PutDevOption((TDevPropFunc)AOP);
        }

        /// <summary>
        /// The form is built before the chooser, so a cancelled choice discards a form never shown;
        /// an unknown AMF returns before any chooser appears.
        /// </summary>
        public void PutDevOption(TDevPropFunc AMF) {
            if(FChlList.Count == 0) {
                return;
            }

            IFormProp AForm = CreateDlgDevOption(AMF);
            if(AForm == null) {
                return;
            }

            if(FChlList.Count > 1) {
                TChlPageList AChlList = new TChlPageList();

                FormChooseChl ADlg = CreateDlgChoose();
                ADlg.LoadChl_All(FChlList, true);
                ADlg.ShowDialog();
                bool AbOk = ADlg.IsUpdate;
                if(AbOk) {
                    ADlg.GetDestChl(AChlList);
                }
                if(!AbOk) {
                    return;
                }

                AForm.PutChl(null, AChlList);
                AForm.ShowDialog();
                return;
            }

            AForm.PutChl(FChlList[0], null);
            AForm.ShowDialog();
        }




        //数据记录
        public void RDStart() {
            // Applies the current AfxAppConfig file length, save interval and custom directory to
            // every channel before each Start, so config changes take effect on the next start.
            for (int i = 0; i < FChlList.Count; i++) {
                TChlPageNB101 ADevChl = FChlList[i] as TChlPageNB101;

                ADevChl.RecordDAT.PutHourLen(CPubBattery.Config.AfxAppConfig.DataFileLen);
                ADevChl.RecordDAT.EnabledSaveInterval = true;
                ADevChl.RecordDAT.SaveInterval(CPubBattery.Config.AfxAppConfig.SaveDataTime);
                ADevChl.RecordDAT.PutCustomDir(CPubBattery.Config.AfxAppConfig.CustomDirData);

                ADevChl.RecordDAT.Start();
            }
        }

        /// <summary>
        /// Stops recording on every channel in the list, with no chooser.
        /// </summary>
        public void RDStop() {
            for (int i = 0; i < FChlList.Count; i++) {
                var ADevChl = FChlList[i] as TChlPageNB101;
                ADevChl.RecordDAT.Stop();
            }
        }

        /// <summary>
        /// A null channel is ignored, and a missing data file shows a message instead of the export
        /// dialog, which gets the record's DBDetail and G_AppGlobal.GetPRIRODOR.
        /// </summary>
        public static void RDFile(TCustomChlPage AChl) {
            if (AChl == null) {
                return;
            }
            var ADevChl = AChl as TChlPageNB101;
            if(!System.IO.File.Exists(ADevChl.RecordDAT.AllPathFile)) {
                FenveDor.PublicSys.InfMsg(CPub.LangV2.CommonRs.C_NoExistFile);
                return;
            }

            CPub.DataFile.FormPubExportNDAT dlg = new CPub.DataFile.FormPubExportNDAT();
            dlg.PutRunPara(ADevChl.RecordDAT.DBDetail);
            dlg.PutPRIRODOR(G_AppGlobal.GetPRIRODOR());
            dlg.ShowDialog();
        }

        #endregion

        #region ***FormChooseChl弹框
        /// <summary>
        /// Every chooser comes from here so it carries this object's VisiblePortName.
        /// </summary>
        public FormChooseChl CreateDlgChoose() {
            return new FormChooseChl {
                VisiblePortName = VisiblePortName
            };
        }

        #endregion

        #region Fields
        /// <summary>
        /// Index 0 is the channel used by SelectedChl, ChkChlIsOK and every single-channel path.
        /// </summary>
        private TChlPageList FChlList;

        #endregion
    }//end class
}
