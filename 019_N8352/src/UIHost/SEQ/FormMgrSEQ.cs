using System.Windows.Forms;
using CPubBattery.APIInstrument;
using N8352.Host;

namespace N8352.UIHost.SEQ
{
    /// <summary>
    /// SEQ维护 (021 UIHost/NB101/SEQ FormMgrSEQ): a grid of steps (voltage, current, resistance,
    /// time in seconds, second current). OK sets the SEQ mode and writes the step count (1263),
    /// then per step its number (1265) and values (1266..1270), the block beside the SEQ
    /// read-backs (1262, 1273, 1274; THostChl.GetZHRetSEQ).
    /// </summary>
    internal class FormMgrSEQ : FormCustomMF
    {
        public const int C_Reg_StepCount = 1263;
        public const int C_Reg_StepBH = 1265;
        private static readonly int[] C_Reg_Values = { 1266, 1267, 1268, 1269, 1270 };

        private DataGridView grdSteps;

        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            grdSteps = AddGrid("V" + G_AppGlobal.GetDWV(true), "I" + G_AppGlobal.GetDWA(true), "R" + G_AppGlobal.GetInRDW(true), "T(s)", "I2" + G_AppGlobal.GetDWA(true));
        }

        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            AErrStr = "";
            AChl.HostChl.LockPort();
            try
            {
                return WriteReg(AChl, C_Reg_StepCount, GetStepCount(grdSteps), true, ref AErrStr)
                    && WriteSteps(AChl, grdSteps, C_Reg_StepBH, C_Reg_Values, ref AErrStr);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }
    }
}
