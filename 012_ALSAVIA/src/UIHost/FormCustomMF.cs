using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CPub;
using DevExpress.XtraEditors;
using FenveDor;
using ALSAVIA.APIInstrument;
using ALSAVIA.Host;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// Base of the module's mode and protection dialogs: one row (label and edit) per register,
    /// float or integer (the _f_ and _n_ registers of NAPIConst). The register numbers are both the device addresses and the keys of the channel's
    /// saved values (TChlPage.ReadRegValue/WriteRegValue). OK writes every row to each chosen
    /// channel, then, for a mode dialog, the mode (register 3) to channels that are off and ON
    /// (register 2) to all of them.
    /// </summary>
    internal class FormCustomMF : TCustomDlgFormV2, IFormMFInterface
    {
        private TChlPageList FChlList;
        private TDevModeFunc FMF;
        private List<int> FRegList;
        private List<LabelControl> FLblList;
        private List<TextEdit> FEdtList;
        private List<bool> FIntList;
        private List<int> FRowChlList;

        public FormCustomMF()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            FRegList = new List<int>();
            FLblList = new List<LabelControl>();
            FEdtList = new List<TextEdit>();
            FIntList = new List<bool>();
            FRowChlList = new List<int>();
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        public TDevModeFunc MF => FMF;

        public TChlPageList ChlList => FChlList;

        public bool VisiblePortName { get; set; }

        /// <summary>
        /// 添加一行: the label text, with the unit in brackets, and the register it writes.
        /// </summary>
        protected void AddRow(string ACaption, int ARegAddr, bool AInt = false)
        {
            AddRowChl(ACaption, ARegAddr, AInt, -1);
        }

        /// <summary>
        /// A row for one chosen channel only (AChlIndex into ChlList), or for all of them (-1).
        /// </summary>
        protected void AddRowChl(string ACaption, int ARegAddr, bool AInt, int AChlIndex)
        {
            int LTop = 14 + FRegList.Count * 30;
            LabelControl LLbl = new LabelControl();
            LLbl.Name = "lblSet" + (FRegList.Count + 1);
            LLbl.Text = ACaption;
            LLbl.Location = new Point(12, LTop + 3);
            LLbl.Size = new Size(130, 14);
            TextEdit LEdt = new TextEdit();
            LEdt.Name = "edtSet" + (FRegList.Count + 1);
            LEdt.Location = new Point(150, LTop);
            LEdt.Size = new Size(110, 20);
            pnlWork.Controls.Add(LLbl);
            pnlWork.Controls.Add(LEdt);
            FRegList.Add(ARegAddr);
            FLblList.Add(LLbl);
            FEdtList.Add(LEdt);
            FIntList.Add(AInt);
            FRowChlList.Add(AChlIndex);
            pnlWork.Height = LTop + 40;
            ClientSize = new Size(ClientSize.Width, pnlWork.Bottom + 44);
            PutLabelHint();
        }

        /// <summary>
        /// 設定窗口對應的Mode值; a mode dialog shows the mode's name as its title.
        /// </summary>
        public virtual void PutMF(TDevModeFunc AMF)
        {
            FMF = AMF;
            Text = NAPIConst.GetDevFuncStr(AMF);
        }

        /// <summary>
        /// A non-null list replaces a single channel. The dialog is filled from the first channel's
        /// saved values.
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
            AddChlRows();
            for (int i = 0; i < FChlList.Count; i++)
            {
                MgrData(true, FChlList[i]);
            }
        }

        /// <summary>
        /// Called once the channels are known, for rows that belong to one channel.
        /// </summary>
        protected virtual void AddChlRows()
        {
        }

        /// <summary>
        /// True when row ARow is written to AChl: rows for all channels, or the channel's own row.
        /// </summary>
        private bool IsRowOfChl(int ARow, TChlPage AChl)
        {
            return FRowChlList[ARow] < 0 || FChlList.IndexOf(AChl) == FRowChlList[ARow];
        }

        /// <summary>
        /// 读取或设置数据; a missing saved value shows "0". The rows for all channels are filled
        /// from the first channel's saved values.
        /// </summary>
        protected virtual void MgrData(bool ARead, TChlPage AChl)
        {
            for (int i = 0; i < FRegList.Count; i++)
            {
                if (!IsRowOfChl(i, AChl) || (ARead && FRowChlList[i] < 0 && FChlList.IndexOf(AChl) > 0))
                    continue;
                if (ARead)
                    FEdtList[i].Text = AChl.ReadRegValue(FRegList[i], "0");
                else
                    AChl.WriteRegValue(FRegList[i], FEdtList[i].Text);
            }
        }

        /// <summary>
        /// 检查输入数据: an empty or non-numeric edit reads as -99 and fails like a negative one.
        /// </summary>
        protected virtual bool CheckTJ()
        {
            for (int i = 0; i < FEdtList.Count; i++)
            {
                if (TAppDevExpress.GetEdtValue(FEdtList[i], -99) < 0)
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
                    if (!IsRowOfChl(i, AChl))
                        continue;
                    string LErr;
                    if (FIntList[i])
                        Result = AChl.HostChl.WriteInteger(FRegList[i], TAppDevExpress.GetEdtValueInt(FEdtList[i], -99), out LErr);
                    else
                        Result = AChl.HostChl.WriteFloat(FRegList[i], TAppDevExpress.GetEdtValue(FEdtList[i], -99), out LErr);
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
        /// their new settings and no channel is started.
        /// </summary>
        protected bool PutOK()
        {
            if (!CheckTJ())
                return false;

            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPage LChl = FChlList[i];
                string LErrStr = "";
                if (!PutCmd(LChl, ref LErrStr))
                {
                    PublicSys.InfMsg(LChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + LErrStr);
                    return false;
                }
                // A running channel keeps its mode.
                if (MF != TDevModeFunc.None && !LChl.IsON)
                {
                    LChl.HostChl.PutModeFunc(MF);
                }
                MgrData(false, LChl);
            }
            if (MF != TDevModeFunc.None)
            {
                for (int j = 0; j < FChlList.Count; j++)
                {
                    FChlList[j].StartTest();
                }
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
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormCustomMF";
            this.ResumeLayout(false);
        }

        protected DevExpress.XtraEditors.PanelControl pnlWork;
        protected DevExpress.XtraEditors.SimpleButton btnOK;
        protected DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
