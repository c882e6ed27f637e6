using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CPub;
using DevExpress.XtraEditors;
using FenveDor;
using N8350.APIInstrument;
using N8350.Host;

namespace N8350.UIHost
{
    /// <summary>
    /// Base of the module's mode and protection dialogs: one row (label and edit) per register,
    /// float or integer as the register's name says. The register numbers are both the device
    /// addresses and the keys of the channel's saved values (TChlPage.INIMgr). OK writes, on each
    /// chosen channel, the mode (register 3) while it is off, then every row; after all channels
    /// took their values, a mode dialog switches them ON (register 2).
    /// </summary>
    internal class FormCustomMF : TCustomDlgFormV2, IFormMFInterface
    {
        private TChlPageList FChlList;
        private TDevModeFunc FMF;
        private List<int> FRegList;
        private List<bool> FIntList;
        private List<LabelControl> FLblList;
        private List<TextEdit> FEdtList;

        public FormCustomMF()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            FRegList = new List<int>();
            FIntList = new List<bool>();
            FLblList = new List<LabelControl>();
            FEdtList = new List<TextEdit>();
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        public TDevModeFunc MF { get { return FMF; } }

        public bool VisiblePortName { get; set; }

        /// <summary>
        /// 添加一行: the label text, with the unit in brackets, and the register it writes.
        /// </summary>
        protected void AddRow(string ACaption, int ARegAddr, bool AInt = false)
        {
            int LTop = 14 + FRegList.Count * 30;
            LabelControl LLbl = new LabelControl();
            LLbl.Name = "lblSet" + (FRegList.Count + 1);
            LLbl.Text = ACaption;
            LLbl.Location = new Point(12, LTop + 3);
            LLbl.Size = new Size(150, 14);
            TextEdit LEdt = new TextEdit();
            LEdt.Name = "edtSet" + (FRegList.Count + 1);
            LEdt.Location = new Point(170, LTop);
            LEdt.Size = new Size(110, 20);
            pnlWork.Controls.Add(LLbl);
            pnlWork.Controls.Add(LEdt);
            FRegList.Add(ARegAddr);
            FIntList.Add(AInt);
            FLblList.Add(LLbl);
            FEdtList.Add(LEdt);
            pnlWork.Height = LTop + 40;
            ClientSize = new Size(ClientSize.Width, pnlWork.Bottom + 44);
        }

        /// <summary>
        /// 設定窗口對應的Mode值; a mode dialog shows the mode's name as its title.
        /// </summary>
        public virtual void PutMF(TDevModeFunc AMF)
        {
            FMF = AMF;
            if (AMF != TDevModeFunc.None)
                Text = NAPIConst.GetDevFuncStr(AMF);
        }

        /// <summary>
        /// A non-null list replaces a single channel. The dialog is filled from the first channel's
        /// saved values.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            FChlList.Clear();
            if (AList != null)
                FChlList.AddRange(AList);
            else if (AChl != null)
                FChlList.Add(AChl);
            if (FChlList.Count == 1)
                Text = Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            if (FChlList.Count > 0)
                MgrData(true, FChlList[0]);
        }

        /// <summary>
        /// 读取或设置数据; a value never saved shows 0.
        /// </summary>
        protected void MgrData(bool ARead, TChlPage AChl)
        {
            for (int i = 0; i < FRegList.Count; i++)
            {
                if (ARead)
                    FEdtList[i].Text = AChl.INIMgr.ReadRegValueFloat(FRegList[i], 0).ToString();
                else
                    AChl.INIMgr.WriteRegValue(FRegList[i], TAppDevExpress.GetEdtValue(FEdtList[i], -99));
            }
        }

        /// <summary>
        /// 检查输入数据: an empty or non-numeric edit reads as -99 and fails like a negative one.
        /// </summary>
        protected bool CheckTJ()
        {
            for (int i = 0; i < FEdtList.Count; i++)
            {
                if (TAppDevExpress.GetEdtValue(FEdtList[i], -99) < 0)
                {
                    PublicSys.InfMsg(FLblList[i].Text + "," + TAppPublic.C_Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the mode first while the channel is off (the load limits what a mode takes), then
        /// the rows in order under the port lock, stopping at the first failure.
        /// </summary>
        private bool PutCmd(TChlPage AChl, out string AErrStr)
        {
            AErrStr = "";
            if (FMF != TDevModeFunc.None && !AChl.IsON)
            {
                if (!AChl.HostChl.PutModeFunc(FMF))
                    return false;
            }
            AChl.HostChl.LockPort();
            try
            {
                for (int i = 0; i < FRegList.Count; i++)
                {
                    string LErr;
                    double LValue = TAppDevExpress.GetEdtValue(FEdtList[i], -99);
                    bool LOK = FIntList[i]
                        ? AChl.HostChl.WriteInteger(FRegList[i], (int)LValue, out LErr)
                        : AChl.HostChl.WriteFloat(FRegList[i], LValue, out LErr);
                    if (!LOK)
                    {
                        AErrStr = FLblList[i].Text + PubTypes.NewLines + LErr;
                        return false;
                    }
                }
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return true;
        }

        /// <summary>
        /// The first channel that fails shows one message and stops; no channel is started then.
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
                    string LErrStr;
                    if (!PutCmd(FChlList[i], out LErrStr))
                    {
                        PublicSys.InfMsg(FChlList[i].DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + LErrStr);
                        return false;
                    }
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            for (int i = 0; i < FChlList.Count; i++)
            {
                MgrData(false, FChlList[i]);
                if (FMF != TDevModeFunc.None)
                    FChlList[i].StartTest();
            }
            FIsUpdate = true;
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PutOK())
                Close();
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
            this.pnlWork.Size = new System.Drawing.Size(294, 40);
            this.pnlWork.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(146, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(229, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // FormCustomMF
            // 
            this.ClientSize = new System.Drawing.Size(314, 93);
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
