namespace CPubBattery.Config;


/// <summary>
/// 检查单体停止放电设置
/// </summary>
public enum TCheckPZStopFS
{
    /// <summary>
    /// The implicit values 0 and 1 are what the INI key CheckStopFS stores.
    /// </summary>
    StopTest,
    NoSTop,
    // 017_N8330 and 020_IXSATRA name StopTest so
    Stop = StopTest,
    csfs_Stop = StopTest,
}
