using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CPub;
using CPubBattery.APIInstrument;
using DevExpress.XtraEditors;
using FenveDor;
using N8352.Host;

namespace N8352.UIHost
{
    /// <summary>
    /// Base of the module's mode and option dialogs (021_N9000 UIHost/NB101 FormCustomMF): one row
    /// (label and edit) per register. A register number is both the device address and the key of
    /// the channel's saved value (TChlPage.INIMgr). OK switches off channels that run another
    /// mode, sets the mode on channels that are off, writes every row, saves the values and,
    /// where "ON" is ticked, switches the output on.
    /// </summary>
    internal class FormCustomMF : TCustomDlgFormV2
    {
        private enum TRowKind { Float, Int, Range }

        private TChlPageList FChlList;
        private TDevModeFunc FMF;
        private List<int> FRegList;
        private List<TRowKind> FKindList;
        private List<LabelControl> FLblList;
        private List<Control> FEdtList;
        /// <summary>
        /// Device range codes, parallel to the range combo's items.
        /// </summary>
        private List<int> FRangeList;

        public FormCustomMF()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            FRegList = new List<int>();
            FKindList = new List<TRowKind>();
            FLblList = new List<LabelControl>();
            FEdtList = new List<Control>();
            FRangeList = new List<int>();
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        public TDevModeFunc MF => FMF;

        public TChlPageList ChlList => FChlList;

        public bool VisiblePortName { get; set; }

        private void AddRow(string ACaption, int ARegAddr, TRowKind AKind, Control AEdt)
        {
            int LTop = 14 + FRegList.Count * 30;
            LabelControl LLbl = new LabelControl();
            LLbl.Name = "lblSet" + (FRegList.Count + 1);
            LLbl.Text = ACaption;
            LLbl.Location = new Point(12, LTop + 3);
            LLbl.Size = new Size(130, 14);
            AEdt.Name = "edtSet" + (FRegList.Count + 1);
            AEdt.Location = new Point(150, LTop);
            AEdt.Size = new Size(110, 20);
            pnlWork.Controls.Add(LLbl);
            pnlWork.Controls.Add(AEdt);
            FRegList.Add(ARegAddr);
            FKindList.Add(AKind);
            FLblList.Add(LLbl);
            FEdtList.Add(AEdt);
            pnlWork.Height = LTop + 40;
            ClientSize = new Size(ClientSize.Width, pnlWork.Bottom + 44);
        }

        /// <summary>
        /// 添加一行: a float register.
        /// </summary>
        protected void AddRow(string ACaption, int ARegAddr)
        {
            AddRow(ACaption, ARegAddr, TRowKind.Float, new TextEdit());
        }

        /// <summary>
        /// 添加一行: an integer register.
        /// </summary>
        protected void AddRowInt(string ACaption, int ARegAddr)
        {
            AddRow(ACaption, ARegAddr, TRowKind.Int, new TextEdit());
        }

        /// <summary>
        /// 添加一行: the current range register, a combo of the channel's ranges
        /// (THostChl.LoadDLRangeTwo), filled when the channel is given.
        /// </summary>
        protected void AddRowRange(string ACaption, int ARegAddr)
        {
            AddRow(ACaption, ARegAddr, TRowKind.Range, new ComboBoxEdit());
        }

        /// <summary>
        /// 添加步骤表 (FormMgrSEQ, FormMgrSOC): a grid below the rows, one column per caption.
        /// </summary>
        protected DataGridView AddGrid(params string[] ACaptions)
        {
            DataGridView Result = new DataGridView();
            Result.Name = "grdSteps";
            Result.Location = new Point(12, 14 + FRegList.Count * 30);
            Result.Size = new Size(ACaptions.Length * 100 + 50, 200);
            for (int i = 0; i < ACaptions.Length; i++)
                Result.Columns.Add("col" + i, ACaptions[i]);
            pnlWork.Controls.Add(Result);
            pnlWork.Height = Result.Bottom + 10;
            ClientSize = new Size(Result.Right + 30, pnlWork.Bottom + 44);
            return Result;
        }

        public static int GetStepCount(DataGridView AGrid)
        {
            int Result = 0;
            foreach (DataGridViewRow LRow in AGrid.Rows)
            {
                if (!LRow.IsNewRow) Result++;
            }
            return Result;
        }

        /// <summary>
        /// Writes each filled row of the grid under the caller's port lock: the step number (from
        /// 1) to AStepReg, then each cell to the register of its column (a cell that is not a
        /// number writes 0). Stops at the first failure, AErrStr naming the step and register.
        /// </summary>
        protected static bool WriteSteps(TChlPage AChl, DataGridView AGrid, int AStepReg, int[] AValueRegs, ref string AErrStr)
        {
            int LStep = 0;
            foreach (DataGridViewRow LRow in AGrid.Rows)
            {
                if (LRow.IsNewRow) continue;
                LStep++;
                if (!WriteReg(AChl, AStepReg, LStep, true, ref AErrStr))
                    return false;
                for (int i = 0; i < AValueRegs.Length; i++)
                {
                    if (!WriteReg(AChl, AValueRegs[i], PublicSys.StrToFloatDef(Convert.ToString(LRow.Cells[i].Value), 0), false, ref AErrStr))
                    {
                        AErrStr = CPub.LangV2.CommonRs.C_SEQ_StepW + LStep.ToString() + PubTypes.NewLines + AErrStr;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// One register, as an integer if AInt; a failure names the register (and its RTU address).
        /// </summary>
        protected static bool WriteReg(TChlPage AChl, int ARegAddr, double AValue, bool AInt, ref string AErrStr)
        {
            string LErr;
            if (AInt ? AChl.HostChl.WriteInt(ARegAddr, (int)AValue, out LErr) : AChl.HostChl.WriteFloat(ARegAddr, AValue, out LErr))
                return true;
            AErrStr = CPub.LangV2.CommonRs.C_SEQ_ErrorRegAddr_NGI + ARegAddr.ToString() + CPub.LangV2.CommonRs.C_SEQ_ErrorRegAdd_RTU + (ARegAddr * 2).ToString()
                + PubTypes.NewLines + CPub.LangV2.CommonRs.C_SEQ_ErrorRegAddr_Failed + PubTypes.NewLines + LErr;
            return false;
        }

        /// <summary>
        /// The value of the row of register ARegAddr (-99 if it is not a number).
        /// </summary>
        protected double GetRowValue(int ARegAddr)
        {
            return TAppDevExpress.GetEdtValue(FEdtList[FRegList.IndexOf(ARegAddr)], -99);
        }

        /// <summary>
        /// 設定窗口對應的Mode值; a mode dialog shows the mode's name as its title.
        /// </summary>
        public virtual void PutMF(TDevModeFunc AMF)
        {
            FMF = AMF;
            Text = N8352.APIInstrument.NAPIConst.GetDevFuncStr(AMF);
            chkON.Visible = AMF != TDevModeFunc.None;
        }

        /// <summary>
        /// A non-null list replaces a single channel. The dialog is filled from the first channel.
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
                Text = Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            }
            if (FChlList.Count > 0)
            {
                LoadChlRows(FChlList[0]);
                LoadRangeList(FChlList[0]);
                MgrData(true, FChlList[0]);
            }
        }

        /// <summary>
        /// Rows that depend on what the first channel offers.
        /// </summary>
        protected virtual void LoadChlRows(TChlPage AChl)
        {
        }

        private void LoadRangeList(TChlPage AChl)
        {
            FRangeList.Clear();
            TStringList LSource = new TStringList();
            AChl.HostChl.LoadDLRangeTwo(LSource, FRangeList, FChlList.Count > 1);
            for (int i = 0; i < FKindList.Count; i++)
            {
                if (FKindList[i] != TRowKind.Range) continue;
                ComboBoxEdit LCbb = FEdtList[i] as ComboBoxEdit;
                LCbb.Properties.Items.Clear();
                for (int n = 0; n < LSource.Count; n++)
                {
                    LCbb.Properties.Items.Add(LSource[n]);
                }
            }
        }

        /// <summary>
        /// 读取或保存数据; a missing saved value shows "0", a missing range the last one (Auto).
        /// </summary>
        protected virtual void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
                chkON.Checked = AChl.ChkON;
            else
                AChl.ChkON = chkON.Checked;
            for (int i = 0; i < FRegList.Count; i++)
            {
                if (FKindList[i] == TRowKind.Range)
                {
                    ComboBoxEdit LCbb = FEdtList[i] as ComboBoxEdit;
                    if (ARead)
                        LCbb.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegList[i], LCbb.Properties.Items.Count - 1);
                    else
                        AChl.INIMgr.WriteRegValue(FRegList[i], LCbb.SelectedIndex);
                }
                else if (ARead)
                    FEdtList[i].Text = AChl.INIMgr.ReadRegValue(FRegList[i], "0");
                else
                    AChl.INIMgr.WriteRegValue(FRegList[i], FEdtList[i].Text);
            }
        }

        /// <summary>
        /// 检查输入数据: an empty or non-numeric edit reads as -99 and fails like a negative one;
        /// a range must be chosen.
        /// </summary>
        protected virtual bool CheckTJ()
        {
            for (int i = 0; i < FEdtList.Count; i++)
            {
                bool LOK = FKindList[i] == TRowKind.Range
                    ? (FEdtList[i] as ComboBoxEdit).SelectedIndex >= 0
                    : TAppDevExpress.GetEdtValue(FEdtList[i], -99) >= 0;
                if (!LOK)
                {
                    PublicSys.InfMsg(GetLabelHint(FLblList[i]) + "," + TAppPublic.C_Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the rows in order under the port lock and stops at the first failure.
        /// </summary>
        protected virtual bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            bool Result = true;
            AErrStr = "";
            AChl.HostChl.LockPort();
            try
            {
                for (int i = 0; i < FRegList.Count; i++)
                {
                    string LErr;
                    switch (FKindList[i])
                    {
                        case TRowKind.Range:
                            Result = AChl.HostChl.WriteInt(FRegList[i], FRangeList[(FEdtList[i] as ComboBoxEdit).SelectedIndex], out LErr);
                            break;
                        case TRowKind.Int:
                            Result = AChl.HostChl.WriteInt(FRegList[i], TAppDevExpress.GetEdtValueInt(FEdtList[i], -99), out LErr);
                            break;
                        default:
                            Result = AChl.HostChl.WriteFloat(FRegList[i], TAppDevExpress.GetEdtValue(FEdtList[i], -99), out LErr);
                            break;
                    }
                    if (!Result)
                    {
                        AErrStr = GetLabelHint(FLblList[i]) + PubTypes.NewLines + LErr;
                        return Result;
                    }
                }
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return Result;
        }

        /// <summary>
        /// The first channel that fails shows one message and stops; channels already written keep
        /// their new settings and none is switched on.
        /// </summary>
        public bool PutOK()
        {
            if (!CheckTJ())
                return false;
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    TChlPage LChl = FChlList[i];
                    if (MF != TDevModeFunc.None)
                    {
                        // A channel running another mode is switched off first; only a channel
                        // that is off takes the new mode.
                        if (LChl.CapData.ModeFunc != MF)
                            LChl.HostChl.PutInput(0, true);
                        if (!LChl.IsON && !LChl.HostChl.PutModeFunc(MF))
                            return false;
                    }
                    string LErrStr = "";
                    if (!PutCmd(LChl, ref LErrStr))
                    {
                        PublicSys.InfMsg(LChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + LErrStr);
                        return false;
                    }
                    MgrData(false, LChl);
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            for (int j = 0; j < FChlList.Count; j++)
            {
                if (MF != TDevModeFunc.None && FChlList[j].ChkON)  //输出后自动测试
                    FChlList[j].StartTest();
            }
            FIsUpdate = true;
            return true;
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected void btnOK_Click(object sender, EventArgs e)
        {
            if (PutOK())
            {
                Close();
            }
        }

        private void InitializeComponent()
        {
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.chkON = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlWork.Location = new System.Drawing.Point(10, 9);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(274, 40);
            this.pnlWork.TabIndex = 0;
            // 
            // chkON
            // 
            this.chkON.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkON.Location = new System.Drawing.Point(10, 62);
            this.chkON.Name = "chkON";
            this.chkON.Size = new System.Drawing.Size(100, 19);
            this.chkON.TabIndex = 3;
            this.chkON.Text = "ON";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(126, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(209, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // FormCustomMF
            // 
            this.ClientSize = new System.Drawing.Size(294, 93);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.chkON);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormCustomMF";
            this.ResumeLayout(false);
        }

        protected DevExpress.XtraEditors.PanelControl pnlWork;
        protected DevExpress.XtraEditors.CheckEdit chkON;
        protected DevExpress.XtraEditors.SimpleButton btnOK;
        protected DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
