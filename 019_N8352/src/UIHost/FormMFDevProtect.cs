using CPubBattery.APIInstrument;

namespace N8352.UIHost
{
    /// <summary>
    /// 保护设置 (021 FormMFDevProtect): OVP 100, OCP 101, OPP 102; no mode is set.
    /// </summary>
    internal class FormMFDevProtect : FormCustomMF
    {
        public void PutMF(TDevPropFunc AMF)
        {
            Text = N8352.APIInstrument.NAPIConst.GetDevPropLongStr(AMF);
            chkON.Visible = false;
            AddRow("OVP" + G_AppGlobal.GetDWV(true), 100);
            AddRow("OCP" + G_AppGlobal.GetDWA(true), 101);
            AddRow("OPP" + G_AppGlobal.GetDWP(true), 102);
        }
    }
}
