using System;
using CPubBattery.APIInstrument;

namespace N9000.Host
{
    /// <summary>
    /// 手动测试数据: the values a debug run (TNTXPort.DebugRun) shows in place of the device's.
    /// </summary>
    internal class THostChlMNData
    {
        /// <summary>
        /// 模块功能
        /// </summary>
        public TDevModeFunc ModeFunc { get; set; }

        /// <summary>
        /// 是否开启
        /// </summary>
        public bool IsON { get; set; }

        public double VValue { get; set; }

        public double AValue { get; set; }

        /// <summary>
        /// 功率值, taken as an absolute value.
        /// </summary>
        public double PValue
        {
            get { return Math.Abs(VValue * AValue); }
        }
    }
}
