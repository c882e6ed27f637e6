using System;

namespace CPub.Host
{
    /// <summary>
    /// 通道页面TEST界面上的选项
    /// </summary>
    [Flags]
    public enum TPubChlPageZTOptions
    {
        /// <summary>
        /// Value 0 means no option set, as flag combinations require.
        /// </summary>
        None,
        /// <summary>
        /// 错误采集实时显示
        /// </summary>
        ErrorCapData = 1,
        /// <summary>
        /// 通讯错误，与 ErrorCapData 同一标志
        /// </summary>
        ZT_WARNING = ErrorCapData,
        /// <summary>
        /// 通讯错误，与 ErrorCapData 同一标志
        /// </summary>
        czTXError = ErrorCapData
    }
}
