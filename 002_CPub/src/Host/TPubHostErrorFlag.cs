namespace CPub.Host
{
    /// <summary>
    /// 主机检测过程中異常處理
    /// </summary>
    public enum TPubHostErrorFlag
    {
        /// <summary>
        /// 无任何处理
        /// </summary>
        None,
        /// <summary>
        /// 直接停止
        /// </summary>
        Stop,
        /// <summary>
        /// 通道通讯异常而停止，与 Stop 同一标志
        /// </summary>
        offline = Stop,
        WEF_TX = Stop,
        heDevError = Stop,
        fgError = Stop,
        PubError = Stop,
        CommunicationsError = Stop,
    }
}
