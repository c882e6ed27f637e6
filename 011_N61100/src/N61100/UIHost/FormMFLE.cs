/*
 * Edits a range selection and four float settings (SetMin, SetMax, SetNormal, SetDelay) for a
 * channel by overriding FormCustomMF's steps. MgrData moves edit text to and from the channel's
 * INIMgr store. ReadValueRange replaces that text with live register values under the port lock,
 * and CheckTJ validates the fields in form order. PutCmd writes the range and then the four
 * floats, stopping at the first failure. Register numbers 908 and 900 to 903 serve as both device
 * registers and INIMgr keys.
 */
using System;
using System.Windows.Forms;
using CPub;
using CPubN611;
using CPubN611.APIInstrument;
using DevExpress.XtraEditors;
using N61100;
using N61100.Host;
using FenveDor;


namespace N61100.UIHost
{
    /// <summary>
    /// 显示功能块窗体
    /// </summary>
    internal partial class FormMFLE : FormCustomMF
    {
        /// <summary>
        /// Range register and INIMgr key; 0 or less turns off range load, save and read.
        /// </summary>
        private int FRegRange;
        private int FRegSetMin_f;
        private int FRegSetMax_f;
        private int FRegSetNormal_f;
        private int FRegSetDelay_f;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormMFLE()
        {
            InitializeComponent();
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnApply.Click += new EventHandler(this.btnApply_Click);
            PutLabelHint();
            // The Min, Max and Normal labels share the GetDWA suffix; Delay gets GetDWTms.
            lblSetMin.Text = lblSetMin.Text + G_AppGlobal.GetDWA(true);
            lblSetMax.Text = lblSetMax.Text + G_AppGlobal.GetDWA(true);
            lblSetNormal.Text = lblSetNormal.Text + G_AppGlobal.GetDWA(true);
            lblSetDelay.Text = lblSetDelay.Text + G_AppGlobal.GetDWTms(true);
            //寄存器
            this.FRegRange = 908;
            this.FRegSetMin_f = 900;
            this.FRegSetMax_f = 901;
            this.FRegSetNormal_f = 902;
            this.FRegSetDelay_f = 903;
            //量程
            this.cbbRange.Properties.Items.Clear();
            TStringList VstrRange = new TStringList();
            // Combo items follow LoadRangeStrList order, and MgrData stores the selected index, so
            // that order must stay fixed for saved ranges to map back.
            FormCustomMF.LoadRangeStrList(VstrRange);
            for (int i = 0; i < VstrRange.Count; i++)
            {
                this.cbbRange.Properties.Items.Add(VstrRange[i]);
            }
        }

        /// <summary>
        /// 读固化
        /// </summary>
        override protected void MgrData(bool ARead, TChlPage AChl)
        {
            if (this.FRegRange > 0)
            {
                if (ARead)
                {
                    // The saved index defaults to 0, the first item of the range list.
                    this.cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(this.FRegRange, 0);
                }
                else
                {
                    AChl.INIMgr.WriteRegValue(this.FRegRange, cbbRange.SelectedIndex);
                }
            }

            if (ARead)
            {
                // Raw text goes to the edits with "0" as the default for missing entries; on save
                // the text is stored unparsed.
                edtSetMin.Text = AChl.INIMgr.ReadRegValue(this.FRegSetMin_f, "0");
                edtSetMax.Text = AChl.INIMgr.ReadRegValue(this.FRegSetMax_f, "0");
                edtSetNormal.Text = AChl.INIMgr.ReadRegValue(this.FRegSetNormal_f, "0");
                edtSetDelay.Text = AChl.INIMgr.ReadRegValue(this.FRegSetDelay_f, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(this.FRegSetMin_f, edtSetMin.Text);
                AChl.INIMgr.WriteRegValue(this.FRegSetMax_f, edtSetMax.Text);
                AChl.INIMgr.WriteRegValue(this.FRegSetNormal_f, edtSetNormal.Text);
                AChl.INIMgr.WriteRegValue(this.FRegSetDelay_f, edtSetDelay.Text);
            }
        }

        override protected void ReadValueRange(TChlPage AChl)
        {
            double VWZi = 0;
            AChl.HostChl.LockPort();
            try
            {
                int VInt;
                // If FRegRange is 0 or less, this default range is shown and replaces the combo's
                // current text.
                TDevCCRange VgDevCCRange = default(TDevCCRange);
                if (FRegRange > 0)
                {
                    // A failed read keeps the saved range in its box.
                    VgDevCCRange = GetRangeFormStrB(cbbRange.Text);
                    if (AChl.HostChl.ReadInt(FRegRange, out VInt))
                        VgDevCCRange = NAPIConst.IntToDevCCRange(VInt);
                }
                this.cbbRange.Text = FormCustomMF.GetTextFromRange(VgDevCCRange);
                // Each float read stands alone, so a failed one keeps the text MgrData loaded.
                // PutEditValue gets 3 for the Min, Max and Normal edits and 2 for Delay.
                if (AChl.HostChl.ReadFloat(this.FRegSetMin_f, out VWZi))
                    this.PutEditValue(VWZi, this.edtSetMin, 3);
                if (AChl.HostChl.ReadFloat(this.FRegSetMax_f, out VWZi))
                    this.PutEditValue(VWZi, this.edtSetMax, 3);
                if (AChl.HostChl.ReadFloat(this.FRegSetNormal_f, out VWZi))
                    this.PutEditValue(VWZi, this.edtSetNormal, 3);

                if (AChl.HostChl.ReadFloat(this.FRegSetDelay_f, out VWZi))
                    this.PutEditValue(VWZi, this.edtSetDelay, 2);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// 参数检查
        /// </summary>
        override protected bool CheckTJ()
        {
            bool VgTJOk = false;
            String vStr;

            //基础设置
            if (this.cbbRange.Visible && cbbRange.SelectedIndex < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblRange) + "," + TAppPublic.C_Error);
                return VgTJOk;
            }
            // Min, Max and Normal only need to be non-negative; the -99 fallback given to
            // GetEdtValue fails too.
            if (TAppDevExpress.GetEdtValue(edtSetMin, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSetMin) + "," + TAppPublic.C_Error);
                return VgTJOk;
            }
            if (TAppDevExpress.GetEdtValue(edtSetMax, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSetMax) + "," + TAppPublic.C_Error);
                return VgTJOk;
            }
            if (TAppDevExpress.GetEdtValue(edtSetNormal, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSetNormal) + "," + TAppPublic.C_Error);
                return VgTJOk;
            }
            // Delay must pass InRangeTime0_6W; FmtLblHintB combines its error text with the label
            // hint.
            if (!TPubCustomHostChlRange.InRangeTime0_6W(TAppDevExpress.GetEdtValue(edtSetDelay, -99), out vStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetDelay), vStr));
                return VgTJOk;
            }

            return true;
        }

        /// <summary>
        /// 发送指令
        /// </summary>
        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            bool VResult = false;
            // Cleared first so that a successful call hands back an empty error string.
            AErrStr = "";
            // Parsed before the port is locked; the range write below also requires the combo to
            // be enabled.
            TDevCCRange VgDevCCRange = GetRangeFormStrB(cbbRange.Text);
            AChl.HostChl.LockPort();
            try
            {
                if (cbbRange.Visible && cbbRange.Enabled)
                {
                    VResult = WriteDevRange(AChl, FRegRange, VgDevCCRange);
                    if (!VResult)
                    {
                        AErrStr = GetLabelHint(lblRange) + PubTypes.NewLines + TAppPublic.C_Error;
                        return VResult;
                    }
                }
                string VErrStr;

                // Writes run Min, Max, Normal, Delay. On failure the earlier registers keep their
                // new values, and the label hint plus the device error names the field.
                VResult = AChl.HostChl.WriteFloat(FRegSetMin_f, TAppDevExpress.GetEdtValue(edtSetMin, -99), out VErrStr);
                if (!VResult)
                {
                    AErrStr = GetLabelHint(lblSetMin) + PubTypes.NewLines + VErrStr;
                    return VResult;
                }
                VResult = AChl.HostChl.WriteFloat(FRegSetMax_f, TAppDevExpress.GetEdtValue(edtSetMax, -99), out VErrStr);
                if (!VResult)
                {
                    AErrStr = GetLabelHint(lblSetMax) + PubTypes.NewLines + VErrStr;
                    return VResult;
                }
                VResult = AChl.HostChl.WriteFloat(FRegSetNormal_f, TAppDevExpress.GetEdtValue(edtSetNormal, -99), out VErrStr);
                if (!VResult)
                {
                    AErrStr = GetLabelHint(lblSetNormal) + PubTypes.NewLines + VErrStr;
                    return VResult;
                }
                VResult = AChl.HostChl.WriteFloat(FRegSetDelay_f, TAppDevExpress.GetEdtValue(edtSetDelay, -99), out VErrStr);
                if (!VResult)
                {
                    AErrStr = GetLabelHint(lblSetDelay) + PubTypes.NewLines + VErrStr;
                    return VResult;
                }

                VResult = true;
            }
            finally
            {
                // Runs on each early return too, so a failed write still releases the port.
                AChl.HostChl.UnlockPort();
            }
            return VResult;
        }
    }
}
