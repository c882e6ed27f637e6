/*
 * Runs the main operator page for NB101 channels. UpdateChl builds FChlList from the enabled NB101
 * host channels and hands it to a list view and a card view; both report row selection back, so
 * FOPMgr and the six-row result panel follow the chosen channel. The host pushes capture slices
 * and error objects through DoWMObject, and calls DoListener, DoRefrashData and DoTimerDataFile to
 * advance recorders and repaint counts. Side-panel buttons and pmChl menu items are bound in pairs
 * to the same function codes. UpdateConnectZT shows buttons by licensed mode options, re-lays them
 * out and restores the view choice saved in the ini file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CPub;
using LangV2 = CPub.LangV2;
using CPub.Host;
using N9000.Host;

using CPubBattery.APIInstrument;

using CPubBattery.Host;

using CPubBattery.Config;

namespace N9000.UIHost.NB101
{
    /// <summary>
    /// 企业版操作台控件
    /// </summary>
    internal partial class FrameHostPageMain : FrameCustomHostPageMain
    {
        /// <summary>
        /// Channel pages rebuilt by UpdateChl. Only THostChlNB101 channels are added, which is why
        /// later loops can cast every entry to TChlPageNB101.
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// Holds the channel set that operations act on. Batch buttons replace it with the whole
        /// FChlList, and a view selection replaces it with one channel.
        /// </summary>
        private THostPageOP FOPMgr;
        private FrameHostListView FFraViewList;
        private FrameHostCardViewWPF FFraViewCard;
        /// <summary>
        /// Registry of button/menu pairs filled by the BindBtn* helpers. UpdateConnectZT toggles
        /// their visibility, and UpdateLayoutBtnMF reads each entry's Category and Visible flag to
        /// stack the buttons.
        /// </summary>
        private TPubActionList FactListMain;
        /// <summary>
        /// Designer captions of the status labels, captured once in the constructor. RefrashTJ
        /// rebuilds the label text as caption plus count on every refresh, so it needs these
        /// originals; reading lblZT1.Text again would stack counts onto the previous count.
        /// </summary>
        private string FlblZTText1;
        private string FlblZTText2;
        private string FlblZTText3;
        private string FlblZTText4;
        /// <summary>
        /// Level-one view items (card, list) and level-two items. The position of each item in its
        /// list is also its Tag and the index passed to DoVT1 or DoVT2.
        /// </summary>
        private List<DevExpress.XtraBars.BarButtonItem> FVT1_MenusList;
        private List<DevExpress.XtraBars.BarButtonItem> FVT2_MenusList;

        /// <summary>
        /// Order matters. InitializeComponent must run before the views are parented to the
        /// designer panels and before the label captions are copied. Both views report selection to
        /// the same handler. PutViewVT1(1) starts in list view, matching the ini default read later
        /// in ReadVT1Index.
        /// </summary>
        public FrameHostPageMain()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            FactListMain = new TPubActionList();
            FOPMgr = new THostPageOP();

            FFraViewList = new FrameHostListView();
            FFraViewList.Parent = pnlViewList;
            FFraViewList.Dock = DockStyle.Fill;
            FFraViewList.OnMySelectedItem += new EventPubLVSelectedItem(EvtHVSelectedItem);

            FFraViewCard = new FrameHostCardViewWPF();
            FFraViewCard.Parent = pnlViewCard;
            FFraViewCard.Dock = DockStyle.Fill;
            FFraViewCard.OnMySelectedItem += new EventPubLVSelectedItem(EvtHVSelectedItem);

            FlblZTText1 = lblZT1.Text;
            FlblZTText2 = lblZT2.Text;
            FlblZTText3 = lblZT3.Text;
            FlblZTText4 = lblZT4SaveDat.Text;

            pmChl.Opening += new CancelEventHandler(this.pmChl_Opening);
            PutViewVT1(1);
            BindMainToolBar();
        }
        
        #region 事件处理
        /// <summary>
        /// Chl是否被选中
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void EvtHVSelectedItem(object Sender, PubLVSelectedItemArgs e)
        {
            // Only NB101 pages are handled; any other selected object leaves FOPMgr and the result
            // panel unchanged.
            if (e.Selected is TChlPageNB101)
            {
                TChlPageNB101 Chl = e.Selected as TChlPageNB101;
                // Points FOPMgr at this one channel, so the context-menu handlers that skip PutChl
                // act on it.
                FOPMgr.PutChl(Chl);
                ShowZHRet(Chl);
            }
        }

        private void pmChl_Opening(object sender, CancelEventArgs e)
        {
            // In list view, the list acts on its focused node before the context menu shows; card
            // view opens the menu without this step.
            if (VT1List())
            {
                FFraViewList.DoFocusedNode();
            }
        }
        #endregion

        public override void DoWMObject(object AValue)
        {
            // Dispatches host messages by runtime type: a time slice becomes captured data, and an
            // error object is passed to the channel's error handling. A DevID with no matching
            // page, or any other object type, is ignored.
            if (AValue is TRXTimeSlice)
            {
                TRXTimeSlice ts = AValue as TRXTimeSlice;
                TChlPageNB101 Chl = FChlList.FindItemNB101(ts.DevID);
                if (Chl != null)
                    Chl.DoCapData(ts);
            }
            else
                if (AValue is TPubWMErrorObj)
                {
                    TPubWMErrorObj obj = AValue as TPubWMErrorObj;
                    TChlPageNB101 Chl = FChlList.FindItemNB101(obj.DevID);
                    if (Chl != null)
                    {
                        Chl.DoError(obj);
                    }
                }
        }

        /// <summary>
        /// Periodic tick: advances each NB101 channel's data recorder timer and lets every
        /// channel's TX error object run its listener.
        /// </summary>
        public override void DoListener()
        {
            for (int i = 0; i < FChlList.Count; i ++)
            {
                TCustomChlPage Chl = FChlList[i];
                if (Chl is TChlPageNB101)
                    (Chl as TChlPageNB101).RecordDAT.DoTimer();
                Chl.TXErrObj.Listener();
            }
        }

        public override void DoRefrashData()
        {
            // Only the visible view is refreshed; the hidden one is repainted after the user
            // switches to it.
            if (VT1List())
            {
                FFraViewList.RefrashList();
            }
            if (VT1Card())
            {
                FFraViewCard.RefrashList();
            }

            // SelectedChl may be null, in which case ShowZHRet blanks the result panel.
            ShowZHRet(FOPMgr.SelectedChl);
            RefrashTJ();
        }

        private void RefrashTJ()
        {
            // Counts channels that are on, off and recording. For example, 5 channels with 2 on
            // and 1 recording show the off caption with ":3", the run caption with ":2" and the
            // record caption with ":1".
            int iON = 0;
            int iOFF = 0;
            int i1 = 0;
            foreach (TChlPageNB101 Chl in FChlList)
            {
                if (Chl.IsON)
                    iON ++;
                else
                    iOFF ++;

                if (Chl.RecordDAT.IsRun)
                    i1++;
            }
            lblZT1.Text = string.Format("{0}:{1}", FlblZTText1, iOFF);
            lblZT2.Text = string.Format("{0}:{1}", FlblZTText2, iON);
            lblZT4SaveDat.Text = string.Format("{0}:{1}", FlblZTText4, i1);
        }

        /// <summary>
        /// Call counter for DoTimerDataFile; it runs from 0 to 11 and is then reset.
        /// </summary>
        private int FDataFileTickCount = 0;
        public override void DoTimerDataFile()
        {
            // The recorder timer runs on every eleventh call: the counter reaches 11, DoTimer runs
            // for all channels, and the counter returns to 0. WriteData2(null) below runs on every
            // call.
            FDataFileTickCount++;
            if (FDataFileTickCount > 10)
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    (FChlList[i] as TChlPageNB101).RecordDAT.DoTimer();
                }
                FDataFileTickCount = 0;
            }

            for (int i = 0; i < FChlList.Count; i++)
            {
                (FChlList[i] as TChlPageNB101).RecordDAT.WriteData2(null);
            }
        }

        public override void UpdateChl()
        {
            // Clears the result panel and the page list first, because the old pages are dropped
            // and any selection shown from them no longer applies.
            ClearZHRet();
            FChlList.Clear();
            for (int i = 0; i < G_AppGlobal.AfxHostObj.ChlList.Count; i ++)
            {
                TCustomHostChl hChl = G_AppGlobal.AfxHostObj.ChlList[i];
                // Disabled host channels and non-NB101 channels get no page, so they appear in
                // neither view.
                if (hChl.Enabled)
                {
                    if (hChl is THostChlNB101)
                    {
                        TChlPageNB101 ch = new TChlPageNB101();
                        ch.FHostChl = hChl as THostChlNB101;
                        FChlList.Add(ch);
                    }
                }
            }
            // The port-name column is shown only when the host has more than one port name; with a
            // single port it would repeat the same value on every row.
            FOPMgr.VisiblePortName = G_AppGlobal.AfxHostObj.PortNameList.Count > 1;

            // Both views receive the same list instance and the same context menu, so selection
            // and menu actions behave alike in card and list mode.
            FFraViewList.InitList(FChlList);
            FFraViewList.SetPopMenus(pmChl);
            FFraViewList.VisibleOnTime = false;
            FFraViewList.VisibleColumnPortName = FOPMgr.VisiblePortName;
            FFraViewList.VisibleACDC = false;
            FFraViewList.VisibleDVMV = false;
            FFraViewCard.InitList(FChlList);
            FFraViewCard.SetPopMenus(pmChl);
            FFraViewCard.VisibleOnTime = false;
            FFraViewCard.VisibleColumnPortName = FOPMgr.VisiblePortName;

        }

        public override void DoClearError()
        {
            for (int i = 0; i < FChlList.Count; i ++)
            {
                // Clears the device error on every page in the list.
                FChlList[i].ClearDevErr();
            }
        }

        public override void UpdateConnectZT(bool AbConnected)
        {
            if (AbConnected)
            {
                // Connected branch: each side-panel button is shown or hidden according to whether
                // its mode option is licensed in the app mode options.
                FFraViewList.ClearFocusedRow();
                //设置功能可视化
                bool b = G_AppGlobal.InAppModeOptions(TAppFuncModeOption.Power);
                FactListMain.PutVisibleBtnFunc(btnMFPower, b);

                b = G_AppGlobal.InAppModeOptions(TAppFuncModeOption.Charge);
                FactListMain.PutVisibleBtnFunc(btnMFCharge, b);

                b = G_AppGlobal.InAppModeOptions(TAppFuncModeOption.Battery);
                FactListMain.PutVisibleBtnFunc(btnMFBattery, b);

                b = G_AppGlobal.InAppModeOptions(TAppFuncModeOption.SEQ);
                FactListMain.PutVisibleBtnFunc(btnMFSEQ, b);
                // The SEQ option controls both the SEQ mode button and its quick-start button; the
                // SOC option below does the same for its pair.
                FactListMain.PutVisibleBtnFunc(btnQSSEQ, b);

                b = G_AppGlobal.InAppModeOptions(TAppFuncModeOption.SOC);
                FactListMain.PutVisibleBtnFunc(btnMFSOC, b);
                FactListMain.PutVisibleBtnFunc(btnQSSOC, b);

                b = G_AppGlobal.InAppModeOptions(TAppFuncModeOption.TestDelay);
                if (b && FChlList.Count > 0)
                {
                    // Test-delay support is read from the first channel's host channel only, and
                    // applies to the button as a whole.
                    b = (FChlList[0] as TChlPageNB101).HostChl.EnabledTestDelay();
                    FactListMain.PutVisibleBtnFunc(btnMFTestDelay, b);
                }

                b = G_AppGlobal.InAppModeOptions(TAppFuncModeOption.Proptect);
                FactListMain.PutVisibleBtnFunc(btnDevProtect, b);

                // Runs after every visibility change, so the visible buttons are restacked without
                // gaps.
                UpdateLayoutBtnMF();

            }//AbConnected
            // FVT1_MenusList is created in BindMainToolBar, which the constructor calls, so this
            // guard passes once construction has finished.
            if (FVT1_MenusList != null)
            {
                if (AbConnected)
                {
                    for (int i = 0; i < FVT1_MenusList.Count; i++)
                    {
                        // Captions, enabled state and visibility are refreshed here rather than at
                        // construction; disabled items are also hidden.
                        FVT1_MenusList[i].Caption = GetVT1Text(i);
                        FVT1_MenusList[i].Enabled = GetVT1Enabled(i);
                        FVT1_MenusList[i].Visibility = TAppDevExpress.DevBoolToVisible(FVT1_MenusList[i].Enabled);

                    }//for
                    for (int i = 0; i < FVT2_MenusList.Count; i++)
                    {
                        FVT2_MenusList[i].Caption = GetVT2Text(i);
                        FVT2_MenusList[i].Enabled = GetVT2Enabled(i);
                        FVT2_MenusList[i].Visibility = TAppDevExpress.DevBoolToVisible(FVT2_MenusList[i].Enabled);

                    }//for
                }
                else
                {
                    // When disconnected, every view menu item is hidden, leaving the view popup
                    // empty.
                    for (int i = 0; i < FVT1_MenusList.Count; i++)
                    {
                        FVT1_MenusList[i].Visibility = TAppDevExpress.DevBoolToVisible(false);
                    }
                    for (int i = 0; i < FVT2_MenusList.Count; i++)
                    {
                        FVT2_MenusList[i].Visibility = TAppDevExpress.DevBoolToVisible(false);
                    }
                }

                if (AbConnected)
                {
                    // Restores the saved view. PerformClick goes through barbtnViewVT_ItemClick
                    // into DoVT1/DoVT2, which switches the view and writes the same index back to
                    // the ini file. An index at or above the item count, or on a disabled item, is
                    // skipped.
                    int index = ReadVT1Index();
                    if (index < FVT1_MenusList.Count && FVT1_MenusList[index].Enabled)
                    {
                        FVT1_MenusList[index].PerformClick();
                    }
                    index = ReadVT2Index();
                    if (index < FVT2_MenusList.Count && FVT2_MenusList[index].Enabled)
                    {
                        FVT2_MenusList[index].PerformClick();
                    }

                }


            }

        }

        public override void PutStopAll()
        {
            // Devices are switched off only when the TXErrChlON config value is 1. Data recording
            // is stopped for every channel whatever that setting is.
            if (AfxAppConfig.TXErrChlON == 1)
            {
                for (int i = 0; i < FChlList.Count; i ++)
                {
                    (FChlList[i] as TChlPageNB101).PutDevOFF();
                }
            }
            for (int i = 0; i < FChlList.Count; i ++)
            {
                (FChlList[i] as TChlPageNB101).RecordDAT.Stop();
            }
        }


        public override object GetpmView()
        {
            // Exposes the level-one/level-two view popup so the surrounding host can show it.
            return pmView;
        }


        #region 批量操作
        /// <summary>
        /// 绑定按钮与菜单
        /// </summary>
        private void BindMainToolBar()
        {
            //绑定事件
            btnBatON.Click += new EventHandler(this.btnBatON_Click);
            // Each Bind* call registers a button with its context-menu twin in FactListMain. The
            // registration order (MF modes, test delay, quick start, options) is the order
            // UpdateLayoutBtnMF walks when stacking MF and TD buttons.
            btnBatOFF.Click += new System.EventHandler(this.btnBatOFF_Click);

            FactListMain.Clear();
            BindBtnMF(TDevModeFunc.ttPower, this.btnMFPower, mIDMFPower);
            BindBtnMF(TDevModeFunc.ttCharge, this.btnMFCharge, mIDMFCharge);
            BindBtnMF(TDevModeFunc.ttBattery, this.btnMFBattery, mIDMFBattery);
            BindBtnMF(TDevModeFunc.ttSEQ, this.btnMFSEQ, mIDMFSEQ);
            BindBtnMF(TDevModeFunc.ttSOC, this.btnMFSOC, mIDMFSOC);
            // The quick-charge button and menu item are hidden and never bound, so they have no
            // click handler and no FactListMain entry.
            this.btnMFQC.Visible = false;
            this.mIDMFQC.Visible = false;

            BindBtnTestDelay(this.btnMFTestDelay, mIDMFTestDelay);
            BindBtnQS(TDevModeFunc.ttSEQ, this.btnQSSEQ, mIDQSSEQ);
            BindBtnQS(TDevModeFunc.ttSOC, this.btnQSSOC, mIDQSSOC);

            BindBtnOption(TDevPropFunc.dpProtect, this.btnDevProtect, mIDDevProtect);
            BindBtnOption(TDevPropFunc.dpBFTX, this.btnDevOnther, mIDDevOnther);

            // The lists are reused if they already exist and are cleared before being filled. Each
            // item's Tag is set to its index, and GroupIndex 100 or 200 is what
            // barbtnViewVT_ItemClick uses to tell the two levels apart.
            if (FVT1_MenusList == null)
                FVT1_MenusList = new List<DevExpress.XtraBars.BarButtonItem>();
            FVT1_MenusList.Clear();

            FVT1_MenusList.Add(barbtnVT1);
            FVT1_MenusList.Add(barbtnVT2);
            for (int i = 0; i < FVT1_MenusList.Count; i ++)
            {
                FVT1_MenusList[i].Tag = i;
                FVT1_MenusList[i].ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
                FVT1_MenusList[i].GroupIndex = 100;

                FVT1_MenusList[i].ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnViewVT_ItemClick);
            }
            if (FVT2_MenusList == null)
                FVT2_MenusList = new List<DevExpress.XtraBars.BarButtonItem>();
            FVT2_MenusList.Clear();
            FVT2_MenusList.Add(barbtnVT2_1);
            FVT2_MenusList.Add(barbtnVT2_2);
            FVT2_MenusList.Add(barbtnVT2_3);
            FVT2_MenusList.Add(barbtnVT2_4);
            for (int i = 0; i < FVT2_MenusList.Count; i++)
            {
                FVT2_MenusList[i].Tag = i;
                FVT2_MenusList[i].ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
                FVT2_MenusList[i].GroupIndex = 200;

                FVT2_MenusList[i].ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnViewVT_ItemClick);
            }

        }
        /// <summary>
        /// 根据授权拖动按钮工具栏
        /// </summary>
        private void UpdateLayoutBtnMF()
        {
            // Restacks the side panel from the top, assuming all buttons are as tall as btnMFSEQ
            // (25 in the designer). With all MF and TD buttons visible, their tops are 4, 33, 62,
            // 91, 120, 149, leaving iTop at 178. QS SEQ then goes to 178+25+4=207 and QS SOC to
            // 236. Protect goes to 248+25=273 and device params to 302. Batch ON/OFF go to
            // 314+25=339, record start to 339+25+8=372 and record stop to 401.
            int iTop = 4;
            int iStep = btnMFSEQ.Height;
            int iMargin = 4;
            //设置功能菜单
            for (int i = 0; i < FactListMain.Count; i ++)
            {
                TPubAction ch = FactListMain[i];
                if (ch.Visible)
                {
                    // Only MF and TD actions are packed here; QS buttons are placed below with one
                    // button-height gap, and the option buttons are positioned explicitly further
                    // down. Hidden actions keep their old Top.
                    if (string.Equals(ch.Category, "MF")
                        || string.Equals(ch.Category, "TD")
                        )
                        {
                            ch.Btn.Top = iTop;
                            iTop = iTop + ch.Btn.Height + 4;
                        }
                }

            }
            TPubAction act;
            act = FactListMain.FindItem(btnQSSEQ);
            if (act != null)
            {
                if (act.Visible)
                {
                    // iTop is already the next free slot, so adding iStep+iMargin leaves an empty
                    // row before the first visible quick-start button.
                    btnQSSEQ.Top = iTop + iStep + iMargin;
                    iTop= btnQSSEQ.Top;
                }
            }
            act = FactListMain.FindItem(btnQSSOC);
            if (act != null)
            {
                if (act.Visible)
                {
                    btnQSSOC.Top = iTop + iStep + iMargin;
                    iTop = btnQSSOC.Top;
                }
            }
            // The option and batch groups are always positioned, whether or not the QS buttons
            // above are visible. The extra 12 pixels separates each group from the one above it.
            iTop = iTop + 12;
            btnDevProtect.Top = iTop + iStep;
            iTop = btnDevProtect.Top;
            btnDevOnther.Top = iTop + iStep + iMargin;
            iTop = btnDevOnther.Top;

            iTop = iTop + 12;
            btnBatON.Top = iTop + iStep;

            btnBatOFF.Top = btnBatON.Top;

            btnRDStart2.Top = btnBatON.Top + iStep + iMargin*2;
            btnRDStop2.Top = btnRDStart2.Top + iStep + iMargin;



        }

        /// <summary>
        /// 绑定按钮参数配置下载
        /// </summary>
        /// <param name="ABtn"></param>
        /// <param name="AMID"></param>
        private void BindBtnOption(TDevPropFunc AMF, DevExpress.XtraEditors.SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            // The property-function code is stored in the button Tag and copied to the menu item,
            // so both click handlers read the same code. The menu item also takes over the
            // button's caption.
            ABtn.Tag = (int)AMF;
            ABtn.Click += new System.EventHandler(this.btnDevOption_Click);
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new EventHandler(this.mIDDevOption_Click);
            }
            FactListMain.AddItem(ABtn, AMID, true);
        }
        /// <summary>
        /// 绑定按钮参数配置下载
        /// </summary>
        /// <param name="ABtn"></param>
        /// <param name="AMID"></param>
        private void BindBtnMF(TDevModeFunc AMF, DevExpress.XtraEditors.SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            // The mode-function code goes into both Tags. The entry's "MF" category is what places
            // this button in the top stack in UpdateLayoutBtnMF.
            ABtn.Tag = (int)AMF;
            ABtn.Click += new System.EventHandler(this.btnMF_Click);
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new EventHandler(this.mIDMF_Click);
            }
            FactListMain.AddItem(ABtn, AMID, true).Category = "MF";
        }

        /// <summary>
        /// 绑定按钮快速启动
        /// </summary>
        /// <param name="ABtn"></param>
        /// <param name="AMID"></param>
        private void BindBtnQS(TDevModeFunc AMF, DevExpress.XtraEditors.SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            // Quick-start entries get category "QS", so UpdateLayoutBtnMF positions them
            // separately from the MF stack.
            ABtn.Tag = (int)AMF;
            ABtn.Click += new System.EventHandler(this.btnQS_Click);
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new EventHandler(this.mIDQS_Click);
            }
            FactListMain.AddItem(ABtn, AMID, true).Category = "QS";
        }

        private void BindBtnTestDelay(DevExpress.XtraEditors.SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            // No function code is assigned here; the test-delay handlers call PutTestDelay without
            // reading a Tag. The "TD" category keeps this button in the top stack with the MF
            // buttons.
            ABtn.Click += new EventHandler(this.btnTestDelay_Click);
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new EventHandler(this.mIDTestDelay_Click);
            }
            FactListMain.AddItem(ABtn, AMID, true).Category = "TD";
        }
        
        

        private void btnDevOption_Click(object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.SimpleButton)
            {
                // Button path: hands FOPMgr all channels before applying the option. The menu twin
                // below skips PutChl and uses the channel set FOPMgr already holds.
                int tag = Convert.ToInt32((sender as DevExpress.XtraEditors.SimpleButton).Tag);
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutDevOption(tag);
            }
        }
        private void mIDDevOption_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int tag = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutDevOption(tag);
            }
        }


        private void btnMF_Click(object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.SimpleButton)
            {
                // Starts the mode given by the Tag on all channels. The menu path starts the same
                // mode on the set FOPMgr already holds, such as a channel picked in a view.
                int tag = Convert.ToInt32((sender as DevExpress.XtraEditors.SimpleButton).Tag);
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutStart(tag);
            }
        }
        private void mIDMF_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int tag = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutStart(tag);
            }
        }


        private void btnQS_Click(object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.SimpleButton)
            {
                // Quick-start for the Tag's mode on every channel; the menu version below acts on
                // the current FOPMgr set.
                int tag = Convert.ToInt32((sender as DevExpress.XtraEditors.SimpleButton).Tag);
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutQSStart(tag);
            }
        }
        private void mIDQS_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int tag = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutQSStart(tag);
            }
        }



        private void btnTestDelay_Click(object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.SimpleButton)
            {
                // Test delay on every channel; the menu version acts on the current FOPMgr set.
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutTestDelay();
            }
        }

        private void mIDTestDelay_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                FOPMgr.PutTestDelay();
            }
        }
        #endregion


        #region VT操作
        /// <summary>
        /// 绑定显示器菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barbtnViewVT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Tag is the item's index in its list. GroupIndex 100 routes it to the level-one view
            // switch and 200 to the level-two one. Any conversion failure is swallowed, so the
            // click then does nothing.
            DevExpress.XtraBars.BarButtonItem item = e.Item as DevExpress.XtraBars.BarButtonItem;
            try
            {
                int iOP = Convert.ToInt32(item.Tag);
                if (item.GroupIndex == 100)
                    DoVT1(iOP);
                else
                    if (item.GroupIndex == 200)
                        DoVT2(iOP);

            }
            catch
            { }
        }

        private void btnBatOFF_Click(object sender, EventArgs e)
        {
            // Batch OFF/ON always targets the full channel list.
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutOFF();
        }
        private void btnBatON_Click(object sender, EventArgs e)
        {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutON();
        }

        private void mIDON_Click(object sender, EventArgs e)
        {
            // The context-menu ON/OFF first checks the current FOPMgr channel set through
            // ChkChlIsOK(true) and returns without acting if the check fails.
            if (!FOPMgr.ChkChlIsOK(true))
                return;
            FOPMgr.PutON();
        }

        private void mIDOFF_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
                return;
            FOPMgr.PutOFF();
        }


        #endregion

        #region 一级视图
        /// <summary>
        /// Index 0 is the card view and index 1 the list view. PutViewVT1 makes exactly one of them
        /// true for index 0 or 1, and both false for any other index.
        /// </summary>
        private bool[] FVisibleVT1Page = new bool[2];
        /// <summary>
        /// 界面二进行VT操作，VT指：仪表的集合
        /// </summary>
        /// <param name="APageIndex">视图索引</param>
        /// <returns></returns>
        private bool PutViewVT1(int APageIndex)
        {
            bool bAnd;
            for (int i = 0; i < FVisibleVT1Page.Length; i ++)
            {
                // For APageIndex 1 the flags become [false, true]: the card panel is hidden and
                // the list panel is shown and docked to fill. Docking only the visible panel lets
                // it take the whole work area.
                FVisibleVT1Page[i] = i == APageIndex;
            }

            bAnd = FVisibleVT1Page[0];
            pnlViewCard.Visible = bAnd;
            if (bAnd)
                pnlViewCard.Dock = DockStyle.Fill;
            
            bAnd = FVisibleVT1Page[1];
            pnlViewList.Visible = bAnd;
            if (bAnd)
                pnlViewList.Dock = DockStyle.Fill;

            // Always reports success, so DoVT1 always records the index.
            return true;
        }

        /// <summary>
        /// 指定index是否被选中
        /// </summary>
        /// <param name="OP"></param>
        /// <returns></returns>
        private bool GetVT1Checked(int OP)
        {
            try
            {
                // Any out-of-range index lands in the catch and reads as unchecked.
                return FVisibleVT1Page[OP];
            }
            catch { return false; }
        }

        public bool VT1Card()
        {
            return FVisibleVT1Page[0];
        }
        public bool VT1List()
        {
            return FVisibleVT1Page[1];
        }

        /// <summary>
        /// 二级菜单显示文本
        /// </summary>
        /// <param name="AIndex"></param>
        /// <returns></returns>
        private string GetVT1Text(int AIndex)
        {
            string s = "";
            switch (AIndex)
            {
                case 0:
                    // Index 0 is the icon/card view and 1 the list view; other indices get an
                    // empty caption.
                    s = LangV2.CommonRs.HostViewICO;
                    break;
                case 1:
                    s = LangV2.CommonRs.HostViewList;
                    break;
                default:
                    s = "";
                    break;
            }
            return s;
        }
        /// <summary>
        /// 二级菜单开关
        /// </summary>
        /// <param name="AOP"></param>
        /// <returns></returns>
        private bool GetVT1Enabled(int AOP)
        {
            // Every level-one view is always enabled, so UpdateConnectZT shows both items when
            // connected.
            bool b = true;
            return b;
        }

        /// <summary>
        /// 点击二级菜单
        /// </summary>
        /// <param name="AIndex"></param>
        private void DoVT1(int AIndex)
        {
            // Switches the panels and then saves the choice, so ReadVT1Index restores it on the
            // next connect.
            if (PutViewVT1(AIndex))
            {
                FViewVT1Index = AIndex;
                WriteVT1Index(AIndex);
            }
        }
        private void WriteVT1Index(int AIndex)
        {
            FenveDor.PublicSys.WriteIni("View", "VDTIndex", AIndex);
        }

        private int ReadVT1Index()
        {
            // Defaults to 1, the list view, when the key is missing, which matches the
            // constructor's initial view.
            return FenveDor.PublicSys.ReadIniInt("View", "VDTIndex", 1);
        }

        #endregion

        #region 二级试图
        /// <summary>
        /// 二级菜单的值
        /// </summary>
        private int FViewVT1Index = 0;
        /// <summary>
        /// 二级菜单点击
        /// </summary>
        private int FViewVT2Index = 0;
        /// <summary>
        /// 行内试图进行VT操作，VT指：行内容值
        /// </summary>
        /// <param name="APageIndex"></param>
        /// <returns></returns>
        private bool PutViewVT2(int APageIndex)
        {
            // The level-two choice only changes what the card view shows; the list view is not
            // told.
            FFraViewCard.PutVDT(APageIndex);

            return true;
        }

        private bool GetVT2Enabled(int AIndex)
        {
            // Only indices 0 and 1 are enabled. The third and fourth level-two items are therefore
            // disabled and hidden on connect, and a saved index of 2 or 3 is not restored.
            bool b = false;
            if (AIndex == 0)
                b = true;
            else
                if (AIndex == 1)
                    b = true;

            return b;
        }
        /// <summary>
        /// 二级菜单显示文本
        /// </summary>
        /// <param name="AIndex"></param>
        /// <returns></returns>
        private string GetVT2Text(int AIndex)
        {
            string s = "";
            if (AIndex == 0)
                s = LangMRs.FraHost_actDT_W;
            else
                if (AIndex == 1)
                s = LangMRs.FraHost_actDT_Ah;
            return s;
        }
        /// <summary>
        /// 点击二级菜单
        /// </summary>
        /// <param name="AIndex"></param>
        private void DoVT2(int AIndex)
        {
            if (PutViewVT2(AIndex))
            {
                FViewVT2Index = AIndex;
                WriteVT2Index(AIndex);
            }
        }
        private void WriteVT2Index(int AIndex)
        {
            FenveDor.PublicSys.WriteIni("View", "VDT2_Index", AIndex);
        }

        private int ReadVT2Index()
        {
            // Defaults to 1, the second level-two item, when no index has been saved.
            return FenveDor.PublicSys.ReadIniInt("View", "VDT2_Index", 1);
        }
        #endregion


        #region 记录数据文件

        private void mIDRDStart_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
                return;
            FOPMgr.RDStart();
        }

        private void mIDRDStop_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
                return;
            FOPMgr.RDStop();
        }


        private void btnBatRDStart_Click(object sender, EventArgs e)
        {
            // Nothing happens with no channels. Otherwise the chooser dialog lists all channels,
            // and recording starts only for the ones picked when the dialog reports IsUpdate;
            // cancelling leaves FOPMgr's channel set unchanged.
            if (FChlList.Count == 0)
                return;
            TChlPageList AChl = new TChlPageList();

            FormChooseChl frm = FOPMgr.CreateDlgChoose();
            frm.LoadChl_All(FChlList, true);
            frm.ShowDialog();
            bool bAnd = frm.IsUpdate;
            if (bAnd)
                frm.GetDestChl(AChl);


            if (!bAnd)
                return;

            FOPMgr.PutChl(AChl);
            FOPMgr.RDStart();
        }

        private void btnBatRDStop_Click(object sender, EventArgs e)
        {
            if (FChlList.Count == 0)
                return;
            TChlPageList AChl = new TChlPageList();

            // Same flow as the start button, but stops recording on the chosen channels.
            FormChooseChl frm = FOPMgr.CreateDlgChoose();
            frm.LoadChl_All(FChlList, true);
            frm.ShowDialog();
            bool bAnd = frm.IsUpdate;
            if (bAnd)
                frm.GetDestChl(AChl);


            if (!bAnd)
                return;

            FOPMgr.PutChl(AChl);
            FOPMgr.RDStop();
        }


        private void mIDDataFile_Click(object sender, EventArgs e)
        {
            // Acts on the channel FOPMgr has as selected, which a view selection sets.
            THostPageOP.RDFile(FOPMgr.SelectedChl);
        }


        #endregion


        #region 数据总览
        /// <summary>
        /// 清空
        /// </summary>
        private void ClearZHRet()
        {
            // Blanks all twelve result labels; called when the channel list is rebuilt or when no
            // channel is selected.
            lblZHRet1S1.Text = "";
            lblZHRet1S2.Text = "";
            lblZHRet2S1.Text = "";
            lblZHRet2S2.Text = "";
            lblZHRet3S1.Text = "";
            lblZHRet3S2.Text = "";
            lblZHRet4S1.Text = "";
            lblZHRet4S2.Text = "";
            
            lblZHRet5S1.Text = "";
            lblZHRet5S2.Text = "";
            lblZHRet6S1.Text = "";
            lblZHRet6S2.Text = "";
        }

        /// <summary>
        /// 计算结果显示
        /// </summary>
        /// <param name="AChl"></param>
        private void ShowZHRet(TChlPageNB101 AChl)
        {
            // A null channel, such as when nothing is selected, blanks the panel instead of
            // reading results.
            if (AChl == null)
            {
                ClearZHRet();
                return;
            }
            int idx = 0;
            string s1; 
            string s2;

            // Result rows come from DTRet at indices 0 to 5, giving a caption (s1) and a value
            // (s2) for each. Rows 1 to 5 also push their caption into the list view header at the
            // same index; row 0 is not pushed.
            AChl.DTRet(idx, out s1, out s2);
            lblZHRet1S1.Text = s1;
            lblZHRet1S2.Text = s2;
            idx = 1;
            AChl.DTRet(idx, out s1, out s2);
            lblZHRet2S1.Text = s1;
            lblZHRet2S2.Text = s2;
            FFraViewList.PutHeadStr(idx, s1);
            idx = 2;
            AChl.DTRet(idx, out s1, out s2);
            lblZHRet3S1.Text = s1;
            lblZHRet3S2.Text = s2;
            FFraViewList.PutHeadStr(idx, s1);

            idx = 3;
            AChl.DTRet(idx, out s1, out s2);
            lblZHRet4S1.Text = s1;
            lblZHRet4S2.Text = s2;
            FFraViewList.PutHeadStr(idx, s1);
            idx = 4;
            AChl.DTRet(idx, out s1, out s2);
            lblZHRet5S1.Text = s1;
            lblZHRet5S2.Text = s2;
            FFraViewList.PutHeadStr(idx, s1);
            idx = 5;
            AChl.DTRet(idx, out s1, out s2);
            lblZHRet6S1.Text = s1;
            lblZHRet6S2.Text = s2;
            FFraViewList.PutHeadStr(idx, s1);

            // Replaces row 0's caption with the channel's device caption, so the first line shows
            // which channel the results belong to.
            lblZHRet1S1.Text = AChl.DevID.GetCaption();
        }


        #endregion
    }
}
