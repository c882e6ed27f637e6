/*
 * Carries a device ID, message flags and a system time for a message about that device.
 */
using FenveDor;
using System;

namespace N69200.Host
{
    /// <summary>
    /// 外部消息类
    /// </summary>
    public class TRXMessage
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public TDevID DevID { get; set; }

        public TRXMessageFlag Flags { get; set; }

        public DateTime SysTime { get; set; }
    }
}
