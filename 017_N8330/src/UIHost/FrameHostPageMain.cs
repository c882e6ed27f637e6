/*
 * The control shows one shared channel list as either a list view or a card view, and sends the
 * user's channel commands to a THostPageOP instance. Callers fill the list with ClearChl and
 * AddChl, then call UpdateChl to push it and the shared context menu pmChl into both views.
 * Selecting an item in either view makes that channel the target held by FOPMgr, so single-channel
 * menu commands act on the last selection. Batch buttons instead hand over the whole list, or a
 * subset picked in a dialog. A two-entry flag array records which view is visible, and DoRefrash
 * and menu opening read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenveDor;
using CPub;
using CPubBattery;
using CPubBattery.APIInstrument;
using CPubBattery.UIHost;
using N8330.Host;
using N8330.APIInstrument;
using FenveDor.DB;

namespace N8330.UIHost
{
    /// <summary>
    /// FrameHost主界面
    /// </summary>
    internal class FrameHostPageMain : UserControl
    {
        /// <summary>
        /// Index 0 is the card view and index 1 is the list view. PutViewPage sets exactly one
        /// entry true only for an index of 0 or 1. Any other index, such as 5, leaves both false
        /// and hides both panels.
        /// </summary>
        private readonly bool[] FVisiblePage =  
        {
            false,false
        };

        /// <summary>
        /// This one list object is given to both views in UpdateChl and to FOPMgr by the batch
        /// handlers, so changes to it are seen by every one of them.
        /// </summary>
        private TChlPageList FChlList; //通道列表
        private FrameHostListView FFraViewList; //列表视图
        private FrameHostCardViewWPF FFraViewCard; //卡片视图
        /// <summary>
        /// Holds the target channel or channels between calls. Each command handler first sets the
        /// target with PutChl, or relies on the last selection event, and then starts the action.
        /// </summary>
        private THostPageOP FOPMgr; //开启/关闭/读取管理类
        private FrameQuickMFPower FFraQuickBtn; //快捷开关面板

        /// <summary>
        /// 通道主页面
        /// </summary>
        public FrameHostPageMain()
        {
            // Must run first: the panels, grpQuickBtn and pmChl used below are created here.
            InitializeComponent();

            FChlList = new TChlPageList();
            FOPMgr = new THostPageOP();

            // Both views report selections to the same handler, so a selection in either one
            // changes the single target kept in FOPMgr.
            FFraViewList = new FrameHostListView { Parent = pnlViewList, Dock = DockStyle.Fill };
            FFraViewList.OnMySelectedItem += EvtHVSelectedItem;
            FFraViewCard = new FrameHostCardViewWPF { Parent = pnlViewCard, Dock = DockStyle.Fill };
            FFraViewCard.OnMySelectedItem += EvtHVSelectedItem;

            FFraQuickBtn = new FrameQuickMFPower { Parent = grpQuickBtn, Dock = DockStyle.Fill };

            //弹出集体设置菜单
            pmChl.Opening += pmChl_Opening;
            // The list view is the one shown at start.
            PutViewPage(1);

            // Runs after FFraQuickBtn is created, because it sets that panel's Enabled flag.
            InitBtnOP();
        }

        /// <summary>
        /// 释放控件
        /// </summary>
        public void Free()
        {
            // After Free both view fields are null, so UpdateChl, UpdateConnectZT, DoRefrash and
            // the DZ_ZENVINIX selection path must not run afterwards.
            FFraViewList = null; //控件自动释放，不用再做

            if (FFraViewCard != null)
                FFraViewCard.Free();
            FFraViewCard = null;
        }

        /// <summary>
        /// 清空通道
        /// </summary>
        public void ClearChl()
        {
            // Only empties the shared list. The views keep their old content until UpdateChl is
            // called.
            FChlList.Clear();
        }

        /// <summary>
        /// 添加一个通道
        /// </summary>
        /// <param name="AChl"></param>
        public void AddChl(TChlPage AChl)
        {
            FChlList.Add(AChl);
        }

        /// <summary>
        /// 更新通道
        /// </summary>
        public void UpdateChl()
        {
            // Each view gets the same list and the same context menu, so menu commands behave the
            // same whichever view is visible.
            FFraViewList.InitList(FChlList);
            FFraViewList.SetPopMenus(pmChl);

            FFraViewCard.InitList(FChlList);
            FFraViewCard.SetPopMenus(pmChl);

            // The quick panel is enabled only for the IsElvoTroCode build, so otherwise its list
            // is left untouched.
            if (FFraQuickBtn.Enabled)
                FFraQuickBtn.InitList(FChlList);
        }


        /// <summary>
        /// 通讯连接状态
        /// </summary>
        /// <param name="AbConnected"></param>
        public void UpdateConnectZT(bool AbConnected)
        {
            // On disconnect nothing changes, and the sweep controls keep their last visibility.
            if (AbConnected)
            {
                // One query decides the visibility of both the sweep button and its menu entry, so
                // they always match.
                bool lbMFIsOK = G_AppGlobal.AfxHostObj.EnabledMFSweep(); //射频扫描
                btnMFSweep.Visible = lbMFIsOK;
                mIDMFSweep.Visible = lbMFIsOK;

                // Both views are refreshed, visible or not, unlike DoRefrash.
                FFraViewList.RefrashList();
                FFraViewCard.RefrashList();
            }
        }

        /// <summary>
        /// 重新显示列表数据
        /// </summary>
        public void DoRefrash()
        {
            // Only the visible view is refreshed. If both flags are false, nothing is refreshed.
            if (ViewPageList())
            {
                FFraViewList.RefrashList();
            }

            if (ViewPageCard())
            {
                FFraViewCard.RefrashList();
            }
        }

        //列表选中节点事件
        private void EvtHVSelectedItem(object Sender, PubLVSelectedItemArgs e)
        {
            // A selection that is not a TChlPage is ignored, so FOPMgr keeps its earlier target.
            if (!( e.Selected is TChlPage))
                return;
            var lChl = e.Selected as TChlPage;
            FOPMgr.PutChl(lChl);
            if (FFraQuickBtn != null)
            {
                FFraQuickBtn.PutSelectedChl(lChl.DevID.GetCaption());
            }
        }

        #region 快捷菜单操作
        //菜单弹出前判断选中区域
        private void pmChl_Opening(object sender, CancelEventArgs e)
        {
            // Only the list view gets a call to DoFocusedNode before the menu opens. The card view
            // gets no such call.
            if (ViewPageList())
                FFraViewList.DoFocusedNode();
        }

        //初始化开关按钮
        private void InitBtnOP()
        {
            // The sweep controls stay hidden until UpdateConnectZT reports a connection on which
            // sweep is enabled.
            btnMFSweep.Visible = false;
            mIDMFSweep.Visible = false;
            // The fault-count entry is shown only for the IsBRIVALIOCode build.
            mIDNGCount.Visible = G_AppGlobal.IsBRIVALIOCode;
            grpQuickBtn.Visible = G_AppGlobal.IsElvoTroCode; //20241213 快捷开启按钮
            FFraQuickBtn.Enabled = G_AppGlobal.IsElvoTroCode;

            // Each button and its menu entry get the same integer tag, which btnOP_Click or
            // mIDOP_Click reads back as the operation code.
            BindBtnMF(TDevModeFunc.devFuncMF, btnMFPower, mIDMFPower);
            BindBtnMF(TDevModeFunc.asMFSweep, btnMFSweep, mIDMFSweep);

            // The read start/stop and file/version entries are wired in InitializeComponent
            // instead, so look in both places when tracing a handler.
            btnBatON.Click += btnBatON_Click;
            btnBatOFF.Click += btnBatOFF_Click;
            mIDOFF.Click += mIDOFF_Click;
            mIDON.Click += mIDON_Click;
        }

        /// <summary>
        /// Stores the function as an integer in the button's Tag. The menu item copies the button's
        /// text and tag, so both run the same operation. With a null AMID, only the button is
        /// wired.
        /// </summary>
        private void BindBtnMF(TDevModeFunc AMF,SimpleButton ABtn,ToolStripMenuItem AMID)
        {
            ABtn.Tag = NAPIConst.DevFuncToInt(AMF);
            ABtn.Click += btnOP_Click;
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += mIDOP_Click;
            }
        }

#endregion

        #region 查看-单/列表
        /// <summary>
        /// 设置选中视图页
        /// </summary>
        /// <param name="APageIndex"></param>
        /// <returns></returns>
        public bool PutViewPage(int APageIndex)
        {
            // Returns false instead of throwing if any step fails.
            try
            {
                for (int i = 0; i < FVisiblePage.Length; i++)
                {
                    FVisiblePage[i] = i == APageIndex;
                }
                // Both panels fill the same area, so only the visibility flags decide which one is
                // seen.
                pnlViewCard.Visible = FVisiblePage[0];
                pnlViewList.Visible = FVisiblePage[1];
                pnlViewList.Dock = DockStyle.Fill;
                pnlViewCard.Dock = DockStyle.Fill;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 查询选中视图页
        /// </summary>
        /// <param name="OP"></param>
        /// <returns></returns>
        public bool GetViewPageChecked(int OP)
        {
            try
            {
                // An index outside 0..1 throws, and the catch turns it into false. For example, OP
                // = 2 returns false.
                return FVisiblePage[OP];
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 查询是否显示卡片页面
        /// </summary>
        /// <returns></returns>
        public bool ViewPageCard()
        {
            return FVisiblePage[0];
        }

        /// <summary>
        /// 查询是否显示列表页面
        /// </summary>
        /// <returns></returns>
        public bool ViewPageList()
        {
            return FVisiblePage[1];
        }
        #endregion

        #region 开/关/读取
        private void btnOP_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                // The tag set in BindBtnMF is turned back into the operation code. Buttons always
                // target the whole list, while the matching menu entries target the selection.
                var lnOP = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutChl(FChlList, true);
                FOPMgr.PutStart(lnOP);
            }
        }

        //单通道控制功能
        private void mIDOP_Click(object sender, EventArgs e)
        {
            // Tag values come from BindBtnMF. Non-menu senders are ignored.
            if (sender is ToolStripMenuItem)
            {
                var lnOP = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                // The target is replaced only in the DZ_ZENVINIX build. Otherwise it stays the
                // channel from the last selection event.
                SingleOPSelectionChl();
                FOPMgr.PutStart(lnOP);
            }
        }

        /// <summary>
        /// Outside DZ_ZENVINIX this does nothing, and FOPMgr keeps the target from the last
        /// selection event.
        /// </summary>
        private void SingleOPSelectionChl()
        {
            if (G_AppGlobal.DZ_ZENVINIX)
            {
                var lChl = FFraViewList.GetSelection() as TChlPageList;
                FOPMgr.PutChl(lChl, false);
            }
        }

        /// <summary>
        /// ChkChlIsOK runs before SingleOPSelectionChl. The check therefore sees the target from
        /// the last selection event, not the DZ_ZENVINIX list selection.
        /// </summary>
        private void mIDON_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
            {
                return;
            }
            SingleOPSelectionChl();
            FOPMgr.PutON();
        }
        private void mIDOFF_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
            {
                return;
            }
            SingleOPSelectionChl();
            FOPMgr.PutOFF();
        }

        /// <summary>
        /// Batch on/off acts on the whole list at once, with no ChkChlIsOK check and no choice
        /// dialog.
        /// </summary>
        private void btnBatON_Click(object sender, EventArgs e)
        {
            FOPMgr.PutChl(FChlList, true);
            FOPMgr.PutON();
        }
        private void btnBatOFF_Click(object sender, EventArgs e)
        {
            FOPMgr.PutChl(FChlList, true);
            FOPMgr.PutOFF();
        }

        /// <summary>
        /// Same order as mIDON_Click: check the current target, optionally replace it, then start
        /// reading.
        /// </summary>
        private void mIDRDStart_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
            {
                return;
            }
            SingleOPSelectionChl();
            FOPMgr.RDStart();
        }
        private void mIDRDStop_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
            {
                return;
            }
            SingleOPSelectionChl();
            FOPMgr.RDStop();
        }
        /// <summary>
        /// With no channels, it returns before the dialog opens. If the dialog ends with IsUpdate
        /// false, it returns without calling PutChl, so FOPMgr keeps its earlier target.
        /// </summary>
        private void btnBatRDStart_Click(object sender, EventArgs e)
        {
            if (FChlList.Count == 0)
                return;
            var lDest = new TChlPageList();
            FormChooseChl lfrm = FOPMgr.CreateDlgChooseChl();
            lfrm.LoadChl_All(FChlList, true);
            // ShowDialog blocks until the user closes the dialog, so IsUpdate and the chosen
            // channels are read only after that.
            lfrm.ShowDialog();
            var lbOK = lfrm.IsUpdate;
            if (lbOK)
                lfrm.GetDestChl(lDest);
            if (!lbOK)
            {
                return;
            }
            FOPMgr.PutChl(lDest, true);
            FOPMgr.RDStart();
        }

        /// <summary>
        /// Follows the same steps as btnBatRDStart_Click and differs only in the final call. Change
        /// both together.
        /// </summary>
        private void btnBatRDStop_Click(object sender, EventArgs e)
        {
            if (FChlList.Count == 0)
                return;
            var lDest = new TChlPageList();
            FormChooseChl lfrm = FOPMgr.CreateDlgChooseChl();
            lfrm.LoadChl_All(FChlList, true);
            lfrm.ShowDialog();
            var lbOK = lfrm.IsUpdate;
            if (lbOK)
                lfrm.GetDestChl(lDest);
            if (!lbOK)
            {
                return;
            }
            FOPMgr.PutChl(lDest, true);
            FOPMgr.RDStop();
        }
        #endregion
        #region 文件管理/版本管理
        private void mIDDataFile_Click(object sender, EventArgs e)
        {
            // Acts on the target held by FOPMgr, which is set by the last selection event or the
            // last batch handler.
            THostPageOP.RDFile(FOPMgr.SelectedChl);
        }

        private void mIDNGCount_Click(object sender, EventArgs e)
        {
            // With no target channel, nothing is shown.
            TChlPage lChl = FOPMgr.SelectedChl;
            if (lChl == null)
                return;

            FormNGCount lfrm = new FormNGCount();
            lfrm.RefrashList(lChl.ZHRetList);
            lfrm.ShowDialog();
        }

        private void mIDDevVerStr_Click(object sender, EventArgs e)
        {
            TChlPage lChl = FOPMgr.SelectedChl;
            if (lChl == null)
                return;
            // All three lines start empty. If the query finds no row, the dialog shows three blank
            // lines.
            string lS1="", lS2="", lS3="";
            _GetVerStr(lChl, ref lS1, ref lS2, ref lS3);
            var lsbTxt = new System.Text.StringBuilder();
            lsbTxt.AppendLine(lS1);
            lsbTxt.AppendLine(lS2);
            lsbTxt.AppendLine(lS3);
            FormDevVerStr lFrm = new FormDevVerStr();
            lFrm.PutData(lsbTxt.ToString());
            lFrm.ShowDialog();
        }

        private void _GetVerStr(TChlPage AChl, ref string AS1, ref string AS2, ref string AS3)
        {
            //从数据库找版本信息
            string lsSQL = "select a.* from MC8K a LEFT JOIN mc8kchl b ON a.NID=b.CardID where b.NID="+TDmDB.QuotedStr(AChl.DevID.NID);
            // The query joins the card table to the channel table by card id and filters on the
            // selected channel's NID, quoted with QuotedStr. Only the first returned row is used.
            DataTable lDt = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lsSQL);
            if (lDt.Rows.Count > 0)
            {
                var lField = new TField(lDt.Rows[0]);
                var lnDevB = lField.DBAsInteger("DevBB");
                // A DevBB of 1 or 2 gives N8331, and any other value gives N8330. For example,
                // DevBB = 0 gives "N8330".
                if (lnDevB == 1 || lnDevB == 2)
                    AS1 = "N8331";
                else
                    AS1 = "N8330";
                var lfV = lField.DBAsFloat("M_V");
                var lfI = lField.DBAsFloat("M_I");
                // Appends voltage and current with units from GetDWV and GetDWA. For example, M_V
                // = 5 and M_I = 3 give "N8330-5…/3…", with each unit after its number.
                AS1 += "-" + string.Format("{0}{1}/{2}{3}", lfV, G_AppGlobal.GetDWV(false), lfI, G_AppGlobal.GetDWA(false));
                AS2 = "Ver:"+ lField.DBAsString("M_version");
                AS3 = "DevB:"+lnDevB;
            }
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Owns pmChl, which is created with this container, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlNavBar2;
        private DevExpress.XtraEditors.SimpleButton btnBatRDStop;
        private DevExpress.XtraEditors.SimpleButton btnBatRDStart;
        private System.Windows.Forms.Panel pnlNavBar1;
        private System.Windows.Forms.Label lblZTHint;
        private System.Windows.Forms.Label lblZT2;
        private System.Windows.Forms.Label lblZT3;
        private System.Windows.Forms.Label lblZT1;
        private System.Windows.Forms.Panel pnlHint;
        private System.Windows.Forms.Panel pnlViewList;
        private System.Windows.Forms.Panel pnlWork;
        private System.Windows.Forms.ContextMenuStrip pmChl;
        private System.Windows.Forms.ToolStripMenuItem mIDON;
        private System.Windows.Forms.ToolStripMenuItem mIDOFF;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mIDRDStart;
        private System.Windows.Forms.ToolStripMenuItem mIDRDStop;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mIDDataFile;
        private System.Windows.Forms.Panel pnlViewCard;
        private System.Windows.Forms.ToolStripMenuItem mIDDevVerStr;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private DevExpress.XtraEditors.GroupControl grpZHRet;
        private System.Windows.Forms.Label lblZHRet6S2;
        private System.Windows.Forms.Label lblZHRet6S1;
        private System.Windows.Forms.Label lblZHRet5S2;
        private System.Windows.Forms.Label lblZHRet5S1;
        private System.Windows.Forms.Label lblZHRet4S2;
        private System.Windows.Forms.Label lblZHRet4S1;
        private System.Windows.Forms.Label lblZHRet3S2;
        private System.Windows.Forms.Label lblZHRet3S1;
        private System.Windows.Forms.Label lblZHRet2S2;
        private System.Windows.Forms.Label lblZHRet2S1;
        private System.Windows.Forms.Label lblZHRet1S2;
        private System.Windows.Forms.Label lblZHRet1S1;
        private System.Windows.Forms.Panel pnlMF;
        private DevExpress.XtraEditors.SimpleButton btnBatOFF;
        private DevExpress.XtraEditors.SimpleButton btnMFPower;
        private DevExpress.XtraEditors.SimpleButton btnBatON;
        private DevExpress.XtraEditors.SimpleButton btnMFSweep;
        private System.Windows.Forms.ToolStripMenuItem mIDMFPower;
        private System.Windows.Forms.ToolStripMenuItem mIDMFSweep;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mIDNGCount;
        private DevExpress.XtraEditors.GroupControl grpQuickBtn;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases only components created inside the container. The child controls are
            // released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and sets text and images from resources. It also wires the read,
        /// data-file, fault-count and version menu clicks; the other clicks are wired in InitBtnOP.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostPageMain));
            this.pnlNavBar2 = new System.Windows.Forms.Panel();
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.lblZHRet6S2 = new System.Windows.Forms.Label();
            this.lblZHRet6S1 = new System.Windows.Forms.Label();
            this.lblZHRet5S2 = new System.Windows.Forms.Label();
            this.lblZHRet5S1 = new System.Windows.Forms.Label();
            this.lblZHRet4S2 = new System.Windows.Forms.Label();
            this.lblZHRet4S1 = new System.Windows.Forms.Label();
            this.lblZHRet3S2 = new System.Windows.Forms.Label();
            this.lblZHRet3S1 = new System.Windows.Forms.Label();
            this.lblZHRet2S2 = new System.Windows.Forms.Label();
            this.lblZHRet2S1 = new System.Windows.Forms.Label();
            this.lblZHRet1S2 = new System.Windows.Forms.Label();
            this.lblZHRet1S1 = new System.Windows.Forms.Label();
            this.pnlMF = new System.Windows.Forms.Panel();
            this.grpQuickBtn = new DevExpress.XtraEditors.GroupControl();
            this.btnMFSweep = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatON = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatOFF = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFPower = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatRDStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatRDStart = new DevExpress.XtraEditors.SimpleButton();
            this.pnlNavBar1 = new System.Windows.Forms.Panel();
            this.lblZTHint = new System.Windows.Forms.Label();
            this.lblZT2 = new System.Windows.Forms.Label();
            this.lblZT3 = new System.Windows.Forms.Label();
            this.lblZT1 = new System.Windows.Forms.Label();
            this.pnlHint = new System.Windows.Forms.Panel();
            this.pnlViewList = new System.Windows.Forms.Panel();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.pnlViewCard = new System.Windows.Forms.Panel();
            this.pmChl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mIDMFPower = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFSweep = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDON = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDRDStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDRDStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDataFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDNGCount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDevVerStr = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlNavBar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.pnlMF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpQuickBtn)).BeginInit();
            this.pnlNavBar1.SuspendLayout();
            this.pnlHint.SuspendLayout();
            this.pnlWork.SuspendLayout();
            this.pmChl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNavBar2
            // 
            this.pnlNavBar2.Controls.Add(this.grpZHRet);
            this.pnlNavBar2.Controls.Add(this.pnlMF);
            resources.ApplyResources(this.pnlNavBar2, "pnlNavBar2");
            this.pnlNavBar2.Name = "pnlNavBar2";
            // 
            // grpZHRet
            // 
            this.grpZHRet.Controls.Add(this.lblZHRet6S2);
            this.grpZHRet.Controls.Add(this.lblZHRet6S1);
            this.grpZHRet.Controls.Add(this.lblZHRet5S2);
            this.grpZHRet.Controls.Add(this.lblZHRet5S1);
            this.grpZHRet.Controls.Add(this.lblZHRet4S2);
            this.grpZHRet.Controls.Add(this.lblZHRet4S1);
            this.grpZHRet.Controls.Add(this.lblZHRet3S2);
            this.grpZHRet.Controls.Add(this.lblZHRet3S1);
            this.grpZHRet.Controls.Add(this.lblZHRet2S2);
            this.grpZHRet.Controls.Add(this.lblZHRet2S1);
            this.grpZHRet.Controls.Add(this.lblZHRet1S2);
            this.grpZHRet.Controls.Add(this.lblZHRet1S1);
            resources.ApplyResources(this.grpZHRet, "grpZHRet");
            this.grpZHRet.Name = "grpZHRet";
            // 
            // lblZHRet6S2
            // 
            resources.ApplyResources(this.lblZHRet6S2, "lblZHRet6S2");
            this.lblZHRet6S2.Name = "lblZHRet6S2";
            // 
            // lblZHRet6S1
            // 
            resources.ApplyResources(this.lblZHRet6S1, "lblZHRet6S1");
            this.lblZHRet6S1.AutoEllipsis = true;
            this.lblZHRet6S1.Name = "lblZHRet6S1";
            // 
            // lblZHRet5S2
            // 
            resources.ApplyResources(this.lblZHRet5S2, "lblZHRet5S2");
            this.lblZHRet5S2.Name = "lblZHRet5S2";
            // 
            // lblZHRet5S1
            // 
            resources.ApplyResources(this.lblZHRet5S1, "lblZHRet5S1");
            this.lblZHRet5S1.AutoEllipsis = true;
            this.lblZHRet5S1.Name = "lblZHRet5S1";
            // 
            // lblZHRet4S2
            // 
            resources.ApplyResources(this.lblZHRet4S2, "lblZHRet4S2");
            this.lblZHRet4S2.Name = "lblZHRet4S2";
            // 
            // lblZHRet4S1
            // 
            resources.ApplyResources(this.lblZHRet4S1, "lblZHRet4S1");
            this.lblZHRet4S1.AutoEllipsis = true;
            this.lblZHRet4S1.Name = "lblZHRet4S1";
            // 
            // lblZHRet3S2
            // 
            resources.ApplyResources(this.lblZHRet3S2, "lblZHRet3S2");
            this.lblZHRet3S2.Name = "lblZHRet3S2";
            // 
            // lblZHRet3S1
            // 
            resources.ApplyResources(this.lblZHRet3S1, "lblZHRet3S1");
            this.lblZHRet3S1.AutoEllipsis = true;
            this.lblZHRet3S1.Name = "lblZHRet3S1";
            // 
            // lblZHRet2S2
            // 
            resources.ApplyResources(this.lblZHRet2S2, "lblZHRet2S2");
            this.lblZHRet2S2.Name = "lblZHRet2S2";
            // 
            // lblZHRet2S1
            // 
            resources.ApplyResources(this.lblZHRet2S1, "lblZHRet2S1");
            this.lblZHRet2S1.AutoEllipsis = true;
            this.lblZHRet2S1.Name = "lblZHRet2S1";
            // 
            // lblZHRet1S2
            // 
            resources.ApplyResources(this.lblZHRet1S2, "lblZHRet1S2");
            this.lblZHRet1S2.Name = "lblZHRet1S2";
            // 
            // lblZHRet1S1
            // 
            resources.ApplyResources(this.lblZHRet1S1, "lblZHRet1S1");
            this.lblZHRet1S1.AutoEllipsis = true;
            this.lblZHRet1S1.Name = "lblZHRet1S1";
            // 
            // pnlMF
            // 
            this.pnlMF.Controls.Add(this.grpQuickBtn);
            this.pnlMF.Controls.Add(this.btnMFSweep);
            this.pnlMF.Controls.Add(this.btnBatON);
            this.pnlMF.Controls.Add(this.btnBatOFF);
            this.pnlMF.Controls.Add(this.btnMFPower);
            resources.ApplyResources(this.pnlMF, "pnlMF");
            this.pnlMF.Name = "pnlMF";
            // 
            // grpQuickBtn
            // 
            resources.ApplyResources(this.grpQuickBtn, "grpQuickBtn");
            this.grpQuickBtn.Name = "grpQuickBtn";
            // 
            // btnMFSweep
            // 
            this.btnMFSweep.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnMFSweep.ImageOptions.ImageIndex")));
            resources.ApplyResources(this.btnMFSweep, "btnMFSweep");
            this.btnMFSweep.Name = "btnMFSweep";
            // 
            // btnBatON
            // 
            this.btnBatON.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnBatON.ImageOptions.ImageIndex")));
            resources.ApplyResources(this.btnBatON, "btnBatON");
            this.btnBatON.Name = "btnBatON";
            // 
            // btnBatOFF
            // 
            this.btnBatOFF.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnBatOFF.ImageOptions.ImageIndex")));
            resources.ApplyResources(this.btnBatOFF, "btnBatOFF");
            this.btnBatOFF.Name = "btnBatOFF";
            // 
            // btnMFPower
            // 
            this.btnMFPower.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnMFPower.ImageOptions.ImageIndex")));
            resources.ApplyResources(this.btnMFPower, "btnMFPower");
            this.btnMFPower.Name = "btnMFPower";
            // 
            // btnBatRDStop
            // 
            this.btnBatRDStop.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBatRDStop.ImageOptions.Image")));
            resources.ApplyResources(this.btnBatRDStop, "btnBatRDStop");
            this.btnBatRDStop.Name = "btnBatRDStop";
            this.btnBatRDStop.Click += new System.EventHandler(this.btnBatRDStop_Click);
            // 
            // btnBatRDStart
            // 
            this.btnBatRDStart.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBatRDStart.ImageOptions.Image")));
            resources.ApplyResources(this.btnBatRDStart, "btnBatRDStart");
            this.btnBatRDStart.Name = "btnBatRDStart";
            this.btnBatRDStart.Click += new System.EventHandler(this.btnBatRDStart_Click);
            // 
            // pnlNavBar1
            // 
            this.pnlNavBar1.Controls.Add(this.btnBatRDStop);
            this.pnlNavBar1.Controls.Add(this.btnBatRDStart);
            resources.ApplyResources(this.pnlNavBar1, "pnlNavBar1");
            this.pnlNavBar1.Name = "pnlNavBar1";
            // 
            // lblZTHint
            // 
            resources.ApplyResources(this.lblZTHint, "lblZTHint");
            this.lblZTHint.BackColor = System.Drawing.Color.Transparent;
            this.lblZTHint.Name = "lblZTHint";
            // 
            // lblZT2
            // 
            resources.ApplyResources(this.lblZT2, "lblZT2");
            this.lblZT2.BackColor = System.Drawing.Color.Lime;
            this.lblZT2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZT2.Name = "lblZT2";
            // 
            // lblZT3
            // 
            resources.ApplyResources(this.lblZT3, "lblZT3");
            this.lblZT3.BackColor = System.Drawing.Color.Red;
            this.lblZT3.ForeColor = System.Drawing.Color.White;
            this.lblZT3.Name = "lblZT3";
            // 
            // lblZT1
            // 
            resources.ApplyResources(this.lblZT1, "lblZT1");
            this.lblZT1.BackColor = System.Drawing.Color.Gray;
            this.lblZT1.Name = "lblZT1";
            // 
            // pnlHint
            // 
            this.pnlHint.Controls.Add(this.lblZTHint);
            this.pnlHint.Controls.Add(this.lblZT2);
            this.pnlHint.Controls.Add(this.lblZT3);
            this.pnlHint.Controls.Add(this.lblZT1);
            resources.ApplyResources(this.pnlHint, "pnlHint");
            this.pnlHint.Name = "pnlHint";
            // 
            // pnlViewList
            // 
            resources.ApplyResources(this.pnlViewList, "pnlViewList");
            this.pnlViewList.Name = "pnlViewList";
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.pnlViewCard);
            this.pnlWork.Controls.Add(this.pnlViewList);
            this.pnlWork.Controls.Add(this.pnlHint);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // pnlViewCard
            // 
            resources.ApplyResources(this.pnlViewCard, "pnlViewCard");
            this.pnlViewCard.Name = "pnlViewCard";
            // 
            // pmChl
            // 
            this.pmChl.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pmChl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDMFPower,
            this.mIDMFSweep,
            this.toolStripSeparator2,
            this.mIDON,
            this.mIDOFF,
            this.toolStripMenuItem2,
            this.mIDRDStart,
            this.mIDRDStop,
            this.toolStripMenuItem5,
            this.mIDDataFile,
            this.mIDNGCount,
            this.toolStripSeparator1,
            this.mIDDevVerStr});
            this.pmChl.Name = "pmChl";
            resources.ApplyResources(this.pmChl, "pmChl");
            // 
            // mIDMFPower
            // 
            this.mIDMFPower.Name = "mIDMFPower";
            resources.ApplyResources(this.mIDMFPower, "mIDMFPower");
            // 
            // mIDMFSweep
            // 
            this.mIDMFSweep.Name = "mIDMFSweep";
            resources.ApplyResources(this.mIDMFSweep, "mIDMFSweep");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // mIDON
            // 
            this.mIDON.Name = "mIDON";
            resources.ApplyResources(this.mIDON, "mIDON");
            // 
            // mIDOFF
            // 
            this.mIDOFF.Name = "mIDOFF";
            resources.ApplyResources(this.mIDOFF, "mIDOFF");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // mIDRDStart
            // 
            this.mIDRDStart.Name = "mIDRDStart";
            resources.ApplyResources(this.mIDRDStart, "mIDRDStart");
            this.mIDRDStart.Click += new System.EventHandler(this.mIDRDStart_Click);
            // 
            // mIDRDStop
            // 
            this.mIDRDStop.Name = "mIDRDStop";
            resources.ApplyResources(this.mIDRDStop, "mIDRDStop");
            this.mIDRDStop.Click += new System.EventHandler(this.mIDRDStop_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // mIDDataFile
            // 
            this.mIDDataFile.Name = "mIDDataFile";
            resources.ApplyResources(this.mIDDataFile, "mIDDataFile");
            this.mIDDataFile.Click += new System.EventHandler(this.mIDDataFile_Click);
            // 
            // mIDNGCount
            // 
            this.mIDNGCount.Name = "mIDNGCount";
            resources.ApplyResources(this.mIDNGCount, "mIDNGCount");
            this.mIDNGCount.Click += new System.EventHandler(this.mIDNGCount_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mIDDevVerStr
            // 
            this.mIDDevVerStr.Name = "mIDDevVerStr";
            resources.ApplyResources(this.mIDDevVerStr, "mIDDevVerStr");
            this.mIDDevVerStr.Click += new System.EventHandler(this.mIDDevVerStr_Click);
            // 
            // FrameHostPageMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlNavBar2);
            this.Controls.Add(this.pnlNavBar1);
            this.Name = "FrameHostPageMain";
            this.pnlNavBar2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.pnlMF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpQuickBtn)).EndInit();
            this.pnlNavBar1.ResumeLayout(false);
            this.pnlHint.ResumeLayout(false);
            this.pnlWork.ResumeLayout(false);
            this.pmChl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
