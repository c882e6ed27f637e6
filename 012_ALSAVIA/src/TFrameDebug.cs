/*
 * Debug frame that only runs its designer setup on top of the inherited debug frame base.
 */
using System.Windows.Forms;

namespace ALSAVIA
{
    public partial class TFrameDebug : CPub.TCustomFrameDebugV2
    {
        public TFrameDebug()
        {
            //
            // Windows 窗体设计器支持所需的
            //
            InitializeComponent();
        }
    }
}
