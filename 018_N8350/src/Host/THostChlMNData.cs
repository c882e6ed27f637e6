using CPub.Host;
using N8350.APIInstrument;
using FenveDor;
using System;

namespace N8350.Host
{
    //通道MN数据对象
    internal class THostChlMNData
    {
        /// <summary>
        /// 模式功能
        /// </summary>
        public TDevModeFunc ModeFunc { get; set; }

        /// <summary>
        /// 输入端开关状态
        /// </summary>
        public bool IsON { get; set; }

        //输出电压
        public double UValue { get; set; }

        /// <summary>
        /// 输出电流
        /// </summary>
        public double IValue { get; set; }
        /// <summary>
        /// 输出功率
        /// </summary>
        public double PValue
        {
            get
            {
                // Abs keeps power non-negative when voltage and current have opposite signs.
                // Example: U=12 and I=-2 gives 24.
                return Math.Abs(UValue * IValue);
            }
        }
    }
}
