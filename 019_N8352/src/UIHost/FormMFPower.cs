using CPubBattery.APIInstrument;

namespace N8352.UIHost
{
    /// <summary>
    /// Power 模式: range 2204, voltage 2004, output and input current 2005/2006 and, where the
    /// channel enables it (RegAddrPZ.EnabledPowerSetR), resistance 2008 (021 FormMFPower).
    /// </summary>
    internal class FormMFPower : FormCustomMF
    {
        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            AddRowRange("量程" + G_AppGlobal.GetDWA(true), 2204);
            AddRow("电压" + G_AppGlobal.GetDWV(true), 2004);
            AddRow("输出电流" + G_AppGlobal.GetDWA(true), 2005);
            AddRow("输入电流" + G_AppGlobal.GetDWA(true), 2006);
        }

        /// <summary>
        /// The resistance row is added once the channel shows whether it takes one.
        /// </summary>
        protected override void LoadChlRows(Host.TChlPage AChl)
        {
            if (AChl.HostChl.RegAddrPZ.EnabledPowerSetR)
                AddRow("电阻" + G_AppGlobal.GetInRDW(true), 2008);
        }
    }
}
