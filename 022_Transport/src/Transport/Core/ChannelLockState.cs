namespace Transport.Core
{
    /// <summary>
    /// How a transport reads a reply: MODE_NGI (the default) waits for the framed protocol's
    /// 10, 13 trailer, ASCII and CR take the first chunk that arrives, MODE_RTU is the RTU form.
    /// </summary>
    public enum ChannelLockState
    {
        MODE_NGI = 0,
        ASCII,
        CR,
        MODE_RTU
    }
}
