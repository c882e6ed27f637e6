namespace N8352.Host
{
    /// <summary>
    /// 通道的量程配置: the channel it belongs to.
    /// </summary>
    internal class THostChlRange
    {
        public THostChl FChl;
    }
}
