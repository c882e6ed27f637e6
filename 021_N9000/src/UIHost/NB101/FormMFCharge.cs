/*
 * Edits one NB101 channel's four numeric settings (a voltage, an output current limit, an input
 * current limit and a fourth value whose unit comes from GetInRDW) plus an ON flag. PutMF sets the
 * register numbers that every other override relies on, so it must run before MgrData,
 * ReadValueRange or PutCmd. MgrData moves values between the editors and the channel's INI store,
 * ReadValueRange loads live values from the device, CheckTJ checks the editors against
 * RangeConfig, and PutCmd writes them to the device.
 */
using System.Windows.Forms;

namespace N9000.UIHost.NB101
{
    internal partial class FormMFCharge : FormCustomMF
    {
        /// <summary>
        /// Register numbers stay zero until PutMF assigns them. Each number is both the INI key in
        /// MgrData and the device register in ReadValueRange and PutCmd.
        /// </summary>
        private int FRegSetV_f; // CH1 设定(V)
        private int FRegSetAOut_f; // CH1 输出电流限制(A)
        private int FRegSetR_f;
        private int FRegSetAIn_f; // CH1 输入电流限制(A)
        public FormMFCharge()
        {
            InitializeComponent();
            // Runs after the designer's InitializeComponent, so the controls exist; the button
            // handlers are attached only after that.
            InitComponent();
            btnCancel.Click += btnCancel_Click;
            btnOK.Click += btnOK_Click;
            btnApply.Click += btnApply_Click;
        }
        public override void PutMF(CPubBattery.APIInstrument.TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            PutLabelHint();
            // Each label's existing text gets the current unit text appended.
            lblSetV.Text = lblSetV.Text + G_AppGlobal.GetDWV(true);
            lblSetAOut.Text = lblSetAOut.Text + G_AppGlobal.GetDWA(true);
            lblSetAIn.Text = lblSetAIn.Text + G_AppGlobal.GetDWA(true);
            lblSetR.Text = lblSetR.Text + G_AppGlobal.GetInRDW(true);

            // Each editor is bound to one of these numbers, so changing one moves both its stored
            // INI value and the device register it reads and writes.
            FRegSetV_f = 1230;
            FRegSetAOut_f = 1231;
            FRegSetAIn_f = 1235;
            FRegSetR_f = 1232;
        }
        protected override void MgrData(bool ARead, N9000.Host.TChlPageNB101 AChl)
        {
            // ARead true copies channel to form; false copies form to channel.
            if (ARead)
                chkON.Checked = AChl.ChkON;
            else
                AChl.ChkON = chkON.Checked;

            if (ARead)
            {
                // A register missing from the INI store shows as "0".
                edtSetV.Text = AChl.INIMgr.ReadRegValue(FRegSetV_f, "0");
                edtSetAOut.Text = AChl.INIMgr.ReadRegValue(FRegSetAOut_f, "0");
                edtSetAIn.Text = AChl.INIMgr.ReadRegValue(FRegSetAIn_f, "0");
                edtSetR.Text = AChl.INIMgr.ReadRegValue(FRegSetR_f, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegSetV_f, edtSetV.Text);
                AChl.INIMgr.WriteRegValue(FRegSetAOut_f, edtSetAOut.Text);
                AChl.INIMgr.WriteRegValue(FRegSetAIn_f, edtSetAIn.Text);
                AChl.INIMgr.WriteRegValue(FRegSetR_f, edtSetR.Text);
            }
        }
        protected override void ReadValueRange(N9000.Host.TChlPageNB101 AChl)
        {
            // The port stays locked for all four reads, and the finally block unlocks it even if a
            // read throws.
            AChl.HostChl.LockPort();
            try
            {
                double vValue;
                // If a read fails, that editor keeps its current text. Voltage shows 4 decimals
                // and the others show 2.
                if (AChl.HostChl.ReadFloat(FRegSetV_f, out vValue))
                    CPub.TAppDevExpress.PutEditValue(vValue, edtSetV, 4);
                if (AChl.HostChl.ReadFloat(FRegSetAOut_f, out vValue))
                    CPub.TAppDevExpress.PutEditValue(vValue, edtSetAOut, 2);
                if (AChl.HostChl.ReadFloat(FRegSetR_f, out vValue))
                    CPub.TAppDevExpress.PutEditValue(vValue, edtSetR, 2);
                if (AChl.HostChl.ReadFloat(FRegSetAIn_f, out vValue))
                    CPub.TAppDevExpress.PutEditValue(vValue, edtSetAIn, 2);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }
        /// <summary>
        /// 设定值范围校验
        /// </summary>
        protected override bool CheckTJ()
        {
            bool vRet = false;
            // When the config flag DisableChkRange is set, every check is skipped and the result
            // is true.
            if (CPubBattery.Config.AfxAppConfig.DisableChkRange) return true;
            // -99 is passed as the default value when the editor has no usable number.
            double vValue = CPub.TAppDevExpress.GetEdtValue(edtSetV, -99);
            string vStrFRV;
            // Checks run in the order V, AIn, AOut, R. The first out-of-range value shows a
            // message naming its label and returns false, so later fields are not checked.
            if (!RangeConfig.InRangeV(vValue, out vStrFRV))
            {
                FenveDor.PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetV), vStrFRV));
                return vRet;
            }
            vValue = CPub.TAppDevExpress.GetEdtValue(edtSetAIn, -99);
            if (!RangeConfig.InRangeA(vValue, out vStrFRV))
            {
                FenveDor.PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetAIn), vStrFRV));
                return vRet;
            }
            vValue = CPub.TAppDevExpress.GetEdtValue(edtSetAOut, -99);
            if (!RangeConfig.InRangeA(vValue, out vStrFRV))
            {
                FenveDor.PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetAOut), vStrFRV));
                return vRet;
            }
            vValue = CPub.TAppDevExpress.GetEdtValue(edtSetR, -99);
            if (!RangeConfig.InRangeR(vValue, out vStrFRV))
            {
                FenveDor.PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetR), vStrFRV));
                return vRet;
            }
            return true;
        }
        protected override bool PutCmd(N9000.Host.TChlPageNB101 AChl, ref string AErrStr)
        {
            bool vRet = false;
            // The port stays locked across all four writes and is unlocked in the finally block.
            AChl.HostChl.LockPort();
            try
            {
                string vErrStr;
                // Writes go in the order V, AIn, AOut, R. A failed write stops the sequence, but
                // values already written stay on the device.
                vRet = AChl.HostChl.WriteFloat(FRegSetV_f, CPub.TAppDevExpress.GetEdtValue(edtSetV, -99), out vErrStr);
                if (!vRet)
                {
                    // The error text is the label hint, then a newline, then the device error.
                    AErrStr = GetLabelHint(lblSetV) + FenveDor.PubTypes.NewLines + vErrStr;
                    return vRet;
                }
                vRet = AChl.HostChl.WriteFloat(FRegSetAIn_f, CPub.TAppDevExpress.GetEdtValue(edtSetAIn, -99), out vErrStr);
                if (!vRet)
                {
                    AErrStr = GetLabelHint(lblSetAIn) + FenveDor.PubTypes.NewLines + vErrStr;
                    return vRet;
                }
                vRet = AChl.HostChl.WriteFloat(FRegSetAOut_f, CPub.TAppDevExpress.GetEdtValue(edtSetAOut, -99), out vErrStr);
                if (!vRet)
                {
                    AErrStr = GetLabelHint(lblSetAOut) + FenveDor.PubTypes.NewLines + vErrStr;
                    return vRet;
                }
                vRet = AChl.HostChl.WriteFloat(FRegSetR_f, CPub.TAppDevExpress.GetEdtValue(edtSetR, -99), out vErrStr);
                if (!vRet)
                {
                    AErrStr = GetLabelHint(lblSetR) + FenveDor.PubTypes.NewLines + vErrStr;
                    return vRet;
                }
                vRet = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return vRet;
        }
    }
}
