/*
 * Shows the sampling interval and the MultiPort flag, reads them when the form opens and writes
 * them back only after OK passes validation. The interval comes from TAppPublic.GetSpeedCLK and
 * the flag from the ini file; saving goes through PutSpeedCLK and G_AppGlobal.PutMultiPort.
 * FIsUpdate is set only on a saved OK, so the caller can tell a save from Cancel or a plain close.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CPub;
using FenveDor;

namespace N8350.Config
{
    /// <summary>
    /// 高级设置: the polling interval and [Common] MultiPort (one port per card, on port
    /// 7000 + SysID). Both can be changed only while the host is disconnected; MultiPort is read
    /// again at the next start (G_AppGlobal.LoadObj).
    /// </summary>
    internal class FormConfigAdv : TCustomDlgFormV2
    {
        public FormConfigAdv()
        {
            InitializeComponent();
            PutLabelHint();
            lblSleepCLK.Text = PubTypes.PutReplaceDWCaption(lblSleepCLK.Text, "([TMS])");
            // The values are loaded first and the edits are then locked while the host is
            // connected; OK still writes both back, unchanged.
            MgrData(true);
            bool LEdit = !G_AppGlobal.AfxHostObj.Connected;
            edtSleepCLK.Enabled = LEdit;
            chkEnabledMultiPort.Enabled = LEdit;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        private void MgrData(bool ARead)
        {
            if (ARead)
            {
                edtSleepCLK.Value = TAppPublic.GetSpeedCLK();
                // Only a stored 1 counts as checked; a missing key reads as 0.
                chkEnabledMultiPort.Checked = PublicSys.ReadIniInt("Common", "MultiPort", 0) == 1;
            }
            else
            {
                TAppPublic.PutSpeedCLK(Convert.ToInt32(edtSleepCLK.Value));
                G_AppGlobal.PutMultiPort(chkEnabledMultiPort.Checked);
            }
        }

        private bool CheckTJ()
        {
            // Only a negative interval is refused, so 0 passes; the message names the label and
            // appends the shared error text.
            if (edtSleepCLK.Value < 0)
            {
                StringBuilder S = new StringBuilder();
                S.AppendLine(GetLabelHint(lblSleepCLK));
                S.Append(TAppPublic.C_Error);
                PublicSys.InfMsg(S.ToString());
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
                return;
            // Validation runs before any write, so a refused value leaves the stored settings as
            // they were.
            MgrData(false);
            FIsUpdate = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblSleepCLK = new DevExpress.XtraEditors.LabelControl();
            this.edtSleepCLK = new DevExpress.XtraEditors.SpinEdit();
            this.chkEnabledMultiPort = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblSleepCLK
            // 
            this.lblSleepCLK.Location = new System.Drawing.Point(16, 19);
            this.lblSleepCLK.Name = "lblSleepCLK";
            this.lblSleepCLK.Size = new System.Drawing.Size(120, 14);
            this.lblSleepCLK.Text = "采样间隔";
            // 
            // edtSleepCLK
            // 
            this.edtSleepCLK.Location = new System.Drawing.Point(150, 16);
            this.edtSleepCLK.Name = "edtSleepCLK";
            this.edtSleepCLK.Size = new System.Drawing.Size(100, 20);
            // 
            // chkEnabledMultiPort
            // 
            this.chkEnabledMultiPort.Location = new System.Drawing.Point(16, 50);
            this.chkEnabledMultiPort.Name = "chkEnabledMultiPort";
            this.chkEnabledMultiPort.Size = new System.Drawing.Size(234, 19);
            this.chkEnabledMultiPort.Text = "每卡一个端口";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(94, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(175, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            // 
            // FormConfigAdv
            // 
            this.ClientSize = new System.Drawing.Size(266, 126);
            this.Controls.Add(this.lblSleepCLK);
            this.Controls.Add(this.edtSleepCLK);
            this.Controls.Add(this.chkEnabledMultiPort);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormConfigAdv";
            this.Text = "高级设置";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblSleepCLK;
        private DevExpress.XtraEditors.SpinEdit edtSleepCLK;
        private DevExpress.XtraEditors.CheckEdit chkEnabledMultiPort;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
