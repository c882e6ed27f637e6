/*
 * A dialog that shows four protection values read from one channel's device and writes the edited
 * values to one or more channels. PutChl fills the channel list and the fields from its first
 * entry. TryCheckTJ checks the fields against that first channel's RangeConfig. PutOK writes all
 * four fields to every channel in the list, holding the channel's port lock. OK writes and closes
 * only on success, Apply writes and stays open, and Cancel closes without writing.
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
    /// MF_DevProtect
    /// 设备的保护参数: 过压(53)、过流(54)、过功率(55)保护值与短路强度(17)
    /// </summary>
    internal class FormMFDevProtect : TCustomDlgFormV2, IFormProp
    {
        /// <summary>
        /// Channels that PutOK writes to, refilled by PutChl; entry 0 supplies both the values
        /// shown and the ranges used in the check.
        /// </summary>
        private TChlPageList FChlList;

        private TableLayoutPanel pnlWork;
        private LabelControl lblOVP;
        private TextEdit edtOVP;
        private LabelControl lblOCP;
        private TextEdit edtOCP;
        private LabelControl lblOPP;
        private TextEdit edtOPP;
        private LabelControl lblDLXD;
        private TextEdit edtDLXD;
        private SimpleButton btnOK;
        private SimpleButton btnApply;
        private SimpleButton btnCancel;

        public FormMFDevProtect()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            lblOVP.Text += G_AppGlobal.GetDWV(true);
            lblOCP.Text += G_AppGlobal.GetDWA(true);
            lblOPP.Text += G_AppGlobal.GetDWP(true);
            // The short-circuit label gets the same suffix as the current label because its value
            // is checked with InRangeA too.
            lblDLXD.Text += G_AppGlobal.GetDWA(true);
            this.PutLabelHint();
        }

        public void PutMF(TDevPropFunc AMF)
        {
            // This replaces the whole caption, so PutMF must run before PutChl or the "[device]"
            // suffix that PutChl appends is lost.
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
            // When both arguments are given, the list wins because it clears the single channel
            // added just above.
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
            // A field is filled only when its read succeeds; a failed read leaves that field as it
            // was.
            if (AChl.HostChl.ReadFloatLock(NAPIConst.C_RegAddr_f_OVP, out AValue)) TAppDevExpress.PutEditValue(AValue, edtOVP, 2);
            if (AChl.HostChl.ReadFloatLock(NAPIConst.C_RegAddr_f_OCP, out AValue)) TAppDevExpress.PutEditValue(AValue, edtOCP, 2);
            if (AChl.HostChl.ReadFloatLock(NAPIConst.C_RegAddr_f_OPP, out AValue)) TAppDevExpress.PutEditValue(AValue, edtOPP, 2);
            if (AChl.HostChl.ReadFloatLock(NAPIConst.C_RegAddr_f_DLXD, out AValue)) TAppDevExpress.PutEditValue(AValue, edtDLXD, 2);
        }

        /// <summary>
        /// Ranges come from the first channel; the check stops at the first failing field.
        /// </summary>
        public bool TryCheckTJ(ref string AHint)
        {
            // Index 0 is read without a check, so the list must not be empty; PutOK tests this
            // before calling.
            THostChlRange VR = FChlList[0].HostChl.RangeConfig;
            string AErr;
            if (!VR.InRangeV(TAppDevExpress.GetEdtValue(edtOVP), out AErr)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblOVP), AErr); return false; }
            if (!VR.InRangeA(TAppDevExpress.GetEdtValue(edtOCP), out AErr)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblOCP), AErr); return false; }
            if (!VR.InRangeP(TAppDevExpress.GetEdtValue(edtOPP), out AErr)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblOPP), AErr); return false; }
            // The short-circuit field is checked against the current range (InRangeA), not a range
            // of its own.
            if (!VR.InRangeA(TAppDevExpress.GetEdtValue(edtDLXD), out AErr)) { AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblDLXD), AErr); return false; }
            return true;
        }

        /// <summary>
        /// Writes each field to the register it was read from, channel by channel; the first failed
        /// write ends with a message, and channels before it keep the new values.
        /// </summary>
        public bool PutOK()
        {
            string AHint = "";
            // An empty list fails silently, with no message.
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
                // One lock covers all four writes of a channel; finally releases it even if a
                // write throws.
                AChl.HostChl.LockPort();
                try
                {
                    // The else-if chain stops at the channel's first failed write, and registers
                    // written before it keep their new values.
                    if (!AChl.HostChl.WriteFloat(NAPIConst.C_RegAddr_f_OVP, TAppDevExpress.GetEdtValue(edtOVP), out AErr)) AFailed = lblOVP;
                    else if (!AChl.HostChl.WriteFloat(NAPIConst.C_RegAddr_f_OCP, TAppDevExpress.GetEdtValue(edtOCP), out AErr)) AFailed = lblOCP;
                    else if (!AChl.HostChl.WriteFloat(NAPIConst.C_RegAddr_f_OPP, TAppDevExpress.GetEdtValue(edtOPP), out AErr)) AFailed = lblOPP;
                    else if (!AChl.HostChl.WriteFloat(NAPIConst.C_RegAddr_f_DLXD, TAppDevExpress.GetEdtValue(edtDLXD), out AErr)) AFailed = lblDLXD;
                }
                finally
                {
                    AChl.HostChl.UnlockPort();
                }
                if (AFailed != null)
                {
                    // The message names the device, the field's label hint and the error text
                    // returned by WriteFloat.
                    PublicSys.InfMsg(AChl.DevID.GetCaption() + "," + GetLabelHint(AFailed) + "," + TAppPublic.C_Error + PubTypes.NewLines + AErr);
                    return false;
                }
            }
            // FIsUpdate is set only after every channel took all four values.
            FIsUpdate = true;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PutOK()) Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply ignores the result; the dialog stays open either way.
            PutOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        DialogResult IFormProp.ShowDialog()
        {
            return this.ShowDialog();
        }

        private void InitializeComponent()
        {
            pnlWork = new TableLayoutPanel();
            lblOVP = new LabelControl();
            edtOVP = new TextEdit();
            lblOCP = new LabelControl();
            edtOCP = new TextEdit();
            lblOPP = new LabelControl();
            edtOPP = new TextEdit();
            lblDLXD = new LabelControl();
            edtDLXD = new TextEdit();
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
            pnlWork.Controls.Add(lblOVP, 0, 0);
            pnlWork.Controls.Add(edtOVP, 1, 0);
            pnlWork.Controls.Add(lblOCP, 0, 1);
            pnlWork.Controls.Add(edtOCP, 1, 1);
            pnlWork.Controls.Add(lblOPP, 0, 2);
            pnlWork.Controls.Add(edtOPP, 1, 2);
            pnlWork.Controls.Add(lblDLXD, 0, 3);
            pnlWork.Controls.Add(edtDLXD, 1, 3);
            lblOVP.Name = "lblOVP";
            lblOVP.Text = "过压保护值";
            lblOVP.AutoSize = true;
            edtOVP.Name = "edtOVP";
            lblOCP.Name = "lblOCP";
            lblOCP.Text = "过流保护值";
            lblOCP.AutoSize = true;
            edtOCP.Name = "edtOCP";
            lblOPP.Name = "lblOPP";
            lblOPP.Text = "过功率保护值";
            lblOPP.AutoSize = true;
            edtOPP.Name = "edtOPP";
            lblDLXD.Name = "lblDLXD";
            lblDLXD.Text = "短路强度";
            lblDLXD.AutoSize = true;
            edtDLXD.Name = "edtDLXD";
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
            // FormMFDevProtect
            // 
            ClientSize = new System.Drawing.Size(354, 185);
            Controls.Add(pnlWork);
            Controls.Add(btnOK);
            Controls.Add(btnApply);
            Controls.Add(btnCancel);
            Name = "FormMFDevProtect";
            ResumeLayout(false);
        }
    }
}
