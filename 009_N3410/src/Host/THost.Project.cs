/*
 * Flags enum for page options: None is 0, TXError is bit 0.
 */
using System;
using CPub;
using FenveDor;

namespace N3410.Host
{
    /// <summary>
    /// 页面参数定义
    /// </summary>
    [Flags]
    public enum TChlPageZTOptions
    {
        None = 0x00,
        TXError = 0x01,
    }
}
