/*
 * Runs a countdown that clears a channel page's communication error while a warning lasts. Each
 * Listener call polls the owner's IsWarning, but only when the owner is a TChlPage. A rising edge
 * loads a count of 10, each call decrements it while the warning holds, and ClearTXErr is called
 * once it falls to 1. ShowWaitTime formats the remaining count for display.
 */
using System.Windows.Forms;

using System.Drawing.Imaging;


using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

using CSTX;
using FenveDor;
using CPub;

namespace N3410.Host
{
    class TChlPageTXErr
    {
        private object FOnwer;
        private bool FEnabled = false;
        private bool FEnabled2 = false;
        private bool FbRecTxTime;
        private int FRecTxTime;

        public void PutOnwer(object AOnwer)
        {
            FOnwer = AOnwer;
        }
        public bool Enabled { get { return FEnabled; } }
        public void Listener()
        {
            if (FOnwer is TChlPage)
                FEnabled = (FOnwer as TChlPage).IsWarning();

            // Trace of a steady warning: the first call loads 10 and decrements to 9, and the
            // ninth call reaches 1 and clears the error.
            if (FEnabled != FEnabled2)
            {
                if (FEnabled == true)
                {
                    if (!FbRecTxTime)
                    {
                        FRecTxTime = 10;
                        FbRecTxTime = true;
                    }
                }
                else
                {
                    // The warning has dropped, so the next warning reloads 10. FRecTxTime keeps
                    // its stale value but is only read while enabled.
                    FbRecTxTime = false;
                }
                FEnabled2 = FEnabled;
            }

            if (FEnabled)
            {
                FRecTxTime--;
                if (FRecTxTime <= 1)
                {
                    if (FOnwer is TChlPage)
                    {
                        (FOnwer as TChlPage).ClearTXErr();
                    }
                    // Resetting both flags makes the next call with the warning still on look like
                    // a fresh rising edge, which restarts the count at 10.
                    FEnabled2 = false;
                    FbRecTxTime = false;
                }

            }
        }
        /// <summary>
        /// Returns an empty string unless the last Listener poll saw a warning.
        /// </summary>
        public string ShowWaitTime()
        {
            string Result = "";
            if (this.Enabled)
            {
                string sW = LangMRs.TChlPageTXErr_WaitTime;
                Result = string.Format("{0} {1}", sW, FRecTxTime);
            }
            return Result;
        }
    }
}
