namespace N8352
{
    /// <summary>
    /// Debug frame of the module; it holds no controls of its own.
    /// </summary>
    public class TFrameDebug : CPub.TCustomFrameDebugV2
    {
    }
}
