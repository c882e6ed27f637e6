/*
 * An NB102 host page that does nothing yet: it only builds its component container and overrides
 * the message, listener, refresh, channel, error-clearing and connection hooks as empty methods,
 * so the owning frame can call them on every page without any effect here.
 */
using System.Windows.Forms;

namespace N9000.UIHost.NB102
{
    internal partial class FrameHostPageMain : FrameCustomHostPageMain
    {
        public FrameHostPageMain()
        {
            InitializeComponent();
        }

        #region Override Fun

        public override void DoWMObject(object AValue)
        {
        }

        public override void DoListener()
        {
        }

        public override void DoRefrashData()
        {
        }

        public override void UpdateChl()
        {
        }

        public override void DoClearError()
        {
        }

        public override void UpdateConnectZT(bool AbConnected)
        {
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
