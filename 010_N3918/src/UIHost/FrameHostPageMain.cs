/*
 * Hosts a page of channels. Callers fill the channel list with AddChl or ClearChl, then call
 * UpdateChannel to load it into a list view frame docked in pnlViewList and attach the pmChl popup
 * menu. Picking an item in that view stores the channel in the output manager's SelectedChl. The
 * popup menu handlers read that channel and check it with ChkChlIsOK before stopping a test or
 * starting or stopping recording. The side buttons act on many channels at once, either by handing
 * the whole list to the output manager or through a FormChooseChl dialog.
 */
using System;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using FenveDor;


using N3918.Host;
namespace N3918.UIHost
{
    public partial class FrameHostPageMain : UserControl
    {
        private TChlPageList FChlList;                 //通道列表
        private FrameHostListView FFraViewList;   //网格
        /// <summary>
        /// Shared by the handlers below: view selection sets SelectedChl, and the two button
        /// handlers clear it and replace ChlList with FChlList before calling the manager.
        /// </summary>
        private THostPageOP FOPMgr;                            //输出管理

        //客户端程序页索引
        public int ParentTabIndex { get;  set; }

        public void ClearChl()
        {
            FChlList.Clear();
        }

        /// <summary>
        /// Only adds to the list; the view shows the change after UpdateChannel rebuilds it.
        /// </summary>
        public void AddChl(TChlPage AChl)
        {
            FChlList.Add(AChl);
        }

        public FrameHostPageMain()
        {
            // Runs first so that pnlViewList and pmChl exist before the view frame is parented and
            // the menu is attached.
            InitializeComponent();

            FChlList = new TChlPageList();
            FOPMgr = new THostPageOP();
            FFraViewList = new FrameHostListView();
            FFraViewList.Parent = pnlViewList;
            FFraViewList.Dock = DockStyle.Fill;
            FFraViewList.OnMySelectedItem += new EventHVSelectedItem(this.EvtHVSelectedItem);
            pnlViewList.Dock = DockStyle.Fill;
            // Stays -1 until the host assigns a tab index.
            ParentTabIndex = -1;
            InitBtnOP();
        }

        public void UpdateChannel()
        {
            // Rebuilds the view from the current FChlList and reattaches the popup menu; DoRefrash
            // below only refreshes the list already loaded.
            FFraViewList.InitList(FChlList);
            FFraViewList.SetPopMenus(this.pmChl);
        }
        public void DoRefrash()
        {
            FFraViewList.RefrashList();
        }

        private void InitBtnOP()
        {
            // Replaces the designer text and copies it to the menu item, giving the button Tag 10
            // and the menu item Tag 1; each click handler passes its Tag as the first argument of
            // PutStart.
            this.btnOP0.Text = "输出控制";
            this.btnOP0.Tag = 10;
            this.btnOP0.Click += new EventHandler(this.btnOP0_Click);
            this.mIDOP0.Text = this.btnOP0.Text;
            this.mIDOP0.Tag = 1;
            this.mIDOP0.Click += new EventHandler(this.mIDOP_Click);
       }

        /// <summary>
        /// 检查通道状态是否可以发命令
        /// </summary>
        /// <param name="AbHint">若错误状态提示</param>
        /// <returns>能返回TRUE</returns>
        private bool ChkChlIsOK(TChlPage AChl, bool AbHint = false)
        {
            // Returns false for a null or disabled channel without a message; the warning test
            // runs only when AbHint is true, so with AbHint false a channel in warning still
            // passes.
            bool Result = false;
            if (AChl == null == true)
                { return Result; }

            if(AChl.Enabled == false)
            {   return Result; };

            if (AbHint == true && AChl.IsWarning() == true)
            {
                PublicSys.InfMsg("通道错误，无法使用");
                return Result;
            }

            Result = true;
            return Result;
        }

        private bool ChkChlIsOK_Bat()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FOPMgr.ChlList[i].Enabled == false)
                { continue; }
                if (ChkChlIsOK(FChlList[i], true) == false)
                { return false; }
            }
            return true;
        }

        private void btnOP0_Click(object sender, EventArgs e)
        {
            if(sender is SimpleButton)
            {
                int i = Convert.ToInt32((sender as SimpleButton).Tag);
                // After this, SelectedChl is null, so the popup menu actions fail ChkChlIsOK until
                // the user selects an item in the view again.
                FOPMgr.SelectedChl = null;
                FOPMgr.ChlList = FChlList;
                FOPMgr.PutStart(i, true);
            }
        }  

        private void btnBatStop_Click(object sender, EventArgs e)
        {
            FOPMgr.SelectedChl = null;
            FOPMgr.ChlList = FChlList;
            FOPMgr.PutOFF();
        }

        private void EvtHVSelectedItem(object Sender, HVSelectedItemArgs e)
        {
            // A selection that is not a channel leaves the previous SelectedChl in place.
            if (e.Selected is TChlPage)
            {
                FOPMgr.SelectedChl = e.Selected as TChlPage;
            }
        }

        private void mIDOP_Click(object sender, EventArgs e)
        {
            if(sender is ToolStripMenuItem)
            {
                int i = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                // Unlike the button, this leaves SelectedChl and ChlList as they are and passes
                // false as the second argument.
                FOPMgr.PutStart(i, false);
            }
        }

        private void mIDStop_Click(object sender, EventArgs e)
        {
            if (ChkChlIsOK(FOPMgr.SelectedChl, true) == false)
            { return; }

            FOPMgr.SelectedChl.StopTest(true);
        }

        private void mIDDataFile_Click(object sender, EventArgs e)
        {
            // Unlike the other menu handlers this skips ChkChlIsOK, so a disabled or warning
            // channel can still be exported as long as its recording runs and its detail file
            // exists.
            TChlPage AChl = null;
            AChl = FOPMgr.SelectedChl;
            if (AChl == null == true)
            { return; }
            
            if(AChl.RecordDAT.IsRun() == false)
            {
                PublicSys.InfMsg("没有开启记录数据");
                return;
            }        
                      
            if(File.Exists(AChl.DBDetail.GetFile()) == false)
            {
                PublicSys.InfMsg("数据文件不存在");
                return;
            }

            FormExportNDAT AFrm = new FormExportNDAT();
            AFrm.PutRunPara(AChl.DBDetail);
            AFrm.ShowDialog();
        }

        private void mIDRDStart_Click(object sender, EventArgs e)
        {
            if (ChkChlIsOK(FOPMgr.SelectedChl, true) == false)
            { return; }
            FOPMgr.SelectedChl.RecordDAT.Start();
        }

        private void mIDRDStop_Click(object sender, EventArgs e)
        {
            if (ChkChlIsOK(FOPMgr.SelectedChl, true) == false)
            { return; }
            FOPMgr.SelectedChl.RecordDAT.Stop();
        }

        private void btnBatRDStart_Click(object sender, EventArgs e)
        {
            // With no channels the picker dialog is not shown; channels are collected only when
            // the dialog reports IsUpdate, and each chosen channel's recorder is started without a
            // ChkChlIsOK check.
            if (FChlList.Count == 0)
            { return; }
             TChlPageList ANewList = new TChlPageList();
            FormChooseChl AFrmCC = new FormChooseChl();
            AFrmCC.LoadChl(FChlList, 0, true);
            AFrmCC.ShowDialog();
            bool isOK = AFrmCC.IsUpdate;
            if(isOK == true)
            { AFrmCC.GetDestChl(ANewList); }
            if(isOK == false)
            { return; }
            for(int i = 0; i < ANewList.Count; i++)
            {
                ANewList[i].RecordDAT.Start();
            }
        }

        private void btnBatRDStop_Click(object sender, EventArgs e)
        {
            // Mirrors the start handler, stopping the recorder of each channel picked in the
            // dialog.
            if (FChlList.Count == 0)
            { return; }
            TChlPageList ANewList = new TChlPageList();
            FormChooseChl AFrmCC = new FormChooseChl();
            AFrmCC.LoadChl(FChlList, 0, true);
            AFrmCC.ShowDialog();
            bool isOK = AFrmCC.IsUpdate;
            if (isOK == true)
            { AFrmCC.GetDestChl(ANewList); }
            if (isOK == false)
            { return; }
            for (int i = 0; i < ANewList.Count; i++)
            {
                ANewList[i].RecordDAT.Stop();
            }
        }
    }
}
