/*
 * Keeps one channel page in a list and hands that list to every operation. PutChl replaces the
 * page each time. The dialog operations build a form, pass it the list through PutChl(null, list)
 * and show it modally, and they return without a form when no page is set. On/off and recording
 * loop over the list, so with no page they do nothing. RDFile is static and works on a page passed
 * to it, opening an export dialog for that page's recorded data file.
 */
using CPubBattery.APIInstrument;
using N8352.Host;

namespace N8352.UIHost
{
    /// <summary>
    /// Runs the channel operations of a host page (021 UIHost/NB101 THostPageOP): mode dialogs,
    /// test delay, on/off, protection and other settings, and data recording.
    /// </summary>
    internal class THostPageOP
    {
        /// <summary>
        /// PutChl keeps this list at one entry, so SelectedChl returns that page, or null before
        /// the first PutChl.
        /// </summary>
        private TChlPageList FChlList;

        public THostPageOP()
        {
            // CreateDlgMF copies this flag into every mode dialog it builds; CreateDlgDevOption
            // does not copy it to the option dialogs.
            VisiblePortName = false;
            FChlList = new TChlPageList();
        }

        public void PutChl(TChlPage AChl)
        {
            // Clearing first makes a new page replace the previous one instead of adding to it.
            FChlList.Clear();
            FChlList.Add(AChl);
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

        public bool VisiblePortName { get; set; }

        /// <summary>
        /// 构建 调用模式功能窗口
        /// </summary>
        public FormCustomMF CreateDlgMF(TDevModeFunc AMF)
        {
            FormCustomMF Result;
            // Only these five modes have a form; any other mode returns null before PutMF, and
            // PutStart then shows nothing.
            switch (AMF)
            {
                case TDevModeFunc.Power:
                    Result = new FormMFPower();
                    break;
                case TDevModeFunc.Charge:
                    Result = new FormMFCharge();
                    break;
                case TDevModeFunc.Battery:
                    Result = new FormMFBattery();
                    break;
                case TDevModeFunc.SEQ:
                    Result = new SEQ.FormMgrSEQ();
                    break;
                case TDevModeFunc.SOC:
                    Result = new SOC.FormMgrSOC();
                    break;
                default:
                    return null;
            }
            // PutMF runs on every form built here before the port-name flag is copied to it.
            Result.PutMF(AMF);
            Result.VisiblePortName = VisiblePortName;
            return Result;
        }

        public void PutStart(int AOP)
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            // AOP is converted to a mode by N8352's IntToDevFunc; a code that does not give one of
            // the five listed modes leaves AMF null.
            FormCustomMF AMF = CreateDlgMF(N8352.APIInstrument.NAPIConst.IntToDevFunc(AOP));
            if (AMF == null)
            {
                return;
            }
            AMF.PutChl(null, FChlList);
            // ShowDialog is modal, so the call returns only after the form is closed.
            AMF.ShowDialog();
        }

        public void PutTestDelay()
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            FormMFTestDelay AMF = new FormMFTestDelay();
            AMF.PutChl(null, FChlList);
            AMF.ShowDialog();
        }

        public void PutON()
        {
            // Each page is started in list order; an empty list does nothing.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StartTest();
            }
        }

        public void PutOFF()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StopTest(true);
            }
        }

        /// <summary>
        /// 构建 功能窗口--保护设置及其它
        /// </summary>
        public FormCustomMF CreateDlgDevOption(TDevPropFunc AMF)
        {
            // Only Prop and Onther build a form; PutMF is called on it here because no shared step
            // follows as it does in CreateDlgMF.
            switch (AMF)
            {
                case TDevPropFunc.Prop:
                    FormMFDevProtect LProtect = new FormMFDevProtect();
                    LProtect.PutMF(AMF);
                    return LProtect;
                case TDevPropFunc.Onther:
                    FormMFDevOnther LOnther = new FormMFDevOnther();
                    LOnther.PutMF(AMF);
                    return LOnther;
                default:
                    return null;
            }
        }

        public void PutDevOption(int AOP)
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            // AOP is cast without a range check, so a value outside the enum reaches the default
            // case and no form is shown.
            FormCustomMF AForm = CreateDlgDevOption((TDevPropFunc)AOP);
            if (AForm == null)
            {
                return;
            }
            AForm.PutChl(null, FChlList);
            AForm.ShowDialog();
        }

        //数据记录
        public void RDStart()
        {
            // Each recorder gets its file length in hours, an enabled save interval, the save time
            // and the custom directory from AfxAppConfig before Start runs, so Start uses the
            // current settings.
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPage ADevChl = FChlList[i];
                ADevChl.RecordDAT.PutHourLen(CPubBattery.Config.AfxAppConfig.DataFileLen);
                ADevChl.RecordDAT.EnabledSaveInterval = true;
                ADevChl.RecordDAT.SaveInterval(CPubBattery.Config.AfxAppConfig.SaveDataTime);
                ADevChl.RecordDAT.PutCustomDir(CPubBattery.Config.AfxAppConfig.CustomDirData);
                ADevChl.RecordDAT.Start();
            }
        }

        public void RDStop()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].RecordDAT.Stop();
            }
        }

        public static void RDFile(TChlPage AChl)
        {
            if (AChl == null)
            {
                return;
            }
            // The export dialog is built only when the recorded file exists on disk; otherwise a
            // "no such file" message is shown instead.
            if (!System.IO.File.Exists(AChl.RecordDAT.AllPathFile))
            {
                FenveDor.PublicSys.InfMsg(CPub.LangV2.CommonRs.C_NoExistFile);
                return;
            }
            CPub.DataFile.FormPubExportNDAT dlg = new CPub.DataFile.FormPubExportNDAT();
            dlg.PutRunPara(AChl.RecordDAT.DBDetail);
            dlg.PutPRIRODOR(G_AppGlobal.GetPRIRODOR());
            dlg.ShowDialog();
        }
    }
}
