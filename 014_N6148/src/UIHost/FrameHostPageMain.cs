/*
 * Hosts a list of channel pages and turns clicks into calls on an operation manager. It also shows
 * six rows of run information for the selected channel. Callers clear the list, add channels with
 * AddChl, then call UpdateChannel to rebuild the view. Side-panel buttons first hand the whole
 * channel list to FOPMgr, while context-menu items work on whatever FOPMgr was last given.
 * Selecting a row in the list gives FOPMgr that single channel. Mode buttons and their menu items
 * share one numeric function code kept in their Tag.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using N6148.APIInstrument;
using N6148.Host;

namespace N6148.UIHost
{
    /// <summary>
    /// Frame 主机 - 页面 - 主控制窗口
    /// (a) 窗体提供的功能：
    ///     (1) 列表显示通道连接的从机信息，由FFraViewList实现；
    ///     (2) 列表点击选中某一项，更新主控制区数据，由FOPMgr类实现；
    ///     (3) 列表右键弹出点击后可对某一项进行操作，pmChl实现；
    ///     (4) 主控制区操作提供控件实现，控件上的操作框架提供，具体功能由FOPMgr类实现；
    ///     (5) 窗体中设计一个hint提示标签，用于显示运行状态。
    /// (b) 窗体框架提供的功能
    ///     (1) 框架可实现 ViewPageCard、ViewPageList 的功能，默认列表模式；
    ///     (2) 框架提供外部从接口提供通道数据信息，由AddChl实现；
    /// </summary>
    internal partial class FrameHostPageMain : UserControl
    {
        /// <summary>
        /// Filled by AddChl and read by UpdateChannel and the batch buttons. Emptying it with
        /// ClearChl does not change the view until UpdateChannel runs again.
        /// </summary>
        protected TChlPageList FChlList = null;

        protected FrameHostListView FFraViewList = null;
        /// <summary>
        /// Each operation call follows a PutChl call that sets which channels it acts on, so PutChl
        /// must come first.
        /// </summary>
        protected THostPageOP FOPMgr = null;

        /// <summary>
        /// ViewPage 显示类型 = 0-CardView, 1-ListView
        /// </summary>
        bool[] FVisiblePage = new bool[2];

        /// <summary>
        /// InitializeComponent must run first because pnlViewList, the parent given to the list
        /// view below, is created there.
        /// </summary>
        public FrameHostPageMain()
        {
            InitializeComponent();

            FChlList = new TChlPageList();
            FOPMgr = new THostPageOP();

            FFraViewList = new FrameHostListView();
            FFraViewList.Parent = pnlViewList;
            FFraViewList.Dock = DockStyle.Fill;
            FFraViewList.OnMySelectedItem += EvtHVSelectedItem;


            // Hiding this panel also hides the start and stop recording buttons it holds.
            pnlNavBar1.Visible = false;

            PutViewPage(1);
            InitBtnOP();
        }

        /// <summary>
        /// Only drops the list view reference, so UpdateChannel, DoRefrash and ShowZHRet would fail
        /// on a null field if called afterwards.
        /// </summary>
        public void Free()
        {
            FFraViewList = null;
        }

        public void ClearChl()
        {
            FChlList.Clear();
        }

        public void AddChl(TChlPage AChl)
        {
            FChlList.Add(AChl);
        }

        /// <summary>
        /// Rebuilds the list view from FChlList and clears the run-information labels first, since
        /// no channel is selected yet.
        /// </summary>
        public void UpdateChannel()
        {
            ClearZHRet();

            // The port name column shows only for more than one port: a PortCount of 1 hides it
            // and 2 shows it.
            FOPMgr.VisiblePortName = G_AppGlobal.AfxHostObj.PortCount > 1;
            FFraViewList.VisibleColumnPortName = FOPMgr.VisiblePortName;

            FFraViewList.InitList(FChlList);
            // Attaches the context menu after InitList, so the menu works on the rebuilt list.
            FFraViewList.SetPopMenus(pmChl);
        }

        public void DoRefrash()
        {
            // ViewPageList always returns true, so this always refreshes.
            if  (ViewPageList()) {
                FFraViewList.RefrashList();
            }
        }

        #region Event Process

        /// <summary>
        /// 摘要: HVViewList 列表选中项变更时响应
        /// 参数：
        ///     Sender :
        ///         HVViewList列表控件对象；
        ///     e : HVSelectedItemArgs
        ///         选中对象的类型；      
        /// </summary> 
        private void EvtHVSelectedItem(object Sender, HVSelectedItemArgs e)
        {
            // Selections of any other type are ignored. PutChl with this one channel makes later
            // menu actions target it.
            if (e.Selected is TChlPage) {
                TChlPage chl = e.Selected as TChlPage;
                FOPMgr.PutChl(chl);
                ShowZHRet(chl);
            } 
        }

        #endregion

        #region page - 操作按钮 功能处理
        /// <summary>
        /// 摘要: 初始化 操作按钮 功能与显示
        /// </summary>
        private void InitBtnOP()
        {
            // Recording and data-file menu entries stay hidden, so their handlers can't be reached
            // from the menu.
            mIDLine2.Visible = false;
            mIDRDStart.Visible = false;
            mIDRDStop.Visible = false;

            mIDLine3.Visible = false;
            mIDDataFile.Visible = false;

            // 功能按钮 
            BindBtnMF(TDevModeFunc.CC, btnMFCC, mIDMFCC);
            BindBtnMF(TDevModeFunc.CR, btnMFCR, mIDMFCR);
            BindBtnMF(TDevModeFunc.CP, btnMFCP, mIDMFCP);
            BindBtnMF(TDevModeFunc.Von, btnMFVon, mIDMFVon);
            BindBtnMF(TDevModeFunc.OCP, btnMFOCP, mIDMFOCP);

            // Menu text is copied from the button, replacing the designer placeholder.
            mIDDevProtect.Text = btnDevProtect.Text;
        }

        /// <summary>
        /// Stores the function code in the button Tag, then gives the menu item the same text and
        /// Tag. This way both click handlers read an equal code, and the designer's placeholder
        /// texts such as "OP0" are replaced.
        /// </summary>
        private void BindBtnMF(TDevModeFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Tag = NAPIConst.DevFuncToInt(AMF);
            ABtn.Click += btnOP0_Click;
            AMID.Text = ABtn.Text;
            AMID.Tag = ABtn.Tag;
            AMID.Click += mIDOP_Click;
        }

        #endregion

        #region 界面操作对象事件处理
        /// <summary>
        /// APageIndex is not used; the list panel is always docked to fill.
        /// </summary>
        public bool PutViewPage(int APageIndex)
        {
            pnlViewList.Dock = DockStyle.Fill;

            return true;
        }

        /// <summary>
        /// 摘要: 以Card窗对象的形式显示数据
        /// </summary>
        public bool ViewPageCard()
        {
            return true;
        }

        /// <summary>
        /// 摘要: 以List窗对象的形式显示数据
        /// </summary>
        public bool ViewPageList()
        {
            return true;
        }

        /// <summary>
        /// 摘要: 操作按钮的点击处理，类别号由按钮的Tag属性提供
        /// </summary>
        private void btnOP0_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton) { 
                // The Tag holds the code from BindBtnMF. Because the whole FChlList is put first,
                // the mode is started for every channel.
                int OpMF = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutStart(OpMF);
            }
        }

        /// <summary>
        /// 摘要: 操作菜单的点击处理，类别号由菜单的Tag属性提供
        /// </summary>
        private void mIDOP_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem) {
                int OpMF = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                // There is no PutChl here, so the code goes to whatever target FOPMgr was last
                // given, usually the channel chosen by EvtHVSelectedItem.
                FOPMgr.PutStart(OpMF);
            }
        }

        /// <summary>
        /// 摘要: 单个通道保护参数功能的点击响应
        /// </summary>
        private void btnDevOption_Click(object sender, EventArgs e)
        {
            // The button form acts on all channels; the menu form below acts on the last target
            // given.
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutDevOption(0);
        }

        /// <summary>
        /// 摘要: 单个通道保护参数菜单的点击处理
        /// </summary>
        private void mIDDevOption_Click(object sender, EventArgs e)
        {
            FOPMgr.PutDevOption(0);
        }

        /// <summary>
        /// 摘要: 开输出功能的点击响应
        /// </summary>
        private void btnBatON_Click(object sender, EventArgs e)
        {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutON();
        }

        /// <summary>
        /// 摘要: 关输出功能的点击响应
        /// </summary>
        private void btnBatOFF_Click(object sender, EventArgs e)
        {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutOFF();
        }

        /// <summary>
        /// 摘要: 开输出菜单的点击响应
        /// </summary>
        private void mIDON_Click(object sender, EventArgs e)
        {
            // ChkChlIsOK(true) decides whether a usable target exists; when it returns false
            // nothing is sent.
            if (! FOPMgr.ChkChlIsOK(true))  return; 

            FOPMgr.PutON();
        }

        /// <summary>
        /// 摘要: 关输出菜单的点击处理
        /// </summary>
        private void mIDOFF_Click(object sender, EventArgs e)
        {
            if (! FOPMgr.ChkChlIsOK(true))  return; 

            FOPMgr.PutOFF();
        }

        private void mIDRDStart_Click(object sender, EventArgs e)
        {
            if (! FOPMgr.ChkChlIsOK(true))  return; 

            FOPMgr.RDStart();
        }

        private void mIDRDStop_Click(object sender, EventArgs e)
        {
            if (! FOPMgr.ChkChlIsOK(true))  return; 

            FOPMgr.RDStop();
        }

        /// <summary>
        /// 摘要: 开始记录数据的点击响应
        /// </summary>
        private void btnBatRDStart_Click(object sender, EventArgs e)
        {
            // With no channels there is nothing to choose, so no dialog opens.
            if (FChlList.Count == 0)  return;

            TChlPageList datlist = new TChlPageList();
            FormChooseChl frm = new FormChooseChl();
            frm.LoadChl_All(FChlList, true);

            // The chosen channels are copied into datlist only when the dialog reports IsUpdate. A
            // cancelled dialog returns before FOPMgr is touched, so its earlier target stays.
            frm.ShowDialog();
            bool tmpBool = frm.IsUpdate;
            if (tmpBool)  frm.GetDestChl(datlist);

            if (!tmpBool)  return;

            // Only the channels picked in the dialog, not all of FChlList, receive the start.
            FOPMgr.PutChl(datlist);
            FOPMgr.RDStart();
        }

        /// <summary>
        /// 摘要: 停止记录数据的点击响应
        /// </summary>
        private void btnBatRDStop_Click(object sender, EventArgs e)
        {
            // Same flow as btnBatRDStart_Click, ending in RDStop instead of RDStart.
            if (FChlList.Count == 0) return;

            TChlPageList datlist = new TChlPageList();
            FormChooseChl frm = new FormChooseChl();
            frm.LoadChl_All(FChlList, true);

            frm.ShowDialog();
            bool tmpBool = frm.IsUpdate;
            if (tmpBool) frm.GetDestChl(datlist);

            if (!tmpBool) return;

            FOPMgr.PutChl(datlist);
            FOPMgr.RDStop();
        }

        /// <summary>
        /// 摘要: 通道数据的点击响应
        /// </summary>
        private void mIDDataFile_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 摘要: 清除从机运行信息
        /// </summary>
        private void ClearZHRet()
        {
            // Leaves all twelve labels empty. It is used before a list rebuild and when no channel
            // is given.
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
        /// 摘要: 显示从机运行信息
        /// </summary>
        private void ShowZHRet(TChlPage AChl)
        {
            // A null channel clears the panel instead of reading from it.
            if (AChl == null) {
                ClearZHRet();
                return;
            }

            int I;
            string ls1, ls2;

            // Rows 0 to 5 of DTRet fill label pairs 1 to 6 in order. Rows 1 to 5 also send their
            // left text to the list view as the header at the same index; row 0 does not.
            I = 0;
            AChl.DTRet(I, out ls1, out ls2);
            lblZHRet1S1.Text = ls1;
            lblZHRet1S2.Text = ls2;

            I = 1;
            AChl.DTRet(I, out ls1, out ls2);
            lblZHRet2S1.Text = ls1;
            lblZHRet2S2.Text = ls2;
            FFraViewList.PutHeadStr(I, ls1);

            I = 2;
            AChl.DTRet(I, out ls1, out ls2);
            lblZHRet3S1.Text = ls1;
            lblZHRet3S2.Text = ls2;
            FFraViewList.PutHeadStr(I, ls1);

            I = 3;
            AChl.DTRet(I, out ls1, out ls2);
            lblZHRet4S1.Text = ls1;
            lblZHRet4S2.Text = ls2;
            FFraViewList.PutHeadStr(I, ls1);

            I = 4;
            AChl.DTRet(I, out ls1, out ls2);
            lblZHRet5S1.Text = ls1;
            lblZHRet5S2.Text = ls2;
            FFraViewList.PutHeadStr(I, ls1);

            I = 5;
            AChl.DTRet(I, out ls1, out ls2);
            lblZHRet6S1.Text = ls1;
            lblZHRet6S2.Text = ls2;
            FFraViewList.PutHeadStr(I, ls1);

            // Replaces the row 0 caption just set from DTRet with the device ID caption, so this
            // assignment must stay after the row 0 call.
            lblZHRet1S1.Text = AChl.DevID.GetCaption();
        }

        #endregion
    }
}
