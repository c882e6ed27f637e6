/*
 * Runs a countdown that is shown while a communication error is flagged on the owner, which is
 * either a TChlPage or a TModPage read through its first channel. Each Listener call rereads the
 * error state and starts a counter at 10 when the error appears, then counts it down. When the
 * counter reaches 1, a TModPage owner has its error cleared, which unlatches the port reader.
 */
using FenveDor;
using CPub;

namespace N1200.Host
{
    internal class TChlPageTXErr
    {
        /// <summary>
        /// Set by PutOnwer; an owner of any other type leaves FEnabled unchanged.
        /// </summary>
        private object FOnwer;
        private bool FEnabled;
        /// <summary>
        /// Value of FEnabled at the previous call, used to detect a change.
        /// </summary>
        private bool FEnabled2;
        private bool FbRecTxTime;
        private int FRecTxTime;
        private string C_WaitHint = "等待自动连接";

        public TChlPageTXErr()
        {
            this.C_WaitHint = LangMRs.TChlPageTXErr_WaitTime;
        }

        public void PutOnwer(object AOnwer)
        {
            FOnwer = AOnwer;
        }

        public void Listener()
        {
            //检查通讯错误
            if (FOnwer is TChlPage)
            {
                FEnabled = (FOnwer as TChlPage).IsWarning();
            }
            if (FOnwer is TModPage)
            {
                var page = FOnwer as TModPage;
                if (page.ChlList.Count > 0)
                    FEnabled = page.ChlList[0].IsWarning();
            }
            // The counter starts only on a false-to-true change, and only once until the error
            // clears.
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
                    FbRecTxTime = false;
                FEnabled2 = FEnabled;
            }
            // Example: the call that first sees the error sets the counter to 10 and decrements it
            // to 9; on the ninth call it reaches 1 and recovery runs.
            if (FEnabled)
            {
                FRecTxTime--;
                if(FRecTxTime <= 1)
                {
                    //自动恢复到等待状泰
                    if (FOnwer is TModPage)
                    {
                        var page = FOnwer as TModPage;
                        page.ClearTXErr();
                    }
                    // Resetting FEnabled2 makes the next call treat an error that is still present
                    // as new, which restarts the count at 10.
                    FEnabled2 = false;
                    FbRecTxTime = false;
                }
            }
        }

        public string ShowWaitTime()
        {
            string LResult = "";
            // The text is empty when no error is flagged.
            if (this.Enabled)
                LResult = string.Format("{0} {1}", C_WaitHint, FRecTxTime);
            return LResult;
        }

        public bool Enabled
        {
            get { return FEnabled; }
        }
    }
}
