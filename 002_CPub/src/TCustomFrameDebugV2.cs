/*
 * Empty base user control whose constructor turns autoscaling off and sets a fixed control name
 * while layout is suspended.
 */
using System.Windows.Forms;

namespace CPub {
    /// <summary>
    /// 视图类
    /// </summary>
    public class TCustomFrameDebugV2 : UserControl {
        public TCustomFrameDebugV2() {
            this.InitComponent();
        }

        private void InitComponent() {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "TCustomFrameDebug";
            this.ResumeLayout(false);

        }
    }

}
