namespace N6148.Host
{
    /// <summary>
    /// 错误类型及标志
    /// </summary>
    public enum THostErrorFlag
    {
        eofStop = 0x00000001,
    }
}
