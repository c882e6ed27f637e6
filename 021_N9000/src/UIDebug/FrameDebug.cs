namespace N9000.UIDebug
{
    /// <summary>
    /// Debug page of the main window; it holds no controls of its own.
    /// </summary>
    internal class FrameDebug : CPub.TCustomFrameDebugV2
    {
    }
}
