using FenveDor;

namespace ALSAVIA.Host
{
    /// <summary>
    /// 主机控道命令项
    /// </summary>
    internal class THostChlCmdItem
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        public TDevID DevID { get; set; }
        /// <summary>
        /// 待执行的命令
        /// </summary>
        public int Cmd { get; set; }

        /// <summary>
        /// Setpoints sent with Cmd, presumably voltage and current.
        /// </summary>
        public double SetU { get; set; }
        public double SetI { get; set; }
    }
}
