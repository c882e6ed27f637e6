using System.Windows.Forms;
using CPubBattery.APIInstrument;
using N8352.Host;

namespace N8352.UIHost.SOC
{
    /// <summary>
    /// SOC维护 (021 UIHost/NB101/SOC FormMgrSOC and TSOCWriteDev): the file number (1249, where
    /// G_AppGlobal.GetEnabledSOCFileBH and the device has it), the initial voltage (1284) and a
    /// grid of steps (capacity, voltage, resistance, the two currents). OK sets the SOC mode and
    /// writes the file number, the step count (1250), the initial voltage, then per step its
    /// number (1252) and values (1253..1255, 1258, 1259); 1256/1257 are the SOC read-backs
    /// (THostChl.GetZHRetSOC).
    /// </summary>
    internal class FormMgrSOC : FormCustomMF
    {
        public const int C_Reg_FileBH = 1249;
        public const int C_Reg_StepCount = 1250;
        public const int C_Reg_StepBH = 1252;
        public const int C_Reg_InitV = 1284;
        private static readonly int[] C_Reg_Values = { 1253, 1254, 1255, 1258, 1259 };

        private DataGridView grdSteps;
        private bool FEnabledFileBH;

        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            FEnabledFileBH = G_AppGlobal.GetEnabledSOCFileBH();
            if (FEnabledFileBH)
                AddRowInt("File", C_Reg_FileBH);
            AddRow("InitV" + G_AppGlobal.GetDWV(true), C_Reg_InitV);
            grdSteps = AddGrid("Cap" + G_AppGlobal.GetDWAh(true), "V" + G_AppGlobal.GetDWV(true), "R" + G_AppGlobal.GetInRDW(true), "I" + G_AppGlobal.GetDWA(true), "I2" + G_AppGlobal.GetDWA(true));
        }

        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            AErrStr = "";
            string LErr;
            AChl.HostChl.LockPort();
            try
            {
                if (FEnabledFileBH)
                    AChl.HostChl.TryWriteInt(C_Reg_FileBH, (int)GetRowValue(C_Reg_FileBH), out LErr);
                return WriteReg(AChl, C_Reg_StepCount, GetStepCount(grdSteps), true, ref AErrStr)
                    && WriteReg(AChl, C_Reg_InitV, GetRowValue(C_Reg_InitV), false, ref AErrStr)
                    && WriteSteps(AChl, grdSteps, C_Reg_StepBH, C_Reg_Values, ref AErrStr);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }
    }
}
