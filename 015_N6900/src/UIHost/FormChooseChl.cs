/*
 * Lets the user pick channels from a checked list. A caller fills the source through one of the
 * LoadChl variants, which append enabled channels to SrcChl (all of them, only those on, or only
 * those off) and rebuild the list so that row i shows SrcChl[i]. The select-all box and the item
 * checks follow each other, and FbLockCtrl stops the echo between them. OK copies the channels of
 * the checked rows into DestChl, which the caller reads back through DestChl or GetDestChl after
 * the dialog closes.
 */
using N6900.Host;
using System;
using System.Windows.Forms;

namespace N6900.UIHost
{
    internal partial class FormChooseChl : CPub.TCustomDlgFormV2
    {
        /// <summary>
        /// Set while UpdateAllChk writes chkSelAll, so that chkSelAll_CheckStateChanged does not
        /// push that value back onto every item and wipe out a partial selection.
        /// </summary>
        private bool FbLockCtrl;

        private TChlPageList FS1List;

        private TChlPageList FS2List;

        /// <summary>
        /// Read only while LoadChl builds the row texts, so it must be set before loading to add
        /// the port name in parentheses.
        /// </summary>
        public bool VisiblePortName { get; set; }

        public TChlPageList DestChl
        {
            get
            {
                return FS2List;
            }
        }

        public TChlPageList SrcChl
        {
            get
            {
                return FS1List;
            }
        }

        public FormChooseChl()
        {
            this.InitializeComponent();
            this.FS1List = new TChlPageList();
            this.FS2List = new TChlPageList();
            this.lstList.CheckOnClick = true;
            this.VisiblePortName = false;
            this.MgrData(true);
        }

        private int GetSelectCount()
        {
            int selectCount = 0;
            for (int i = 0; i < this.lstList.Items.Count; i++)
            {
                if (this.lstList.GetItemChecked(i))
                {
                    selectCount++;
                }
            }
            return selectCount;
        }

        /// <summary>
        /// True only when SrcChl holds at least one channel.
        /// </summary>
        private bool CheckTJ()
        {
            bool result = false;
            if (this.SrcChl.Count == 0)
            {
                return result;
            }
            result = true;
            return result;
        }

        private void PutAllSelected(bool ACheck)
        {
            for (int i = 0; i < this.lstList.Items.Count; i++)
            {
                this.lstList.SetItemChecked(i, ACheck);
            }
        }

        /// <summary>
        /// Example: with 3 rows and 2 checked, the count is 2, which is not 3, so the box is
        /// cleared. An empty list gives 0 == 0, so the box ends up checked.
        /// </summary>
        private void UpdateAllChk()
        {
            FbLockCtrl = true;
            try
            {
                int selectCount = this.GetSelectCount();
                this.chkSelAll.Checked = (selectCount == this.lstList.Items.Count);
            }
            finally
            {
                FbLockCtrl = false;
            }
        }

        /// <summary>
        /// AOP 0 takes every enabled channel, 1 only enabled channels that are on, and 2 only
        /// enabled channels that are off. Any other value adds nothing. Channels are appended to
        /// SrcChl, and the rows are then rebuilt from the whole of SrcChl.
        /// </summary>
        public void LoadChl(TChlPageList AList, int AOP, bool AllChk = true)
        {
            for (int i = 0; i < AList.Count; i++)
            {
                TChlPage ChlPage = AList[i];
                if (ChlPage.Enabled)
                {
                    if (AOP == 0)
                    {
                        this.SrcChl.Add(ChlPage);
                    }
                    else if (AOP == 1)
                    {
                        if (ChlPage.IsON)
                        {
                            this.SrcChl.Add(ChlPage);
                        }
                    }
                    else if (AOP == 2)
                    {
                        if (!ChlPage.IsON)
                        {
                            this.SrcChl.Add(ChlPage);
                        }
                    }
                }
            }
            this.lstList.Items.Clear();
            for (int j = 0; j < this.SrcChl.Count; j++)
            {
                TChlPage ChlPage = this.SrcChl[j];
                string item;
                if (this.VisiblePortName)
                {
                    item = ChlPage.DevID.GetCaption() + "(" + ChlPage.HostChl.PortName + ")";
                }
                else
                {
                    item = ChlPage.DevID.GetCaption();
                }
                this.lstList.Items.Add(item);
            }
            // When AllChk is false the new rows are left unchecked.
            if (AllChk)
            {
                this.PutAllSelected(AllChk);
            }
            this.UpdateAllChk();
        }

        public void LoadChl_All(TChlPageList AList, bool AllChk = true)
        {
            this.LoadChl(AList, 0, AllChk);
        }

        public void LoadChl_OFF(TChlPageList AList, bool AllChk = true)
        {
            this.LoadChl(AList, 2, AllChk);
        }

        public void LoadChl_ON(TChlPageList AList, bool AllChk = true)
        {
            this.LoadChl(AList, 1, AllChk);
        }

        /// <summary>
        /// Appends the chosen channels to AList without clearing it first.
        /// </summary>
        public void GetDestChl(TChlPageList AList)
        {
            for (int i = 0; i < this.DestChl.Count; i++)
            {
                AList.Add(this.DestChl[i]);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void lstList_DoubleClick(object sender, EventArgs e)
        {
        }

        private void chkSelAll_CheckStateChanged(object sender, EventArgs e)
        {
            if (FbLockCtrl)
            {
                return;
            }
            this.PutAllSelected(this.chkSelAll.Checked);
        }

        /// <summary>
        /// Keeps the select-all box in step as the user clicks rows, since CheckOnClick makes a
        /// click also change the check.
        /// </summary>
        private void lstList_SelectedValueChanged(object sender, EventArgs e)
        {
            this.UpdateAllChk();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no source channels, OK does nothing and the dialog stays open.
            if (!this.CheckTJ())
            {
                return;
            }
            this.DestChl.Clear();
            for (int i = 0; i < this.lstList.Items.Count; i++)
            {
                if (this.lstList.GetItemChecked(i))
                {
                    // The row index equals the SrcChl index because LoadChl adds rows in SrcChl
                    // order.
                    this.DestChl.Add(this.SrcChl[i]);
                }
            }
            // If no row is checked, the highlighted row is taken instead. If no row is highlighted
            // either, DestChl stays empty.
            if (this.DestChl.Count == 0 && this.lstList.SelectedIndex >= 0)
            {
                int selectedIndex = this.lstList.SelectedIndex;
                this.DestChl.Add(this.SrcChl[selectedIndex]);
            }
            this.MgrData(false);
            this.FIsUpdate = true;
            base.Close();
        }

        private void MgrData(bool ARead)
        {
        }
    }
}
