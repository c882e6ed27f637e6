/*
 * Lets the user pick a subset of device channel pages in a modal dialog. A caller fills the dialog
 * through LoadChl or one of its All/ON/OFF wrappers. These copy the qualifying enabled pages into
 * SrcChl and show one checkable row per page, in the same order. After the dialog closes, DestChl
 * or GetDestChl gives the pages the user accepted. The select-all box and the row checks keep each
 * other in step, and FbLockCtrl stops the box's handler from acting while its state is only being
 * recomputed.
 */
using CPub;
using DevExpress.XtraEditors;
using FenveDor;
using N69200.Host;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace N69200.UIHost
{
    internal class FormChooseChl : TCustomDlgFormV2
    {
        private IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private CheckedListBox lstList;
        private CheckEdit chkSelAll;
        private PanelControl pnlWork;

        /// <summary>
        /// Set only while UpdateAllChk writes chkSelAll, so chkSelAll_CheckStateChanged ignores
        /// that change instead of checking or unchecking every row.
        /// </summary>
        private bool FbLockCtrl;
        /// <summary>
        /// Pages offered to the user; row i of lstList shows SrcChl[i], and btnOK_Click relies on
        /// that to map checked rows back to pages.
        /// </summary>
        private TChlPageList FS1List;
        /// <summary>
        /// Pages chosen when OK was accepted; cleared and rebuilt on each accepted OK.
        /// </summary>
        private TChlPageList FS2List;

        public FormChooseChl()
        {
            InitializeComponent();
            FS1List = new TChlPageList();
            FS2List = new TChlPageList();
            // A single click toggles a row's check without a separate select click first.
            lstList.CheckOnClick = true;

            VisiblePortName = false;
        }

        /// <summary>
        /// LoadChl reads this while it builds captions, so it has to be set before LoadChl for the
        /// port name to appear.
        /// </summary>
        public bool VisiblePortName
        {
            get;
            set;
        }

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

        private int GetSelectCount()
        {
            int cnt = 0;
            for (int i = 0; i < lstList.Items.Count; i++)
            {
                if (lstList.GetItemChecked(i))
                {
                    cnt++;
                }
            }
            return cnt;
        }

        /// <summary>
        /// OK proceeds only when at least one page was loaded; with SrcChl empty the dialog stays
        /// open and DestChl is left untouched.
        /// </summary>
        private bool CheckTJ()
        {
            bool rs = false;

            if (SrcChl.Count == 0)
                return rs;

            rs = true;

            return rs;
        }

        private void PutAllSelected(bool ACheck)
        {
            for (int i = 0; i < lstList.Items.Count; i++)
            {
                lstList.SetItemChecked(i, ACheck);
            }
        }

        /// <summary>
        /// Example: 3 rows with 2 checked gives cnt 2, so chkSelAll is cleared; an empty list gives
        /// 0 == 0 and leaves it checked.
        /// </summary>
        private void UpdateAllChk()
        {
            FbLockCtrl = true;
            try
            {
                int cnt = GetSelectCount();
                chkSelAll.Checked = cnt == lstList.Items.Count;
            }
            finally
            {
                FbLockCtrl = false;
            }
        }

        /// <summary>
        /// AOP=All/ON/OFF
        /// </summary>
        public void LoadChl(TChlPageList AList, int AOP, bool AllChk = true)
        {
            // AOP 0 takes every enabled page, 1 only pages with IsON, and 2 only pages without it;
            // any other value adds nothing. Pages are appended, so a second call keeps the pages
            // from the first.
            for (int i = 0; i < AList.Count; i++)
            {
                TChlPage page;
                page = AList[i];

                if (!page.Enabled)
                    continue;

                if (AOP == 0)
                {
                    SrcChl.Add(page);
                }
                else if (AOP == 1)
                {
                    if (page.IsON)
                    {
                        SrcChl.Add(page);
                    }
                }
                else if (AOP == 2)
                {
                    if (!page.IsON)
                    {
                        SrcChl.Add(page);
                    }
                }
            }

            // Rows are rebuilt from all of SrcChl, not just the pages added in this call, which
            // keeps row indexes equal to SrcChl indexes.
            lstList.Items.Clear();
            for (int i = 0; i < SrcChl.Count; i++)
            {
                TChlPage page = SrcChl[i];
                string caption;
                if (VisiblePortName)
                {
                    caption = page.DevID.GetCaption() + "(" + page.HostChl.PortName + ")";
                }
                else
                {
                    caption = page.DevID.GetCaption();
                }
                lstList.Items.Add(caption);
            }
            // With AllChk false, the freshly added rows stay unchecked.
            if (AllChk)
            {
                PutAllSelected(AllChk);
            }
            UpdateAllChk();
        }

        public void LoadChl_All(TChlPageList AList, bool AllChk = true)
        {
            LoadChl(AList, 0, AllChk);
        }

        public void LoadChl_OFF(TChlPageList AList, bool AllChk = true)
        {
            LoadChl(AList, 2, AllChk);
        }

        public void LoadChl_ON(TChlPageList AList, bool AllChk = true)
        {
            LoadChl(AList, 1, AllChk);
        }

        /// <summary>
        /// Appends to AList without clearing it, so the caller's existing entries stay.
        /// </summary>
        public void GetDestChl(TChlPageList AList)
        {
            for (int i = 0; i < DestChl.Count; i++)
            {
                AList.Add(DestChl[i]);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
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

        /// <summary>
        /// Recomputes the select-all box whenever the row selection changes.
        /// </summary>
        private void lstList_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateAllChk();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
                return;

            DestChl.Clear();
            for (int i = 0; i < lstList.Items.Count; i++)
            {
                if (lstList.GetItemChecked(i))
                {
                    DestChl.Add(SrcChl[i]);
                }
            }
            // If nothing is checked but a row is highlighted, that single row is taken, so OK
            // never yields an empty choice while a row is selected.
            if (DestChl.Count == 0 && lstList.SelectedIndex >= 0)
            {
                int index = lstList.SelectedIndex;
                DestChl.Add(SrcChl[index]);
            }

            // Cancel skips this step, leaving FIsUpdate and DestChl as they were.
            FIsUpdate = true;
            Close();
        }

        private void MgrData(bool ARead)
        {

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChooseChl));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lstList = new System.Windows.Forms.CheckedListBox();
            this.chkSelAll = new DevExpress.XtraEditors.CheckEdit();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lstList
            // 
            resources.ApplyResources(this.lstList, "lstList");
            this.lstList.FormattingEnabled = true;
            this.lstList.Name = "lstList";
            this.lstList.SelectedValueChanged += new System.EventHandler(this.lstList_SelectedValueChanged);
            this.lstList.DoubleClick += new System.EventHandler(this.lstList_DoubleClick);
            // 
            // chkSelAll
            // 
            resources.ApplyResources(this.chkSelAll, "chkSelAll");
            this.chkSelAll.Name = "chkSelAll";
            this.chkSelAll.Properties.Caption = resources.GetString("chkSelAll.Properties.Caption");
            this.chkSelAll.CheckStateChanged += new System.EventHandler(this.chkSelAll_CheckStateChanged);
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.lstList);
            this.pnlWork.Name = "pnlWork";
            // 
            // FormChooseChl
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.chkSelAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormChooseChl";
            ((System.ComponentModel.ISupportInitialize)(this.chkSelAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
