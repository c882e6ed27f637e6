/*
 * A dialog that edits how many SEQ files a TSEQMgr holds. MgrData(true) loads the manager's count
 * into the spin edit, and OK closes only when that count passes TryCheckTJ. MgrData(false) then
 * rebuilds the manager's list to the count shown.
 */
using System;
using System.Windows.Forms;
using CPub;
using FenveDor;
using DevExpress.XtraEditors;
using N6900.APIInstrument;

namespace N6900.UIHost.SEQ
{
    /// <summary>
    /// The number of sequence files (1 to NAPIConst_SEQ.SEQFile_Max); on OK the manager's list is
    /// rebuilt to that count (TSEQMgr.ReCreateList).
    /// </summary>
    internal class FormSEQFileConfig : TCustomDlgFormV2
    {
        private LabelControl lblFileCount;
        private SpinEdit edtFileCount;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public FormSEQFileConfig()
        {
            InitializeComponent();
            this.PutLabelHint();
        }

        /// <summary>
        /// ARead shows the manager's file count; otherwise the list is rebuilt to the count shown.
        /// </summary>
        public void MgrData(bool ARead, TSEQMgr AMgr)
        {
            if (ARead)
            {
                edtFileCount.Text = AMgr.FileCount.ToString();
            }
            else
            {
                // Not range-checked here; it relies on OK having passed TryCheckTJ before the
                // count is applied.
                AMgr.ReCreateList(FileCount);
            }
        }

        public int FileCount
        {
            // An edit that does not hold an integer gives -99, which is below the minimum of 1, so
            // TryCheckTJ rejects it.
            get { return TAppDevExpress.GetEdtValueInt(edtFileCount, -99); }
        }

        public bool TryCheckTJ(ref string AHint)
        {
            string AErr = "";
            if (!G_AppGlobal.InRange(FileCount, NAPIConst_SEQ.SEQFile_Min, NAPIConst_SEQ.SEQFile_Max, ref AErr))
            {
                // The message puts the label's hint text together with the range error that
                // InRange reported.
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblFileCount), AErr);
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string AHint = "";
            if (!TryCheckTJ(ref AHint))
            {
                PublicSys.InfMsg(AHint);
                return;
            }
            // Only a valid OK sets FIsUpdate; Cancel closes with it unchanged.
            FIsUpdate = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lblFileCount = new LabelControl();
            edtFileCount = new SpinEdit();
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            lblFileCount.Location = new System.Drawing.Point(16, 19);
            lblFileCount.Name = "lblFileCount";
            lblFileCount.Text = "SEQ文件数";
            edtFileCount.Location = new System.Drawing.Point(120, 16);
            edtFileCount.Name = "edtFileCount";
            edtFileCount.Size = new System.Drawing.Size(100, 20);
            btnOK.Location = new System.Drawing.Point(64, 56);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new System.Drawing.Point(145, 56);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            ClientSize = new System.Drawing.Size(240, 92);
            Controls.Add(lblFileCount);
            Controls.Add(edtFileCount);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Name = "FormSEQFileConfig";
            Text = "SEQ";
            ResumeLayout(false);
        }
    }
}
