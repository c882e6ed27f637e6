/*
 * Shows a check list of channels and lets the user pick which ones a later command applies to.
 * LoadChl filters the given pages into SrcChannel and adds one list row per page in the same
 * order, so row n always stands for SrcChannel[n]. On OK, btnOK_Click copies the checked rows'
 * pages into DestChl, which callers read through DestChl or GetDestChl. FbLockCtrl keeps the
 * "select all" box and the list from driving each other in a loop. MgrData loads the per-channel
 * setpoint checkbox from the INI file in the constructor and saves it back on OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CPub;
using FenveDor;
using N61100.Host;
using CPubN611.APIInstrument;


namespace N61100.UIHost
{
    internal partial class FormChooseChl : TCustomDlgFormV2
    {
        /// <summary>
        /// Set while UpdateAllChk writes chkSelAll, so the CheckStateChanged event it raises does
        /// not re-check or uncheck every list item.
        /// </summary>
        private bool FbLockCtrl;
        private TChlPageList FS1List;//原列表
        private TChlPageList FS2List;//选中项
        /// <summary>
        /// True only when MF is CC, CV, CR or CP; it controls whether chkdptSetValue is shown and
        /// can count.
        /// </summary>
        private bool FIndependentSetValue;
        private TDevModeFunc FMF;
        public FormChooseChl()
        {
            InitializeComponent();


            this.FS1List = new TChlPageList();
            this.FS2List = new TChlPageList();

            this.chkdptSetValue.Visible = false;
            FIndependentSetValue = false;

            this.lstList.CheckOnClick = true;

            this.VisiblePortName = false;

            // Loads the saved checkbox state; btnOK_Click writes the same INI key back, so the
            // choice carries over to the next dialog.
            this.MgrData(true);
        }

        public bool VisiblePortName
        {
            get;
            set;
        }

        /// <summary>
        /// Setting MF also shows or hides the checkbox: CV shows it, and any mode outside the four
        /// hides it again.
        /// </summary>
        public TDevModeFunc MF
        {
            get { return FMF; }
            set
            {
                FMF = value;
                FIndependentSetValue = (FMF == TDevModeFunc.CC || FMF == TDevModeFunc.CV || FMF == TDevModeFunc.CR || FMF == TDevModeFunc.CP);
                this.chkdptSetValue.Visible = FIndependentSetValue;
            }
        }

        public TChlPageList DestChl
        {
            get { return FS2List; }
        }

        public TChlPageList SrcChannel
        {
            get { return FS1List; }
        }

        /// <summary>
        /// The box's checked state alone is not enough: a stored "checked" value loaded from the
        /// INI file still gives false in modes that hide the box.
        /// </summary>
        public bool IndependentSetValue()
        {
            return FIndependentSetValue && this.chkdptSetValue.Checked;
        }

        private int GetSelectCount()
        {
            int result = 0;
            for (int n = 0; n < this.lstList.Items.Count; n++)
            {
                if (this.lstList.GetItemChecked(n))
                { result++; }
            }

            return result;
        }

        private bool CheckTJ()
        {
            bool result = false;
            if (this.SrcChannel.Count == 0)
            { return result; }

            result = true;

            return result;
        }

        private void PutAllSelected(bool ACheck)
        {
            for (int n = 0; n < this.lstList.Items.Count; n++)
            {
                this.lstList.SetItemChecked(n, ACheck);
            }
        }

        /// <summary>
        /// Ticks "select all" exactly when every item is checked: 3 of 4 checked unticks it, and an
        /// empty list (0 == 0) ticks it.
        /// </summary>
        private void UpdateAllChk()
        {
            FbLockCtrl = true;
            try
            {
                int n = GetSelectCount();
                this.chkSelAll.Checked = (n == this.lstList.Items.Count);
            }
            finally
            {
                FbLockCtrl = false;
            }
        }

        /// <summary>
        /// AOP 0 takes every enabled page, 1 only those with IsON, 2 only those without; any other
        /// value adds none, and disabled pages are always skipped. Pages are appended to
        /// SrcChannel, and the list is then rebuilt from all of SrcChannel so row indexes match it.
        /// </summary>
        public void LoadChl(TChlPageList AList, int AOP, bool AllChk = true)
        {
            for (int n = 0; n < AList.Count; n++)
            {
                TChlPage page = AList[n];
                if (page.Enabled)
                {
                    if (AOP == 0)
                    { this.SrcChannel.Add(page); }
                    else if (AOP == 1)
                    {
                        if (page.IsON)
                        { this.SrcChannel.Add(page); }
                    }
                    else if (AOP == 2)
                    {
                        if (!page.IsON)
                        { this.SrcChannel.Add(page); }
                    }
                }
            }

            this.lstList.Items.Clear();
            for (int n = 0; n < this.SrcChannel.Count; n++)
            {
                TChlPage page = this.SrcChannel[n];
                string s;
                // VisiblePortName has to be set before this call, because captions are fixed here,
                // for example as "caption(port)".
                if (this.VisiblePortName)
                {
                    s = string.Format("{0}({1})", page.DevID.GetCaption(), page.HostChl.PortName);
                }
                else
                {
                    s = page.DevID.GetCaption();
                }
                this.lstList.Items.Add(s);
            }

            // With AllChk false, the new rows are left unchecked.
            if (AllChk)
            { this.PutAllSelected(AllChk); }

            this.UpdateAllChk();
        }

        public void LoadChl_All(TChlPageList AList, bool AllChk = true)
        { this.LoadChl(AList, 0, AllChk); }

        public void LoadChl_OFF(TChlPageList AList, bool AllChk = true)
        { this.LoadChl(AList, 2, AllChk); }

        public void LoadChl_ON(TChlPageList AList, bool AllChk = true)
        { this.LoadChl(AList, 1, AllChk); }

        public void GetDestChl(TChlPageList AList)
        {
            for (int n = 0; n < this.DestChl.Count; n++)
            {
                AList.Add(this.DestChl[n]);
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
            { return; }

            this.PutAllSelected(this.chkSelAll.Checked);
        }

        /// <summary>
        /// Fires after clicks that toggle an item, so the "select all" box follows the list.
        /// </summary>
        private void lstList_SelectedValueChanged(object sender, EventArgs e)
        {
            this.UpdateAllChk();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!this.CheckTJ())
            {
                return;
            }

            // DestChl is rebuilt on each OK; the row index maps straight into SrcChannel.
            this.DestChl.Clear();
            for (int n = 0; n < this.lstList.Items.Count; n++)
            {
                if (this.lstList.GetItemChecked(n))
                { this.DestChl.Add(this.SrcChannel[n]); }
            }

            // If nothing is checked, the highlighted row alone becomes the result; with no
            // highlight either, DestChl stays empty.
            if (this.DestChl.Count == 0)
            {
                if (this.lstList.SelectedIndex >= 0)
                {
                    int id = this.lstList.SelectedIndex;
                    this.DestChl.Add(this.SrcChannel[id]);
                }
            }

            this.MgrData(false);

            // Inherited flag that marks the dialog as confirmed; Cancel closes without setting it.
            FIsUpdate = true;
            this.Close();
        }

        /// <summary>
        /// ARead true loads the checkbox from section "FormChoooseChl", key "SetValue" (1 means
        /// checked); false stores it as 1 or 0.
        /// </summary>
        private void MgrData(bool ARead)
        {
            if (ARead)
            {
                this.chkdptSetValue.Checked = (PublicSys.ReadIniInt("FormChoooseChl", "SetValue", 0) == 1);
            }
            else
            {
                PublicSys.WriteIni("FormChoooseChl", "SetValue", PublicSys.MyBoolToInt(this.chkdptSetValue.Checked));
            }
        }
    }
}
