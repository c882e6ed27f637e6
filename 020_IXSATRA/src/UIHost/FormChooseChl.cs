/*
 * Lets the user pick channels from a check list. LoadChl filters the caller's channels into
 * SrcChlList and lists their captions in the same order, so item i of lstList stands for
 * SrcChlList[i]. The select-all box and the item checks are kept in step through UpdateAllChk,
 * with FbLockCtrl stopping the box's handler from pushing its state back onto the items. OK copies
 * the checked channels, or the highlighted one when none is checked, into DestChlList, sets
 * FIsUpdate and closes; the caller then reads DestChlList or calls GetDestChl.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FenveDor;
using DevExpress.XtraEditors;
using CPub;

namespace IXSATRA.UIHost
{
    /// <summary>
    /// 选择通道窗体
    /// </summary>
    internal partial class FormChooseChl : CPub.TCustomDlgFormV2
    {
        /// <summary>
        /// Set only while UpdateAllChk writes chkSelAll, so chkSelAll_CheckStateChanged ignores
        /// that change instead of re-checking or clearing every item.
        /// </summary>
        bool FbLockCtrl;
        /// <summary>
        /// Filled by LoadChl; its order matches the lstList item order, which btnOK_Click relies on
        /// when mapping checked indexes back to channels.
        /// </summary>
        IXSATRA.Host.TChlPageList FSrcChlList;
        IXSATRA.Host.TChlPageList FDestChlList;
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormChooseChl()
        {
            InitializeComponent();
            FSrcChlList = new Host.TChlPageList();
            FDestChlList = new Host.TChlPageList();
            lstList.CheckOnClick = true;
            // Captions are built inside LoadChl, so this must be set before loading for the port
            // name to appear.
            this.VisiblePortName = false;
        }

        /// <summary>
        /// 是否显示端口名称
        /// </summary>
        public bool VisiblePortName { get; set; }
        /// <summary>
        /// 目的通道
        /// </summary>
        public IXSATRA.Host.TChlPageList DestChlList {
            get { return FDestChlList; }
        }

        /// <summary>
        /// 原始通道
        /// </summary>
        public IXSATRA.Host.TChlPageList SrcChlList
        {
            get { return FSrcChlList; }
        }

        int GetSelectCount() {
            int TempNum = 0;
            for (int i = 0; i < lstList.Items.Count; i++)
            {
                if (lstList.GetItemChecked(i))
                {
                    TempNum = TempNum + 1;
                }
            }
            return TempNum;
        }

        /// <summary>
        /// Fails only when no channel was loaded; the OK button then does nothing and the dialog
        /// stays open.
        /// </summary>
        bool CheckTJ() {
            bool Result = false;
            if (SrcChlList.Count == 0)
                return Result;
            return true;
        }

        void PutAllSelected(bool ACheck) {
            for (int i = 0; i < lstList.Items.Count; i++)
            {
                lstList.SetItemChecked(i, ACheck);
            }
        }

        void UpdateAllChk() {
            FbLockCtrl = true;
            try
            {
                int TempSelectCount = GetSelectCount();
                // With 3 items and 2 checked the box is cleared; with all 3 checked it is set.
                // With no items, 0 == 0 also sets it.
                chkSelAll.Checked = (TempSelectCount == lstList.Items.Count);
            }
            finally
            {
                FbLockCtrl = false;
            }
        }
         /// <summary>
        /// 加载通道
        /// </summary>
        /// <param name="AList">通道列表</param>
        /// <param name="AOP">操作模式，0，显示所有；1，显示开通道；2，显示关通道；</param>
        public void LoadChl(IXSATRA.Host.TChlPageList AList, int AOP, bool AllChk = true)
        {
            // Disabled channels are never listed. Of the enabled ones, AOP 0 keeps all, 1 keeps
            // those with IsON true, 2 keeps those with IsON false, and any other value keeps none.
            // Matches are appended to SrcChlList.
            for (int i = 0; i < AList.Count; i++)
            {
                IXSATRA.Host.TChlPage TempChl = AList[i];
                if (TempChl.Enabled == false)
                    continue;
                if (AOP == 0)
                    SrcChlList.Add(TempChl);
                else if (AOP == 1)
                {
                    if (TempChl.IsON)
                        SrcChlList.Add(TempChl);
                }
                else if (AOP == 2)
                {
                    if (TempChl.IsON==false)
                        SrcChlList.Add(TempChl);
                }
            }
            
            lstList.Items.Clear();
            // Captions are added in SrcChlList order, so list index and channel index stay the
            // same.
            for (int i = 0; i < SrcChlList.Count; i++)
            {
                IXSATRA.Host.TChlPage TempChl = SrcChlList[i];
                string s;
                if (VisiblePortName)
                    s = TempChl.DevID.GetCaption() + "(" + TempChl.HostChl.PortName + ")";
                else
                    s = TempChl.DevID.GetCaption();
                lstList.Items.Add(s);
            }
            // When AllChk is false the freshly added items are left unchecked.
            if (AllChk)
                this.PutAllSelected(AllChk);
            this.UpdateAllChk();
        }
        /// <summary>
        /// 加载通道
        /// </summary>
        /// <param name="AList">通道列表</param>
        /// <param name="AllChk">全部选择标志</param>
        public void LoadChl_All(IXSATRA.Host.TChlPageList AList, bool AllChk = true)
        {
            this.LoadChl(AList, 0, AllChk);
        }
        /// <summary>
        /// 加载关闭的通道
        /// </summary>
        /// <param name="AList">通道列表</param>
        /// <param name="AllChk">全部选择标志</param>
        public void LoadChl_OFF(IXSATRA.Host.TChlPageList AList, bool AllChk = true)
        {
            this.LoadChl(AList, 2, AllChk);
        }
        /// <summary>
        /// 加载打开的通道
        /// </summary>
        /// <param name="AList">通道列表</param>
        /// <param name="AllChk">全部选择标志</param>
        public void LoadChl_ON(IXSATRA.Host.TChlPageList AList, bool AllChk = true)
        {
            this.LoadChl(AList, 1, AllChk);
        }
        /// <summary>
        /// 得到目的通道
        /// </summary>
        /// <param name="AList">通道列表</param>
        public void GetDestChl(IXSATRA.Host.TChlPageList AList)
        {
            // Appends to AList without clearing it, so anything the caller already holds stays in
            // front.
            for (int i = 0; i < DestChlList.Count; i++)
            {
                AList.Add(DestChlList[i]);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lstList_DoubleClick(object sender, EventArgs e)
        {
        }

        private void chkSelAll_CheckStateChanged(object sender, EventArgs e)
        {
            if (FbLockCtrl)
                return;
            PutAllSelected(chkSelAll.Checked);
        }

        private void lstList_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateAllChk();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
                return;
            // Cleared first so that pressing OK again does not add channels twice.
            DestChlList.Clear();
            for (int i = 0; i < this.lstList.Items.Count; i++)
            {
                if (lstList.GetItemChecked(i))
                {
                    DestChlList.Add(SrcChlList[i]);
                }
            }
            // If nothing is checked but row 2 is highlighted, DestChlList gets SrcChlList[2]. If
            // no row is highlighted either, DestChlList stays empty and the dialog still closes as
            // confirmed.
            if (DestChlList.Count == 0)
            {
                if (lstList.SelectedIndex >= 0)
                {
                    int TempPg = lstList.SelectedIndex;
                    DestChlList.Add(SrcChlList[TempPg]);
                }
            }
            this.FIsUpdate = true;
            this.Close();
        }
    }
}
