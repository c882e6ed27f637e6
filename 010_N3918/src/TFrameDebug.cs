/*
 * Debug frame whose constructor only runs the designer initialization and adds no behaviour.
 */
namespace N3918
{
    public partial class TFrameDebug : CPub.TCustomFrameDebugV2
    {
        public TFrameDebug()
        {
            InitializeComponent();
        }
        
    }
}
