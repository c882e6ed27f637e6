/*
 * Holds the host error flag values and the per-card transfer parameters.
 */
namespace N3918.Host
{
    public enum THostErrorFlag
    {
        eofStop = 1
    }

    /// <summary>
    /// 端口下一个模块(MC8K记录)的传输参数
    /// </summary>
    public struct THostPortTXCS
    {
        public string FCardID;
        public double dVer;
    }
}
