using CPub.Host;

namespace N9000.Host
{
    /// <summary>
    /// 通道界面基类: what the pages, the chooser and the dialogs ask of any board's channel page
    /// (FrameHostPageMain, FormChooseChl, THostPageOP); each board's page (TChlPageNB101) gives the
    /// values of its host channel.
    /// </summary>
    internal class TCustomChlPage : TPubChlPage
    {
        private TPubChlPageTXErr FTXErrObj;

        public TCustomChlPage()
        {
            FTXErrObj = new TPubChlPageTXErr();
            FTXErrObj.PutOwner(this);
        }

        /// <summary>
        /// 通道是否使能
        /// </summary>
        public virtual bool Enabled
        {
            get { return false; }
        }

        public virtual bool IsON
        {
            get { return false; }
        }

        /// <summary>
        /// 通讯错误的等待与清除 (FrameHostPageMain.DoListener)
        /// </summary>
        public TPubChlPageTXErr TXErrObj
        {
            get { return FTXErrObj; }
        }

        public virtual string GetPortName()
        {
            return "";
        }

        public virtual void ClearDevErr()
        {
        }

        public virtual void StartTest()
        {
        }

        public virtual void StopTest(bool AbOFF)
        {
        }
    }
}
