/*
 * Enumerates monitoring display modes, with None as the zero default.
 */
using CPub;

namespace N3410.UIHost
{
    /// <summary>
    /// 监测图形界面模式
    /// </summary>
    public enum MFPShowMode
    {
        None = 0,
        NoAllPic1 = 1,
        NoAllPic2 = 2,
        NoSet = 3,
    }
}
