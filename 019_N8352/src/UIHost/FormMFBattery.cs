using CPubBattery.APIInstrument;

namespace N8352.UIHost
{
    /// <summary>
    /// Battery 模式, registers 2089..2099 (021 FormMFBattery): resistance, cycle mode, range,
    /// start/step/end voltage, input and output current, end current, dead line, step time.
    /// </summary>
    internal class FormMFBattery : FormCustomMF
    {
        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            AddRow("电阻" + G_AppGlobal.GetInRDW(true), 2089);
            AddRowInt("循环模式", 2090);
            AddRowRange("量程" + G_AppGlobal.GetDWA(true), 2091);
            AddRow("起始电压" + G_AppGlobal.GetDWV(true), 2092);
            AddRow("步进电压" + G_AppGlobal.GetDWV(true), 2093);
            AddRow("截止电压" + G_AppGlobal.GetDWV(true), 2094);
            AddRow("输入电流" + G_AppGlobal.GetDWA(true), 2095);
            AddRow("输出电流" + G_AppGlobal.GetDWA(true), 2096);
            AddRow("截止电流" + G_AppGlobal.GetDWA(true), 2097);
            AddRowInt("DeadLine", 2098);
            AddRow("步进时间", 2099);
        }
    }
}
