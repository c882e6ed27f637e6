/*
 * Edits the turn-on voltage, its lock flag and the turn-off voltage for one or more channels.
 * PutChl sets the channel list and shows the first channel's current values, read under the lock.
 * PutOK checks the inputs against the first channel's voltage range, then writes the three
 * registers to each channel in turn under that channel's port lock. OK closes the dialog only
 * after every channel has taken the values; Apply writes and keeps it open. FIsUpdate is set only
 * on full success, and no mode is set and no channel is started.
 */
using System;
using System.Windows.Forms;
using CPub;
using FenveDor;
using DevExpress.XtraEditors;
using N6900.Host;
using N6900.APIInstrument;

namespace N6900.UIHost
{
    /// <summary>
    /// MF_DevVOnOff
    /// 开启电压(49)、开启电压锁定(50)、关闭电压(51)
    /// </summary>
    internal class FormMFDevVOnOff : TCustomDlgFormV2, IFormProp
    {
        private TChlPageList FChlList;

        private TableLayoutPanel pnlWork;
        private LabelControl lblVON;
        private TextEdit edtVON;
        private LabelControl lblVONLock;
        private ComboBoxEdit cbbVONLock;
        private LabelControl lblVOFF;
        private TextEdit edtVOFF;
        private SimpleButton btnOK;
        private SimpleButton btnApply;
        private SimpleButton btnCancel;

        public FormMFDevVOnOff()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            // With AKH true the volt unit caption comes back in its bracketed form and is appended
            // to the label text.
            lblVON.Text += G_AppGlobal.GetDWV(true);
            lblVOFF.Text += G_AppGlobal.GetDWV(true);
            // Index 0 is unlocked and 1 locked, the value written to register 50.
            cbbVONLock.Properties.Items.Add("OFF");
            cbbVONLock.Properties.Items.Add("ON");
            this.PutLabelHint();
        }

        public void PutMF(TDevPropFunc AMF)
        {
            this.Text = NAPIConst.GetDevPropLongStr(AMF);
        }

        /// <summary>
        /// A list replaces a single channel; the values shown are read from the first channel.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            if (AChl != null)
            {
                FChlList.Clear();
                FChlList.Add(AChl);
            }
            if (AList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }
            if (FChlList.Count == 1)
            {
                this.Text = this.Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            }
            if (FChlList.Count > 0)
            {
                ReadValue(FChlList[0]);
            }
        }

        private void ReadValue(TChlPage AChl)
        {
            double AValue;
            int ALock;
            if (AChl.HostChl.ReadFloatLock(NAPIConst.C_RegAddr_f_VON, out AValue)) TAppDevExpress.PutEditValue(AValue, edtVON, 2);
            // A lock value outside 0..1, or a failed read, leaves the combo as it was, so a fresh
            // dialog stays unselected and TryCheckTJ refuses it until the user picks OFF or ON.
            if (AChl.HostChl.ReadIntegerLock(NAPIConst.C_RegAddr_n_VONLock, out ALock) && ALock >= 0 && ALock <= 1) cbbVONLock.SelectedIndex = ALock;
            if (AChl.HostChl.ReadFloatLock(NAPIConst.C_RegAddr_f_VOFF, out AValue)) TAppDevExpress.PutEditValue(AValue, edtVOFF, 2);
        }

        /// <summary>
        /// Ranges come from the first channel; the check stops at the first failing field.
        /// </summary>
        public bool TryCheckTJ(ref string AHint)
        {
            // Reads FChlList[0], so the list must not be empty; PutOK checks that before calling
            // here.
            THostChlRange VR = FChlList[0].HostChl.RangeConfig;
            string AErr;
            if (!VR.InRangeV(TAppDevExpress.GetEdtValue(edtVON), out AErr)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblVON), AErr); return false; }
            // The lock choice has no range to check, only that one of its two entries is selected.
            if (cbbVONLock.SelectedIndex < 0) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblVONLock)); return false; }
            if (!VR.InRangeV(TAppDevExpress.GetEdtValue(edtVOFF), out AErr)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblVOFF), AErr); return false; }
            return true;
        }

        /// <summary>
        /// Writes each field to the register it was read from, channel by channel; the first failed
        /// write ends with a message, and channels before it keep the new values.
        /// </summary>
        public bool PutOK()
        {
            string AHint = "";
            // This check comes before TryCheckTJ, which indexes the first channel.
            if (FChlList.Count == 0) return false;
            if (!TryCheckTJ(ref AHint))
            {
                PublicSys.InfMsg(AHint);
                return false;
            }
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPage AChl = FChlList[i];
                string AErr = "";
                Label AFailed = null;
                AChl.HostChl.LockPort();
                try
                {
                    // The else-if chain stops at the first failed write: AErr then holds that
                    // write's error, and the registers after it stay unwritten on this channel.
                    if (!AChl.HostChl.WriteFloat(NAPIConst.C_RegAddr_f_VON, TAppDevExpress.GetEdtValue(edtVON), out AErr)) AFailed = lblVON;
                    else if (!AChl.HostChl.WriteInt(NAPIConst.C_RegAddr_n_VONLock, cbbVONLock.SelectedIndex, out AErr)) AFailed = lblVONLock;
                    else if (!AChl.HostChl.WriteFloat(NAPIConst.C_RegAddr_f_VOFF, TAppDevExpress.GetEdtValue(edtVOFF), out AErr)) AFailed = lblVOFF;
                }
                finally
                {
                    AChl.HostChl.UnlockPort();
                }
                if (AFailed != null)
                {
                    PublicSys.InfMsg(AChl.DevID.GetCaption() + "," + GetLabelHint(AFailed) + "," + TAppPublic.C_Error + PubTypes.NewLines + AErr);
                    return false;
                }
            }
            FIsUpdate = true;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PutOK()) Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The result is not used: a failure has already shown its message, and the dialog
            // stays open either way so the values can be corrected and applied again to every
            // channel.
            PutOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        DialogResult IFormProp.ShowDialog()
        {
            // The explicit IFormProp member lets a caller holding only the interface open the form
            // modally.
            return this.ShowDialog();
        }

        private void InitializeComponent()
        {
            pnlWork = new TableLayoutPanel();
            lblVON = new LabelControl();
            edtVON = new TextEdit();
            lblVONLock = new LabelControl();
            cbbVONLock = new ComboBoxEdit();
            lblVOFF = new LabelControl();
            edtVOFF = new TextEdit();
            btnOK = new SimpleButton();
            btnApply = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            // 
            // pnlWork
            // 
            pnlWork.ColumnCount = 2;
            pnlWork.Location = new System.Drawing.Point(12, 12);
            pnlWork.Name = "pnlWork";
            pnlWork.Size = new System.Drawing.Size(330, 128);
            pnlWork.Controls.Add(lblVON, 0, 0);
            pnlWork.Controls.Add(edtVON, 1, 0);
            pnlWork.Controls.Add(lblVONLock, 0, 1);
            pnlWork.Controls.Add(cbbVONLock, 1, 1);
            pnlWork.Controls.Add(lblVOFF, 0, 2);
            pnlWork.Controls.Add(edtVOFF, 1, 2);
            lblVON.Name = "lblVON";
            lblVON.Text = "开启电压";
            lblVON.AutoSize = true;
            edtVON.Name = "edtVON";
            lblVONLock.Name = "lblVONLock";
            lblVONLock.Text = "开启电压锁定";
            lblVONLock.AutoSize = true;
            cbbVONLock.Name = "cbbVONLock";
            lblVOFF.Name = "lblVOFF";
            lblVOFF.Text = "关闭电压";
            lblVOFF.AutoSize = true;
            edtVOFF.Name = "edtVOFF";
            // 
            // btnOK, btnApply, btnCancel
            // 
            btnOK.Location = new System.Drawing.Point(105, 150);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnApply.Location = new System.Drawing.Point(186, 150);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(75, 23);
            btnApply.Text = "应用";
            btnApply.Click += new EventHandler(btnApply_Click);
            btnCancel.Location = new System.Drawing.Point(267, 150);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // FormMFDevVOnOff
            // 
            ClientSize = new System.Drawing.Size(354, 185);
            Controls.Add(pnlWork);
            Controls.Add(btnOK);
            Controls.Add(btnApply);
            Controls.Add(btnCancel);
            Name = "FormMFDevVOnOff";
            ResumeLayout(false);
        }
    }
}
