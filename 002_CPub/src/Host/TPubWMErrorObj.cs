using FenveDor;

namespace CPub.Host
{
    /// <summary>
    /// 设备错误信息：通道出错时由通讯线程用 PostMessageObject 发给主窗口
    /// </summary>
    public class TPubWMErrorObj
    {
        /// <summary>
        /// 出错通道的设备编号
        /// </summary>
        public TDevID DevID;

        public TPubHostErrorFlag ErrorFlag;
    }
}
