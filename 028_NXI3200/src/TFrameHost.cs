namespace NXI3200
{
    /// <summary>
    /// Host frame of NXI3200 (DevLX 3200 with [Common] IsNXI=1). The module is built once, in
    /// N61100: its host, pages and dialogs serve both, and N61100.G_AppGlobal.IsNXI3200 turns on
    /// the NXI3201 ranges and the mA display of current.
    /// </summary>
    public class TFrameHost : N61100.TFrameHost
    {
    }
}
