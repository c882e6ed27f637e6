/*
 * Holds one channel's reported mode, on and short flags, voltage and current; power is worked out
 * on each read as the absolute product.
 */
using CPubN611.APIInstrument;

namespace N61100.Host
{
    class THostChlMNData
    {
        public TDevModeFunc ModeFunc { get; set; }

        public bool IsON { get; set; }

        public bool IsShort { get; set; }

        /// <summary>
        /// 电压值
        /// </summary>
        public double UValue { get; set; }

        public double IValue { get; set; }

        public double PValue { get { return System.Math.Abs(UValue * IValue); } }
    }
}
