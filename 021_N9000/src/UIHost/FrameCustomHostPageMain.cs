using System.Windows.Forms;

namespace N9000.UIHost
{
    /// <summary>
    /// 板卡操作台基类: one page of FrameMPage per board type (NB101, NB102); FrameMPage hands each
    /// page the window messages, the timers, connect and the view menu through these members.
    /// </summary>
    internal class FrameCustomHostPageMain : UserControl
    {
        public virtual void DoWMObject(object AValue)
        {
        }

        public virtual void DoListener()
        {
        }

        public virtual void DoRefrashData()
        {
        }

        public virtual void DoTimerDataFile()
        {
        }

        public virtual void DoClearError()
        {
        }

        public virtual void UpdateChl()
        {
        }

        public virtual void UpdateConnectZT(bool AbConnected)
        {
        }

        public virtual void PutStopAll()
        {
        }

        /// <summary>
        /// The page's view menu for the main window's view button; null when it has none.
        /// </summary>
        public virtual object GetpmView()
        {
            return null;
        }
    }
}
