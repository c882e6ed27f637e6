namespace NXI3200
{
    /// <summary>
    /// Debug frame of NXI3200; see TFrameHost.
    /// </summary>
    public class TFrameDebug : N61100.TFrameDebug
    {
    }
}
