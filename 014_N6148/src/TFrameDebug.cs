namespace N6148
{
    /// <summary>
    /// Debug frame of the module; it holds no controls of its own.
    /// </summary>
    public class TFrameDebug : CPub.TCustomFrameDebugV2
    {
    }
}
