namespace N9000.Config
{
    /// <summary>
    /// NB102通道配置页: the NB102 board has no channel settings yet (its host page,
    /// UIHost.NB102.FrameHostPageMain, shows nothing either), so the page keeps the base's empty
    /// load, check and save.
    /// </summary>
    internal class FrameConfigChlNB102 : FrameCustomConfigChl
    {
    }
}
