/*
 * Keeps an editable list of sequence steps in memory and, on OK, writes it over the port of each
 * chosen NB101 channel. FSteps is the only store: ShowSteps redraws lstSteps from it in order, so
 * a list box index is also an FSteps index. EditStep and the delete button change FSteps first and
 * then redraw. WriteSEQ wraps all writes for one channel between BeginCmd/LockPort and
 * UnlockPort/EndCmd, and the WriteReg overloads turn a failed write into a message that names the
 * register.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CPub;
using CPubBattery.APIInstrument;
using FenveDor;
using N9000.Host;

namespace N9000.UIHost.NB101.SEQ
{
    /// <summary>
    /// SEQ维护: the steps of a sequence, added and edited with FormSEQEditItem; OK writes them to
    /// every chosen channel, the way TSOCWriteDev writes the SOC table: the step count, then per
    /// step its number and values. The registers (1263, 1265..1270) are the block beside the SEQ
    /// read-backs (1262 step, 1273 time, 1274 cycle; THostChlNB101.GetZHRetSEQ).
    /// </summary>
    internal class FormMgrSEQ : TCustomDlgFormV2, IFormMF
    {
        /// <summary>
        /// Register 1264 is never written; the six step fields go one per register from 1265 to
        /// 1270.
        /// </summary>
        public const int C_Reg_StepCount = 1263;
        public const int C_Reg_StepBH = 1265;
        public const int C_Reg_SetV = 1266;
        public const int C_Reg_SetA = 1267;
        public const int C_Reg_SetR = 1268;
        public const int C_Reg_OnTime = 1269;
        public const int C_Reg_SetA2 = 1270;

        private TChlPageList FChlList;
        /// <summary>
        /// Steps are written in list order; index i goes to the device as step number i + 1.
        /// </summary>
        private List<TSEQStepItem> FSteps;
        private TDevModeFunc FMF;
        private ListBox lstSteps;
        private Panel pnlBtn;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FormMgrSEQ()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            FSteps = new List<TSEQStepItem>();
        }

        public void PutMF(TDevModeFunc AMF)
        {
            FMF = AMF;
        }

        public virtual bool VisiblePortName { get; set; }

        /// <summary>
        /// Unlike FormMFDevOnther.PutChl, this shows nothing; the channels are used only when OK
        /// writes. The suffix is appended to the current Text, which InitializeComponent sets to
        /// "SEQ".
        /// </summary>
        public void PutChl(TCustomChlPage AChl, TChlPageList AList)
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
                this.Text = this.Text + "[" + FChlList[0].DevID.GetCaption() + "]";
        }

        /// <summary>
        /// Returns the live list rather than a copy, so steps changed through it appear on the next
        /// ShowSteps and are written by OK.
        /// </summary>
        public List<TSEQStepItem> Steps
        {
            get { return FSteps; }
        }

        /// <summary>
        /// Numbers rows from 1, the same step numbers that are written to 1265.
        /// </summary>
        private void ShowSteps()
        {
            lstSteps.Items.Clear();
            for (int i = 0; i < FSteps.Count; i++)
            {
                TSEQStepItem LItem = FSteps[i];
                lstSteps.Items.Add(string.Format("{0}: {1}V {2}A {3}A {4}mR {5}s", i + 1, LItem.SetV, LItem.SetA, LItem.SetA2, LItem.SetR, LItem.OnTime));
            }
        }

        /// <summary>
        /// Null AItem adds a new step after the others; the step changes only on the editor's OK.
        /// </summary>
        private void EditStep(TSEQStepItem AItem)
        {
            FormSEQEditItem LDlg = new FormSEQEditItem();
            LDlg.PutData(AItem);
            LDlg.ShowDialog();
            if (!LDlg.IsUpdate)
                return;
            if (AItem == null)
            {
                AItem = new TSEQStepItem();
                FSteps.Add(AItem);
            }
            // GetData fills the object FSteps already holds, so an edit changes the entry in
            // place.
            LDlg.GetData(AItem);
            ShowSteps();
        }

        /// <summary>
        /// Stops at the first failed write; AErr names that register.
        /// </summary>
        public bool WriteSEQ(TChlPageNB101 AChl, out string AErr)
        {
            AErr = "";
            // The locks are taken before try, so finally releases them in reverse order whether a
            // write fails, returns early or throws.
            G_AppGlobal.AfxHostObj.BeginCmd();
            AChl.HostChl.LockPort();
            try
            {
                // The count goes first. For two steps the order is 1263=2, then 1265=1 and
                // 1266..1270 for step 1, then 1265=2 and the same five registers for step 2: 13
                // writes in all. Writes made before a failure are not undone.
                if (!WriteReg(AChl, C_Reg_StepCount, FSteps.Count, ref AErr))
                    return false;
                for (int i = 0; i < FSteps.Count; i++)
                {
                    TSEQStepItem LItem = FSteps[i];
                    if (!WriteReg(AChl, C_Reg_StepBH, i + 1, ref AErr)
                        || !WriteReg(AChl, C_Reg_SetV, LItem.SetV, ref AErr)
                        || !WriteReg(AChl, C_Reg_SetA, LItem.SetA, ref AErr)
                        || !WriteReg(AChl, C_Reg_SetR, LItem.SetR, ref AErr)
                        || !WriteReg(AChl, C_Reg_OnTime, LItem.OnTime, ref AErr)
                        || !WriteReg(AChl, C_Reg_SetA2, LItem.SetA2, ref AErr))
                        return false;
                }
                return true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
                G_AppGlobal.AfxHostObj.EndCmd();
            }
        }

        /// <summary>
        /// The overload is picked by the value's compile-time type, so the count and the step
        /// numbers, both ints, go through WriteInteger. A successful write short-circuits the ||
        /// and leaves AErr unchanged; a failed one runs PutErrorRegAddr.
        /// </summary>
        private static bool WriteReg(TChlPageNB101 AChl, int ARegAddr, int AValue, ref string AErr)
        {
            return AChl.HostChl.NTXPort.WriteInteger(ARegAddr, AValue) || PutErrorRegAddr(ARegAddr, ref AErr);
        }

        private static bool WriteReg(TChlPageNB101 AChl, int ARegAddr, double AValue, ref string AErr)
        {
            return AChl.HostChl.NTXPort.WriteFloat(ARegAddr, AValue) || PutErrorRegAddr(ARegAddr, ref AErr);
        }

        /// <summary>
        /// Shows the register under both labels, once as given and once doubled (1266 and 2532),
        /// then adds the failure text. It always returns false so it can end an || chain.
        /// </summary>
        private static bool PutErrorRegAddr(int ARegAddr, ref string AErr)
        {
            StringBuilder LErr = new StringBuilder();
            LErr.Append(CPub.LangV2.CommonRs.C_SEQ_ErrorRegAddr_NGI); LErr.Append(ARegAddr.ToString());
            LErr.Append(CPub.LangV2.CommonRs.C_SEQ_ErrorRegAdd_RTU); LErr.AppendLine((ARegAddr * 2).ToString());
            LErr.AppendLine(CPub.LangV2.CommonRs.C_SEQ_ErrorRegAddr_Failed);
            AErr = LErr.ToString();
            return false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            EditStep(null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected.
            if (lstSteps.SelectedIndex >= 0)
                EditStep(FSteps[lstSteps.SelectedIndex]);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstSteps.SelectedIndex < 0)
                return;
            FSteps.RemoveAt(lstSteps.SelectedIndex);
            ShowSteps();
        }

        /// <summary>
        /// Channels are written one after another. The first channel that fails shows its caption
        /// and the error, and the loop stops there: earlier channels keep the new steps, later ones
        /// are not touched, FIsUpdate stays false and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPageNB101 LChl = FChlList[i] as TChlPageNB101;
                string LErr;
                if (!WriteSEQ(LChl, out LErr))
                {
                    PublicSys.InfMsg(LChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + LErr);
                    return;
                }
            }
            FIsUpdate = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        DialogResult IFormMF.ShowDialog()
        {
            return this.ShowDialog();
        }

        /// <summary>
        /// Each button is added to pnlBtn at the same top and size, so pnlBtn must exist before the
        /// first call.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton NewButton(string AName, string AText, int ALeft, EventHandler AClick)
        {
            DevExpress.XtraEditors.SimpleButton LBtn = new DevExpress.XtraEditors.SimpleButton();
            LBtn.Name = AName;
            LBtn.Text = AText;
            LBtn.SetBounds(ALeft, 8, 80, 25);
            LBtn.Click += AClick;
            pnlBtn.Controls.Add(LBtn);
            return LBtn;
        }

        /// <summary>
        /// lstSteps is added before pnlBtn. WinForms docks from the last-added control, so the
        /// panel claims the bottom strip first and the list fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstSteps = new ListBox();
            this.pnlBtn = new Panel();
            this.SuspendLayout();
            this.lstSteps.Name = "lstSteps";
            this.lstSteps.Dock = DockStyle.Fill;
            this.pnlBtn.Dock = DockStyle.Bottom;
            this.pnlBtn.Height = 40;
            this.btnAdd = NewButton("btnAdd", "+", 8, this.btnAdd_Click);
            this.btnEdit = NewButton("btnEdit", "...", 92, this.btnEdit_Click);
            this.btnDelete = NewButton("btnDelete", "-", 176, this.btnDelete_Click);
            this.btnOK = NewButton("btnOK", "OK", 320, this.btnOK_Click);
            this.btnCancel = NewButton("btnCancel", "Cancel", 404, this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.lstSteps);
            this.Controls.Add(this.pnlBtn);
            this.Name = "FormMgrSEQ";
            this.Text = "SEQ";
            this.ResumeLayout(false);
        }
    }
}
