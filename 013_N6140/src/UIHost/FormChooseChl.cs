/*
 * Lets the user pick channels from a list. LoadChl fills SrcChannel with the enabled channels that
 * pass an on/off filter, then rebuilds the checked list so that row i always shows SrcChannel[i].
 * OK copies the checked rows' channels into DestChannel, which the caller reads directly or
 * through GetDestChl. The select-all box and the rows update each other, and FbLockCtrl stops the
 * box's handler from re-checking the rows while it is only being synced to them.
 */
namespace N6140.UIHost
{
    using System;
    using N6140.Host;
    using DevExpress.XtraEditors;
    using CPub;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class FormChooseChl : TCustomDlgFormV2
    {
        // Fields
        private bool FbLockCtrl;
        /// <summary>
        /// Channels offered as rows, in row order; LoadChl adds to it and never clears it.
        /// </summary>
        private TChlPageList FS1List;
        /// <summary>
        /// Channels chosen on OK; rebuilt on each OK.
        /// </summary>
        private TChlPageList FS2List;
        private IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private CheckedListBox lstList;
        private CheckEdit chkSelAll;
        private PanelControl pnlWork;

        // Methods
        public FormChooseChl()
        {
            this.InitializeComponent();
            this.FS1List = new TChlPageList();
            this.FS2List = new TChlPageList();
            // A single click toggles a row's check instead of only selecting the row.
            this.lstList.CheckOnClick = true;
            this.VisiblePortName = false;
        }

        public TChlPageList DestChannel
        {
            get
            {
                return this.FS2List;
            }
        }

        public TChlPageList SrcChannel
        {
            get
            {
                return this.FS1List;
            }
        }

        public bool VisiblePortName
        {
            get;
            set;
        }

        private int GetSelectCount()
        {
            int result = 0;
            for(int i = 0; i < this.lstList.Items.Count; i++)
            {
                if(this.lstList.GetItemChecked(i))
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// Without any source channel, OK does nothing and the dialog stays open.
        /// </summary>
        private bool CheckTJ()
        {
            bool result = false;

            if(this.SrcChannel.Count == 0)
                return result;
            
            result = true;

            return result;
        }

        private void PutAllSelected(bool ACheck)
        {
            for(int i = 0; i < this.lstList.Items.Count; i++)
            {
                this.lstList.SetItemChecked(i, ACheck);
            }
        }

        private void UpdateAllChk()
        {
            // Setting chkSelAll.Checked raises CheckStateChanged. Without the lock, unchecking one
            // of three rows would clear the box, and the box's handler would then uncheck all
            // rows.
            this.FbLockCtrl = true;
            try
            {
                int tmpV = this.GetSelectCount();
                // With 3 rows and 2 checked the box clears; with no rows, 0 == 0 and the box is
                // checked.
                this.chkSelAll.Checked = tmpV == this.lstList.Items.Count;
            }
            finally
            {
                this.FbLockCtrl = false;
            }
        }

        /// <summary>
        /// AOP 0 takes every enabled channel, 1 only those that are on, 2 only those that are off;
        /// any other value adds none. Disabled channels are always skipped.
        /// </summary>
        public void LoadChl(TChlPageList AList, int AOP, bool AllChk = true)
        {
            for(int i = 0; i < AList.Count; i++)
            {
                TChlPage tmpV = AList[i];
                if(tmpV.Enabled)
                {
                    if(AOP == 0)
                    {
                        this.SrcChannel.Add(tmpV);
                    }
                    else if(AOP == 1)
                    {
                        if(tmpV.IsON)
                            this.SrcChannel.Add(tmpV);
                    }
                    else if(AOP == 2)
                    {
                        if(!tmpV.IsON)
                            this.SrcChannel.Add(tmpV);
                    }
                }
            }

            // Rebuilt from the whole SrcChannel, so row index and channel index stay equal.
            this.lstList.Items.Clear();
            for(int i = 0; i < this.SrcChannel.Count; i++)
            {
                TChlPage tmpV = this.SrcChannel[i];
                string tmpV1;

                if(this.VisiblePortName)
                    tmpV1 = tmpV.DevID.GetCaption() + "(" + tmpV.HostChl.PortName + ")";
                else
                    tmpV1 = tmpV.DevID.GetCaption();
                this.lstList.Items.Add(tmpV1);
            }

            // With AllChk false the rows stay unchecked, because they were just re-added.
            if(AllChk)
            {
                this.PutAllSelected(AllChk);
            }
            this.UpdateAllChk();
        }

        public void GetDestChl(TChlPageList AList)
        {
            for(int i = 0; i < this.DestChannel.Count; i++)
            {
                AList.Add(this.DestChannel[i]);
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
            // Ignores the box changes that UpdateAllChk makes itself.
            if(this.FbLockCtrl)
                return;

            this.PutAllSelected(this.chkSelAll.Checked);
        }

        private void lstList_SelectedValueChanged(object sender, EventArgs e)
        {
            this.UpdateAllChk();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if(!this.CheckTJ())
                return;

            this.DestChannel.Clear();
            for(int i = 0; i < this.lstList.Items.Count; i++)
            {
                if(this.lstList.GetItemChecked(i))
                {
                    this.DestChannel.Add(this.SrcChannel[i]);
                }
            }

            //如果都没选择，选择排在第一个被选中的
            if(this.DestChannel.Count == 0)
            {
                // Nothing checked falls back to the highlighted row; with no highlighted row,
                // DestChannel stays empty.
                if(this.lstList.SelectedIndex >= 0)
                {
                    int tmpV = this.lstList.SelectedIndex;
                    this.DestChannel.Add(this.SrcChannel[tmpV]);
                }
            }

            // Marks the dialog as accepted even when DestChannel is empty.
            base.FIsUpdate = true;

            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            lstList = new System.Windows.Forms.CheckedListBox();
            chkSelAll = new DevExpress.XtraEditors.CheckEdit();
            pnlWork = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)chkSelAll.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlWork).BeginInit();
            pnlWork.SuspendLayout();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.Location = new System.Drawing.Point(219, 456);
            btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "取消";
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(136, 456);
            btnOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 8;
            btnOK.Text = "确定";
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // lstList
            // 
            lstList.Dock = System.Windows.Forms.DockStyle.Fill;
            lstList.FormattingEnabled = true;
            lstList.IntegralHeight = false;
            lstList.Location = new System.Drawing.Point(2, 2);
            lstList.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            lstList.Name = "lstList";
            lstList.Size = new System.Drawing.Size(280, 428);
            lstList.TabIndex = 10;
            lstList.SelectedValueChanged += new System.EventHandler(lstList_SelectedValueChanged);
            lstList.DoubleClick += new System.EventHandler(lstList_DoubleClick);
            // 
            // chkSelAll
            // 
            chkSelAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chkSelAll.Location = new System.Drawing.Point(11, 458);
            chkSelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            chkSelAll.Name = "chkSelAll";
            chkSelAll.Properties.Caption = "全选";
            chkSelAll.Size = new System.Drawing.Size(74, 19);
            chkSelAll.TabIndex = 11;
            chkSelAll.CheckStateChanged += new System.EventHandler(chkSelAll_CheckStateChanged);
            // 
            // pnlWork
            // 
            pnlWork.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlWork.Controls.Add(lstList);
            pnlWork.Location = new System.Drawing.Point(10, 9);
            pnlWork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pnlWork.Name = "pnlWork";
            pnlWork.Size = new System.Drawing.Size(284, 432);
            pnlWork.TabIndex = 12;
            // 
            // FormChooseChl
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            ClientSize = new System.Drawing.Size(304, 487);
            Controls.Add(pnlWork);
            Controls.Add(chkSelAll);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            Name = "FormChooseChl";
            Text = "选择通道";
            ((System.ComponentModel.ISupportInitialize)chkSelAll.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlWork).EndInit();
            pnlWork.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
