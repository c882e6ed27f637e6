using FenveDor;
using System;

using CPubBattery.APIInstrument;


namespace N8352.Host
{
    /// <summary>
    /// 手动测试数据
    /// </summary>
    internal class THostChlMNData
    {

        /// <summary>
        /// 模块功能
        /// </summary>
        public TDevModeFunc ModeFunc
        { get; set; }

        /// <summary>
        /// 是否开启
        /// </summary>
        public bool IsON
        { get; set; }

        /// <summary>
        /// 电压值
        /// </summary>
        public double VValue
        { get; set; }

        /// <summary>
        /// 电流值
        /// </summary>
        public double AValue
        { get; set; }

        /// <summary>
        /// 功率值
        /// </summary>
        public double PValue
        {
            get
            {
                // Power is taken as an absolute value, so negative current or voltage still gives
                // a positive power, e.g. 5 V times -2 A gives 10.
                return Math.Abs(VValue * AValue);
            }
        }
    }
}
