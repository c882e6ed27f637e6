using CSTX;

namespace N1200.APIInstrument
{
    /// <summary>
    /// 读写端口类,继承CSTX.TTXCSPort基类,启用加锁操作。
    /// </summary>
    class TNTXPort : CSTX.TTXCSPort
    {
        public TNTXPort()
            : base()
        {
            // Locked operation keeps the polling thread and the dialogs from interleaving
            // requests and replies on the shared port.
            this.FUseLockOP = true;
        }
    }
}
