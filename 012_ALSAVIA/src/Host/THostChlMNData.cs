/*
 * Holds one channel's mode, on state, voltage and current. PValue is computed rather than stored,
 * as |U·I|: U=12 and I=-2 give 24.
 */
using System;

using ALSAVIA.APIInstrument;

namespace ALSAVIA.Host
{
    class THostChlMNData
    {
        /// <summary>
        /// 功能模式
        /// </summary>
        public TDevModeFunc ModeFunc { get; set; }

        /// <summary>
        /// 是否开启
        /// </summary>
        public bool IsON { get; set; }

        public double UValue { get; set; }
        public double IValue { get; set; }
        public double PValue { get {
            return Math.Abs(UValue * IValue);
        } }
    }
}
