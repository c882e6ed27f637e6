using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// 启动停止: the Von lock, Von and Voff of the device (800..802). It sets no mode and starts
    /// nothing.
    /// </summary>
    internal class FormDevVonVoff : FormCustomMF
    {
        public FormDevVonVoff()
        {
            Text = "启动停止";
            AddRow("VON Lock", NAPIConst.C_RegAddr_n_VONLock, true);
            AddRow("VON[V]", NAPIConst.C_RegAddr_f_VON);
            AddRow("VOFF[V]", NAPIConst.C_RegAddr_f_VOFF);
        }
    }
}
