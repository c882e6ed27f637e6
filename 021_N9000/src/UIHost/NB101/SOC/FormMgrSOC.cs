/*
 * Edits one SOC step table and sends it to one or more NB101 channels. PutChl fixes the channel
 * list and loads the first channel's table into FMgr. The grid and a CSV import both read and
 * write that table's first file, SOCFile. On OK, the grid is first copied back into that file;
 * then each channel, in list order, gets the table written to its device under the port lock, and
 * only after a successful write is it saved under that channel's caption. A failed write stops the
 * loop with a message and leaves the form open, so channels before it keep what was already
 * written.
 */
using System;
using System.Windows.Forms;
using CPub;
using CPubBattery.APIInstrument;
using FenveDor;
using N9000.Host;

namespace N9000.UIHost.NB101.SOC
{
    /// <summary>
    /// SOC维护: the SOC table of the first chosen channel (TSOCMgr, SEQFile\Chl_SOC_*.xml) in a
    /// grid of steps (capacity, voltage, resistance, the two currents); a CSV file can replace it.
    /// OK saves the table for every chosen channel and writes it to their registers (TSOCWriteDev,
    /// 1249..1259, 1284).
    /// </summary>
    internal class FormMgrSOC : TCustomDlgFormV2, IFormMF
    {
        private TChlPageList FChlList;
        private TSOCMgr FMgr;
        private TDevModeFunc FMF;
        private DataGridView grdSteps;
        private Panel pnlBtn;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FormMgrSOC()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            FMgr = new TSOCMgr();
        }

        public void PutMF(TDevModeFunc AMF)
        {
            FMF = AMF;
        }

        public virtual bool VisiblePortName { get; set; }

        /// <summary>
        /// A list given together with a channel replaces it; the table shown is the first
        /// channel's.
        /// </summary>
        public void PutChl(TCustomChlPage AChl, TChlPageList AList)
        {
            // When both arguments are given, the list wins, because it clears the single channel
            // added just before; when both are null, the earlier list stays.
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
            // The caption goes into the title only for a single channel, and a table is loaded
            // only when at least one channel is present.
            if (FChlList.Count == 1)
                this.Text = this.Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            if (FChlList.Count > 0)
                FMgr.LoadFormChl(FChlList[0].DevID.GetCaption());
            ShowSteps();
        }

        private TSOCFile SOCFile
        {
            get { return FMgr.List[0]; }
        }

        private void ShowSteps()
        {
            grdSteps.Rows.Clear();
            // The cell order here (capacity, V, R, I, I2) must match the column order built in
            // InitializeComponent and the indices GetSteps reads.
            foreach (TSOCStepItem LItem in SOCFile.Steps)
            {
                grdSteps.Rows.Add(LItem.Cap, LItem.SetV, LItem.SetR, LItem.SetA, LItem.SetA2);
            }
        }

        /// <summary>
        /// The grid's rows become the file's steps; a cell that is not a number reads 0.
        /// </summary>
        private void GetSteps()
        {
            SOCFile.ClearItems();
            foreach (DataGridViewRow LRow in grdSteps.Rows)
            {
                // The grid's empty entry row is skipped so that it adds no step.
                if (LRow.IsNewRow)
                    continue;
                TSOCStepItem LItem = SOCFile.AddItem();
                LItem.Cap = CellValue(LRow, 0);
                LItem.SetV = CellValue(LRow, 1);
                LItem.SetR = CellValue(LRow, 2);
                LItem.SetA = CellValue(LRow, 3);
                LItem.SetA2 = CellValue(LRow, 4);
            }
        }

        private static double CellValue(DataGridViewRow ARow, int ACol)
        {
            return PublicSys.StrToFloatDef(Convert.ToString(ARow.Cells[ACol].Value), 0);
        }

        private bool WriteSOC(TChlPageNB101 AChl, out string AErr)
        {
            AErr = "";
            TSOCWriteDev LWrite = new TSOCWriteDev();
            // The command is begun before the port is locked, and the finally block releases both
            // in reverse order even when WriteSEQFile fails or throws; WriteSEQEnd runs only after
            // a successful write.
            G_AppGlobal.AfxHostObj.BeginCmd();
            AChl.HostChl.LockPort();
            try
            {
                LWrite.PutChl(AChl);
                if (!LWrite.WriteSEQFile(SOCFile))
                {
                    AErr = LWrite.LastError;
                    return false;
                }
                LWrite.WriteSEQEnd();
                return true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
                G_AppGlobal.AfxHostObj.EndCmd();
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog LDlg = new OpenFileDialog();
            LDlg.Filter = "CSV|*.csv";
            if (LDlg.ShowDialog() != DialogResult.OK)
                return;
            string LErr = "";
            // The grid is redrawn from the file even when loading fails, after the error is shown.
            if (!SOCFile.LoadCSVFile(LDlg.FileName, ref LErr))
                PublicSys.InfMsg(LErr);
            ShowSteps();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GetSteps();
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPageNB101 LChl = FChlList[i] as TChlPageNB101;
                string LErr;
                if (!WriteSOC(LChl, out LErr))
                {
                    PublicSys.InfMsg(LChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + LErr);
                    return;
                }
                // A channel's table is saved only after its write succeeded, and FIsUpdate is set
                // only when every channel got through.
                FMgr.SaveToChl(LChl.DevID.GetCaption());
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

        private void InitializeComponent()
        {
            this.grdSteps = new DataGridView();
            this.pnlBtn = new Panel();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.grdSteps.Name = "grdSteps";
            this.grdSteps.Dock = DockStyle.Fill;
            this.grdSteps.Columns.Add("colCap", "Cap" + G_AppGlobal.GetDWAh(true));
            this.grdSteps.Columns.Add("colSetV", "V" + G_AppGlobal.GetDWV(true));
            this.grdSteps.Columns.Add("colSetR", "R" + G_AppGlobal.GetInRDW(true));
            this.grdSteps.Columns.Add("colSetA", "I" + G_AppGlobal.GetDWA(true));
            this.grdSteps.Columns.Add("colSetA2", "I2" + G_AppGlobal.GetDWA(true));
            this.pnlBtn.Dock = DockStyle.Bottom;
            this.pnlBtn.Height = 40;
            this.pnlBtn.Controls.Add(this.btnImport);
            this.pnlBtn.Controls.Add(this.btnOK);
            this.pnlBtn.Controls.Add(this.btnCancel);
            this.btnImport.Name = "btnImport";
            this.btnImport.Text = "CSV...";
            this.btnImport.SetBounds(8, 8, 90, 25);
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.SetBounds(300, 8, 90, 25);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.SetBounds(400, 8, 90, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.grdSteps);
            this.Controls.Add(this.pnlBtn);
            this.Name = "FormMgrSOC";
            this.Text = "SOC";
            this.ResumeLayout(false);
        }
    }
}
