/*
 * Sends voltage and current set values to one or more channels from a dialog. PutChl fills the
 * channel list and loads the first channel's saved values into the edits. OK and Apply both run
 * PutOK, which validates against the first channel's ranges, writes each channel through its host
 * port and saves the typed text. Only then does it start the test on channels whose IsInput() is
 * false. OK closes only on success; Apply never closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CPub;
using FenveDor;
using N3918.Host;

namespace N3918.UIHost
{
    /// <summary>
    /// 输出控制: 电压设定值写入寄存器4, 电流设定值写入寄存器6, 并保存到各通道, 然后打开未输出的通道
    /// </summary>
    internal class FormMFPower : CPub.TCustomDlgFormV2, IFormMFInterface
    {
        /// <summary>
        /// Each number serves twice: as the device register in WriteFloat and as the key for the
        /// value saved on the channel.
        /// </summary>
        public const int C_RegSetV = 4;
        public const int C_RegSetA = 6;

        /// <summary>
        /// The channels acted on. While it is empty CheckTJ fails, so OK and Apply do nothing.
        /// </summary>
        private TChlPageList FChlList;

        private IContainer components;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private SimpleButton btnApply;
        private PanelControl pnlWork;
        private LabelControl lblSetV;
        private LabelControl lblSetA;
        private TextEdit edtSetV;
        private TextEdit edtSetA;

        public FormMFPower()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            lblSetV.Text = lblSetV.Text + TAppPublic.GetVDW(true);
            lblSetA.Text = lblSetA.Text + TAppPublic.GetADW(true);
            PutLabelHint();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PutOK())
            {
                Close();
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            PutOK();
        }

        /// <summary>
        /// The first channel's ranges decide what is valid for all channels; -99 is used when a
        /// field cannot be read, which makes an empty field fail the checks.
        /// </summary>
        private bool CheckTJ()
        {
            if (FChlList.Count == 0)
            {
                return false;
            }
            THostChl c0 = FChlList[0].HostChl;
            double vV = TAppDevExpress.GetEdtValue(edtSetV, -99);
            if (!c0.FVRange.IsRange(vV))
            {
                // The message shows the label text and the range joined by a tilde, e.g. Min 0 and
                // Max 30 give 0~30.
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetV), c0.FVRange.Min + "~" + c0.FVRange.Max));
                return false;
            }
            double vA = TAppDevExpress.GetEdtValue(edtSetA, -99);
            if (!c0.FIRange.IsRange(vA))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetA), c0.FIRange.Min + "~" + c0.FIRange.Max));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads or writes one channel's saved settings, kept under the register numbers.
        /// </summary>
        private void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                // A channel with nothing saved shows 0 in both fields.
                edtSetV.Text = AChl.ReadRegValue(C_RegSetV, "0");
                edtSetA.Text = AChl.ReadRegValue(C_RegSetA, "0");
            }
            else
            {
                // The typed text is saved, not the parsed number, so the next read shows it as
                // entered.
                AChl.WriteRegValue(C_RegSetV, edtSetV.Text);
                AChl.WriteRegValue(C_RegSetA, edtSetA.Text);
            }
        }

        /// <summary>
        /// If both arguments are given, AList wins. The saved values come from the first channel.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            FChlList.Clear();
            if (AChl != null)
            {
                FChlList.Add(AChl);
            }
            if (AList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }
            if (FChlList.Count == 1)
            {
                // The caption goes into the title only when there is a single channel.
                Text = Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            }
            if (FChlList.Count > 0)
            {
                MgrData(true, FChlList[0]);
            }
        }

        private bool PutCmd(TChlPage AChl, out string AErrStr)
        {
            // The edits are read again here rather than passed from CheckTJ; an unreadable field
            // becomes -99.
            double vV = TAppDevExpress.GetEdtValue(edtSetV, -99);
            double vA = TAppDevExpress.GetEdtValue(edtSetA, -99);
            // UnlockPort runs even if a write throws.
            AChl.HostChl.LockPort();
            try
            {
                // The && stops after a failed voltage write, so the current is not sent and
                // AErrStr holds the voltage error.
                return AChl.HostChl.WriteFloat(C_RegSetV, vV, out AErrStr)
                    && AChl.HostChl.WriteFloat(C_RegSetA, vA, out AErrStr);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// Every channel receives its set values and has them saved before any channel is
        /// started, so a failure part way through starts nothing.
        /// </summary>
        private bool PutOK()
        {
            if (CheckTJ() == false)
            {
                return false;
            }
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPage cp = FChlList[i];
                string vErrInfo;
                // On failure the loop stops. With three channels and the second failing, the first
                // is written and saved, the third is untouched and no channel is started.
                if (PutCmd(cp, out vErrInfo) == false)
                {
                    PublicSys.InfMsg(cp.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + vErrInfo);
                    return false;
                }
                MgrData(false, cp);
            }
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].IsInput() == false)
                {
                    FChlList[i].StartTest();
                }
            }
            // Set only after every channel was written and the starts were issued.
            FIsUpdate = true;
            return true;
        }

        /// <summary>
        /// Lets code holding IFormMFInterface open this form modally through Form.ShowDialog.
        /// </summary>
        DialogResult IFormMFInterface.ShowDialog()
        {
            return ShowDialog();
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
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            btnApply = new SimpleButton();
            pnlWork = new PanelControl();
            lblSetV = new LabelControl();
            lblSetA = new LabelControl();
            edtSetV = new TextEdit();
            edtSetA = new TextEdit();
            ((ISupportInitialize)pnlWork).BeginInit();
            pnlWork.SuspendLayout();
            SuspendLayout();
            // 
            // pnlWork
            // 
            pnlWork.Controls.Add(lblSetV);
            pnlWork.Controls.Add(edtSetV);
            pnlWork.Controls.Add(lblSetA);
            pnlWork.Controls.Add(edtSetA);
            pnlWork.Location = new System.Drawing.Point(10, 10);
            pnlWork.Name = "pnlWork";
            pnlWork.Size = new System.Drawing.Size(300, 90);
            // 
            // lblSetV
            // 
            lblSetV.Location = new System.Drawing.Point(15, 18);
            lblSetV.Name = "lblSetV";
            lblSetV.Size = new System.Drawing.Size(100, 14);
            lblSetV.Text = "电压设定值";
            // 
            // edtSetV
            // 
            edtSetV.Location = new System.Drawing.Point(130, 15);
            edtSetV.Name = "edtSetV";
            edtSetV.Size = new System.Drawing.Size(150, 20);
            edtSetV.TabIndex = 0;
            // 
            // lblSetA
            // 
            lblSetA.Location = new System.Drawing.Point(15, 53);
            lblSetA.Name = "lblSetA";
            lblSetA.Size = new System.Drawing.Size(100, 14);
            lblSetA.Text = "电流设定值";
            // 
            // edtSetA
            // 
            edtSetA.Location = new System.Drawing.Point(130, 50);
            edtSetA.Name = "edtSetA";
            edtSetA.Size = new System.Drawing.Size(150, 20);
            edtSetA.TabIndex = 1;
            // 
            // btnApply
            // 
            btnApply.Location = new System.Drawing.Point(10, 112);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(75, 25);
            btnApply.TabIndex = 2;
            btnApply.Text = "应用";
            btnApply.Click += new EventHandler(btnApply_Click);
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(154, 112);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.TabIndex = 3;
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(235, 112);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // FormMFPower
            // 
            ClientSize = new System.Drawing.Size(320, 147);
            Controls.Add(pnlWork);
            Controls.Add(btnApply);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Name = "FormMFPower";
            Text = "输出控制";
            ((ISupportInitialize)pnlWork).EndInit();
            pnlWork.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
