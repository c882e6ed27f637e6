/*
 * Lets the user pick channels from a list with check boxes. LoadChl filters the given pages into
 * SrcChannel and shows their captions. The select-all box and the item checks are kept in step
 * through UpdateAllChk and FbLockCtrl. OK copies the checked pages into DestChannel, and
 * GetDestChl appends those to a caller's list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CPub;
using N3918.Host;

namespace N3918.UIHost
{
    /// <summary>
    /// 选择通道: 勾选的通道在确定后放入 DestChannel
    /// </summary>
    internal class FormChooseChl : TCustomDlgFormV2
    {
        /// <summary>
        /// Set while UpdateAllChk changes chkSelAll, so the check-state handler does not push that
        /// change back to every item. Without it, two of three items checked would turn the box off
        /// and then uncheck all three.
        /// </summary>
        private bool FbLockCtrl;
        /// <summary>
        /// Item n of lstList always shows SrcChannel[n].
        /// </summary>
        private TChlPageList FS1List;//原列表
        private TChlPageList FS2List;//选中项

        private IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private CheckedListBox lstList;
        private CheckEdit chkSelAll;

        public FormChooseChl()
        {
            InitializeComponent();
            FS1List = new TChlPageList();
            FS2List = new TChlPageList();
            // A single click toggles an item's check.
            lstList.CheckOnClick = true;
        }

        public TChlPageList DestChannel
        {
            get { return FS2List; }
        }

        public TChlPageList SrcChannel
        {
            get { return FS1List; }
        }

        private int GetSelectCount()
        {
            int result = 0;
            for (int n = 0; n < lstList.Items.Count; n++)
            {
                if (lstList.GetItemChecked(n))
                { result++; }
            }
            return result;
        }

        private void PutAllSelected(bool ACheck)
        {
            for (int n = 0; n < lstList.Items.Count; n++)
            {
                lstList.SetItemChecked(n, ACheck);
            }
        }

        private void UpdateAllChk()
        {
            FbLockCtrl = true;
            try
            {
                // With 3 of 3 checked the box is on, and with 2 of 3 it is off; an empty list
                // counts as all checked.
                chkSelAll.Checked = (GetSelectCount() == lstList.Items.Count);
            }
            finally
            {
                FbLockCtrl = false;
            }
        }

        /// <summary>
        /// AOP 0 adds every enabled page, 1 adds only those with the output on and 2 only those
        /// with it off. Disabled pages are always skipped.
        /// </summary>
        public void LoadChl(TChlPageList AList, int AOP, bool AllChk = true)
        {
            // Pages are appended to SrcChannel without clearing it, and the list box is then
            // rebuilt from the whole of SrcChannel.
            for (int n = 0; n < AList.Count; n++)
            {
                TChlPage page = AList[n];
                if (!page.Enabled)
                { continue; }
                if (AOP == 0 || (AOP == 1 && page.IsInput()) || (AOP == 2 && !page.IsInput()))
                { SrcChannel.Add(page); }
            }
            lstList.Items.Clear();
            for (int n = 0; n < SrcChannel.Count; n++)
            {
                lstList.Items.Add(SrcChannel[n].DevID.GetCaption());
            }
            // With AllChk false nothing is checked, because the items were just recreated.
            if (AllChk)
            { PutAllSelected(AllChk); }
            UpdateAllChk();
        }

        public void GetDestChl(TChlPageList AList)
        {
            AList.AddRange(DestChannel);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chkSelAll_CheckStateChanged(object sender, EventArgs e)
        {
            if (FbLockCtrl)
            { return; }
            PutAllSelected(chkSelAll.Checked);
        }

        private void lstList_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateAllChk();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no source pages, OK does nothing and the form stays open.
            if (SrcChannel.Count == 0)
            { return; }
            // Rebuilt from scratch on each OK, in list order.
            DestChannel.Clear();
            for (int n = 0; n < lstList.Items.Count; n++)
            {
                if (lstList.GetItemChecked(n))
                { DestChannel.Add(SrcChannel[n]); }
            }
            // If nothing is checked, the highlighted item is used instead.
            if (DestChannel.Count == 0 && lstList.SelectedIndex >= 0)
            {
                DestChannel.Add(SrcChannel[lstList.SelectedIndex]);
            }
            // FIsUpdate is set only here; Cancel closes without changing it.
            FIsUpdate = true;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            btnCancel = new SimpleButton();
            btnOK = new SimpleButton();
            lstList = new CheckedListBox();
            chkSelAll = new CheckEdit();
            SuspendLayout();
            // 
            // lstList
            // 
            lstList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstList.IntegralHeight = false;
            lstList.Location = new System.Drawing.Point(10, 10);
            lstList.Name = "lstList";
            lstList.Size = new System.Drawing.Size(284, 395);
            lstList.TabIndex = 0;
            lstList.SelectedValueChanged += new EventHandler(lstList_SelectedValueChanged);
            // 
            // chkSelAll
            // 
            chkSelAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkSelAll.Location = new System.Drawing.Point(11, 418);
            chkSelAll.Name = "chkSelAll";
            chkSelAll.Properties.Caption = "全选";
            chkSelAll.Size = new System.Drawing.Size(74, 19);
            chkSelAll.TabIndex = 1;
            chkSelAll.CheckStateChanged += new EventHandler(chkSelAll_CheckStateChanged);
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(136, 416);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 2;
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Location = new System.Drawing.Point(219, 416);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // FormChooseChl
            // 
            ClientSize = new System.Drawing.Size(304, 452);
            Controls.Add(lstList);
            Controls.Add(chkSelAll);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Name = "FormChooseChl";
            Text = "选择通道";
            ResumeLayout(false);
        }
    }
}
