/*
 * Posted when a channel's capture fails, naming the device and error flag.
 */
namespace N8350.Host
{
    using FenveDor;

    /// <summary>
    /// 仪器通讯错误报告
    /// </summary>
    class TWMErrorObj
    {
        public TDevID DevID;
        public THostErrorFlag ErrorFlag;
    }
}
