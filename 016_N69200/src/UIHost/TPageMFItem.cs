/*
 * Keeps together, for one mode function, its frame, its button and its tab page, so the host can
 * look up all four at once.
 */
using N69200.APIInstrument;
using N69200.UIHost.MF;

namespace N69200.UIHost
{
    /// <summary>
    /// 功能选项卡页面项
    /// </summary>
    internal class TPageMFItem
    {
        public TDevModeFunc MF { get; set; }

        public FrameCustomMF FraMF { get; set; }

        public DevExpress.XtraEditors.SimpleButton Btn { get; set; }

        public DevExpress.XtraTab.XtraTabPage Tab { get; set; }
    }
}
