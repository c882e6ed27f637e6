/*
 * Adds the chosen mode's float rows after the base call has set the mode and the title. PutChl
 * fills edits only for rows that already exist, so these rows must be in place before it. CP and
 * CR get no rate rows.
 */
using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// CC, CV, CP and CR mode: the set value and run time of the mode (11/12, 21/22, 31/32,
    /// 41/42), and the rise and fall rates of CC and CV (13/14, 23/24).
    /// </summary>
    internal class FormMFCC : FormCustomMF
    {
        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            // Any other mode adds no rows. OK then writes no register, but it still writes the
            // mode to channels that are off and starts every channel.
            switch (AMF)
            {
                case TDevModeFunc.CC:
                    AddRow("电流[A]", NAPIConst.C_RegAddr_f_CCvalue);
                    AddRow("测试时间[s]", NAPIConst.C_RegAddr_f_CCRun_time);
                    AddRow("上升速率[A/ms]", NAPIConst.C_RegAddr_f_CCRateUp);
                    AddRow("下降速率[A/ms]", NAPIConst.C_RegAddr_f_CCRateDn);
                    break;
                case TDevModeFunc.CV:
                    AddRow("电压[V]", NAPIConst.C_RegAddr_f_CVvalue);
                    AddRow("测试时间[s]", NAPIConst.C_RegAddr_f_CVRun_time);
                    AddRow("上升速率[V/ms]", NAPIConst.C_RegAddr_f_CVRateUp);
                    AddRow("下降速率[V/ms]", NAPIConst.C_RegAddr_f_CVRateDn);
                    break;
                case TDevModeFunc.CP:
                    AddRow("功率[W]", NAPIConst.C_RegAddr_f_CPvalue);
                    AddRow("测试时间[s]", NAPIConst.C_RegAddr_f_CPRun_time);
                    break;
                case TDevModeFunc.CR:
                    AddRow("电阻[Ω]", NAPIConst.C_RegAddr_f_CRvalue);
                    AddRow("测试时间[s]", NAPIConst.C_RegAddr_f_CRRun_time);
                    break;
            }
        }
    }
}
