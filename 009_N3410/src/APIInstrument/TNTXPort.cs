/*
 * Port class over CSTX.TTXCSPort whose constructor sets FUseLockOP to true.
 */
using System.Windows.Forms;
using CSTX;


namespace N3410.APIInstrument
{
    /// <summary>
    /// 读写端口类,继承CSTX.TTXCSPort基类,启用加锁操作。N3400系列公用
    /// </summary>
    class TNTXPort : CSTX.TTXCSPort
    {
        public TNTXPort()
            : base()
        {
            this.FUseLockOP = true;
        }

    }
}
