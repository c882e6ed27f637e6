/*
 * A dialog that shows the polling interval and the multi-port setting, locks both editors while
 * the host is connected, and saves them only when OK passes validation. MgrData(true) fills the
 * editors in the constructor. MgrData(false) writes them back on OK, after which FIsUpdate tells
 * the caller something changed.
 */
using System;
using System.Drawing;
using System.Text;
using CPub;
using FenveDor;

namespace ALSAVIA.Config
{
    /// <summary>
    /// 高级配置: the polling interval (TAppPublic speed clock) and the multi-port choice
    /// ([Common] MultiPort, read by THostObj at the next start). Neither can change while the host
    /// is connected.
    /// </summary>
    internal class FormConfigAdv : TCustomDlgFormV2
    {
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private System.Windows.Forms.Label lblSleepCLK;
        private DevExpress.XtraEditors.SpinEdit edtSleepCLK;
        private DevExpress.XtraEditors.CheckEdit chkMultiPort;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FormConfigAdv()
        {
            InitializeComponent();
            G_AppGlobal.Lang.ReadForm(this, "", false);
            base.PutLabelHint();
            // Appends the unit caption after ReadForm has set the label's language text, so the
            // translated label still shows the unit.
            lblSleepCLK.Text = lblSleepCLK.Text + PubTypes.PutReplaceDWCaption("([TMS])", "");
            MgrData(true);
            if (G_AppGlobal.AfxHostObj.Connected)
            {
                edtSleepCLK.Enabled = false;
                chkMultiPort.Enabled = false;
            }
        }

        void MgrData(bool ARead)
        {
            if (ARead)
            {
                edtSleepCLK.Value = TAppPublic.GetSpeedCLK();
                chkMultiPort.Checked = G_AppGlobal.MultiPort;
            }
            else
            {
                TAppPublic.PutSpeedCLK(Convert.ToInt32(edtSleepCLK.Value));
                G_AppGlobal.PutMultiPort(chkMultiPort.Checked);
            }
        }

        /// <summary>
        /// Only a negative interval is rejected; zero passes. The message is the label's hint text
        /// followed by the common error text.
        /// </summary>
        bool CheckTJ()
        {
            if (edtSleepCLK.Value < 0)
            {
                StringBuilder LzInfo = new StringBuilder();
                LzInfo.AppendLine(base.GetLabelHint(lblSleepCLK));
                LzInfo.Append(TAppPublic.C_Error);
                PublicSys.InfMsg(LzInfo.ToString());
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
            {
                return;
            }
            MgrData(false);
            FIsUpdate = true;
            Close();
        }

        /// <summary>
        /// Closes without calling MgrData(false) and leaves FIsUpdate as it was, so nothing is
        /// stored.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.lblSleepCLK = new System.Windows.Forms.Label();
            this.edtSleepCLK = new DevExpress.XtraEditors.SpinEdit();
            this.chkMultiPort = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblSleepCLK.Location = new Point(12, 16);
            this.lblSleepCLK.Name = "lblSleepCLK";
            this.lblSleepCLK.Size = new Size(120, 14);
            this.lblSleepCLK.Text = "通信间隔";
            this.edtSleepCLK.Location = new Point(140, 12);
            this.edtSleepCLK.Name = "edtSleepCLK";
            this.edtSleepCLK.Size = new Size(110, 20);
            this.chkMultiPort.Location = new Point(12, 46);
            this.chkMultiPort.Name = "chkMultiPort";
            this.chkMultiPort.Size = new Size(238, 19);
            this.chkMultiPort.Text = "多端口";
            this.pnlWork.Controls.Add(this.lblSleepCLK);
            this.pnlWork.Controls.Add(this.edtSleepCLK);
            this.pnlWork.Controls.Add(this.chkMultiPort);
            this.pnlWork.Location = new Point(10, 9);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new Size(274, 80);
            this.btnOK.Location = new Point(126, 98);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(209, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(294, 131);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormConfigAdv";
            this.Text = "高级配置";
            this.ResumeLayout(false);
        }
    }
}
