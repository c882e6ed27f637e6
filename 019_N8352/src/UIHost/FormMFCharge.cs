/*
 * Builds the Charge mode page by adding four value rows for registers 1230, 1231, 1235 and 1232
 * after the base setup, each labelled with its unit.
 */
using CPubBattery.APIInstrument;

namespace N8352.UIHost
{
    /// <summary>
    /// Charge 模式: voltage 1230, output current 1231, input current 1235, resistance 1232
    /// (021 FormMFCharge).
    /// </summary>
    internal class FormMFCharge : FormCustomMF
    {
        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            AddRow("电压" + G_AppGlobal.GetDWV(true), 1230);
            AddRow("输出电流" + G_AppGlobal.GetDWA(true), 1231);
            // Input current uses register 1235, not 1232, so these rows are not added in register
            // order.
            AddRow("输入电流" + G_AppGlobal.GetDWA(true), 1235);
            AddRow("电阻" + G_AppGlobal.GetInRDW(true), 1232);
        }
    }
}
