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
    }
}
