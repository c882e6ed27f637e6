/*
 * Watches the owning page's warning state each time Listener is called, so it must be called
 * repeatedly. When the warning starts, a countdown begins at 10 and drops by one on each call.
 * When it reaches 1, which is nine calls including the starting one, it asks the page to clear the
 * channel error. It then resets FEnabled2, so a warning that persists restarts the countdown on
 * the next call. ShowWaitTime shows the remaining count while the warning lasts.
 */
using FenveDor;

namespace ALSAVIA.Host
{
    /// <summary>
    /// 通道页上的错误监听
    /// </summary>
    class TChlPageTXErr
    {
        private object FOnwer;
        /// <summary>
        /// 当前错误
        /// </summary>
        private bool FEnabled;
        /// <summary>
        /// 上一次错误
        /// </summary>
        private bool FEnabled2;

        /// <summary>
        /// 等待重发计数
        /// </summary>
        private bool FbRecTxTime;
        private int FRecTxTime;

        public TChlPageTXErr()
        {

        }

        public void PutOnwer(object AOnwer)
        {
            FOnwer = AOnwer;
        }

        public void Listener()
        {
            if ( FOnwer is TChlPage)
            {
                FEnabled = (FOnwer as TChlPage).IsWarning;
            }

            // 状态变化
            if (FEnabled != FEnabled2)
            {
                if (FEnabled)
                {
                    if (!FbRecTxTime)
                    {
                        FRecTxTime = 10;
                        FbRecTxTime = true;
                    }
                }
                else
                {
                    FbRecTxTime = false;
                }

                FEnabled2 = FEnabled;
            }
            if (FEnabled)
            {
                FRecTxTime--;

                // With a start of 10 the clear fires on the ninth call, when the counter reaches
                // 1.
                if (FRecTxTime <= 1)
                {
                    if (FOnwer is TChlPage)
                    {
                        (FOnwer as TChlPage).ClearTXErr();
                    }

                    FEnabled2 = false;
                    FbRecTxTime = false;
                    //"清除通道错误"
                }

            }
        }

        public string ShowWaitTime()
        {
            string vr1 = "";
            if (Enabled)
            {
                string vs1 = G_AppGlobal.Lang.ReadHint("TChlPageTXErr_ShowWaitTime", "等待自动连接");
                vr1 = string.Format("{0} {1}", vs1, FRecTxTime);
            }

            return vr1;
        }

        public bool Enabled
        {
            get
            {
                return FEnabled;
            }
        }
    }
}
