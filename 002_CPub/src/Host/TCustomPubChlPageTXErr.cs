/*
 * Watches a channel's alarm state and clears its communication error after a fixed number of
 * ticks. Each Listener call samples ChlIsWarning, which derived classes override, and compares it
 * with the previous sample in FEnabled2 to catch the moment the channel goes into alarm. The
 * countdown starts at 10 on that edge and is decremented on every call while the alarm lasts.
 * PutOwner has to come first, and ShowWaitTime and Enabled report only the state left by the last
 * Listener call.
 */
namespace CPub.Host
{
    /// <summary>
    /// 硬件通道故障反馈：通道报警后倒数，到时清除通道的通讯错误以便自动重连。
    /// Listener 由周期定时器调用，每次调用倒数一次。
    /// </summary>
    public class TCustomPubChlPageTXErr
    {
        protected object FOwner;
        private bool FEnabled;
        private bool FEnabled2;

        private bool FbRecTxTime;
        private int FRecTxTime;

        public void PutOwner(object AOwner)
        {
            FOwner = AOwner;
        }

        /// <summary>
        /// 通道是否处于报警状态
        /// </summary>
        protected virtual bool ChlIsWarning()
        {
            return false;
        }

        /// <summary>
        /// 清除通道的通讯错误
        /// </summary>
        protected virtual void ClearTXErr()
        {
        }

        public void Listener()
        {
            // Example: on the call that first sees the alarm, FRecTxTime is set to 10 and then
            // decremented to 9. Eight more calls bring it to 1, so the error is cleared on the
            // ninth call that counts the edge.
            FEnabled = ChlIsWarning();

            if (FEnabled != FEnabled2)
            {
                if (FEnabled)
                {
                    if (!FbRecTxTime)
                    {
                        // FbRecTxTime keeps a repeated edge from restarting a countdown that is
                        // already running.
                        FRecTxTime = 10;
                        FbRecTxTime = true;
                    }
                }
                else
                {
                    // Leaving the alarm state drops the countdown, so the next alarm starts again
                    // from 10.
                    FbRecTxTime = false;
                }
                FEnabled2 = FEnabled;
            }

            if (FEnabled)
            {
                //=1时已到时，将自动连接...
                FRecTxTime--;
                // The check is <= rather than ==, so the countdown still ends if the count is
                // already at or below 1.
                if (FRecTxTime <= 1)
                {
                    ClearTXErr();
                    // Resetting both flags makes the next call see a fresh edge if the channel is
                    // still warning, so the countdown restarts at 10 instead of clearing on every
                    // tick.
                    FEnabled2 = false;
                    FbRecTxTime = false;
                }
            }
        }

        public string ShowWaitTime()
        {
            string Result = "";
            if (Enabled)
            {
                // FRecTxTime is the number of ticks left at the last call.
                Result = string.Format("等待自动连接 {0}", FRecTxTime);
            }
            return Result;
        }

        public bool Enabled
        {
            get { return FEnabled; }
        }
    }
}
