/*
 * Runs an automatic test over a set of channels. PutChlList wraps each enabled channel page in a
 * TAutotestChl, and PutSDU loads that channel's script. StartTest starts every channel against one
 * shared start time and launches a worker thread that calls DoExecute about every 100 ms to step
 * each channel. StopTest, or StopChlTest once no channel is left running, aborts the thread and
 * posts the finish notice. Start and finish are posted as TMyMessage objects with different Cmd
 * values.
 */
using System;
using ALSAVIA.Host;
using ALSAVIA.UIHost.SEQ;
using FenveDor;

namespace ALSAVIA.HostAutotest
{
    class TAutotest
    {
        public TAutotest()
        {
            FChlList = new TAutotestChlList();
        }

        public void Free()
        {
            FChlList.ClearAndFree();
        }

        #region 消息

        public static void PostWMTestStart()
        {
            TMyMessage wm = new TMyMessage();
            wm.Cmd = 6;
            TMyWMTransferDataHelper.PostMessageObject(wm);
        }

        public static void PostWMTestFinish()
        {
            TMyMessage wm = new TMyMessage();
            wm.Cmd = 7;
            TMyWMTransferDataHelper.PostMessageObject(wm);
        }

        #endregion


        #region 控制
        TThreadOfHostXM FThread;
        /// <summary>
        /// True from StartTest until _StopThread clears FThread. This tells whether the polling
        /// thread exists, not whether any channel is still running; GetChlRun answers that.
        /// </summary>
        public bool TestRunning
        {
            get { return FThread != null; }
        }

        /// <summary>
        /// 获取通道是否测试中
        /// </summary>
        /// <returns></returns>
        public bool GetChlRun()
        {
            // Returns true as soon as one channel is running; an empty list gives false.
            bool ret = false;

            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].TestRunning == true)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        private TAutotestChlList FChlList;
        public TAutotestChlList ChlList
        {
            get { return FChlList; }
        }

        public void PutChlList(TChlPageList AList)
        {
            // Old wrappers are dropped first. Disabled channels are skipped, so the list can be
            // shorter than AList. Each page gets a back link to its wrapper through FAutotestChl.
            FChlList.ClearAndFree();
            for (int i = 0; i < AList.Count; i++)
            {
                TChlPage page = AList[i];
                if (page.HostChl.Enabled == false)
                    continue;

                TAutotestChl chl = new TAutotestChl();
                chl.BindHostChl(page.HostChl);
                page.FAutotestChl = chl;
                this.FChlList.Add(chl);
            }
        }

        /// <summary>
        /// 传通道的脚本
        /// </summary>
        /// <returns></returns>
        public bool PutSDU(TSEQFile AFileMgr)
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                TAutotestChl chl = FChlList[i];

                // A channel with no matching script keeps the script it already had, because
                // LoadXMScript ignores null. The method returns true in every case.
                TSEQScripts xm = AFileMgr.SEQList.FindItem(chl.DevID);

                FChlList[i].LoadXMScript(xm);
            }

            return true;
        }

        public bool StartTest()
        {
            // All channels share a start time two seconds ahead, so until then their slices report
            // an elapsed time of 0. Channels with no script or no steps refuse to start, but the
            // thread is started and true is returned regardless.
            DateTime dtStart = DateTime.Now.AddSeconds(2);
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StartTest(dtStart);
            }

            FThread = new TThreadOfHostXM();
            FThread.FOwner = this;
            FThread.SleepTime = 100;
            FThread.Start();

            PostWMTestStart();

            return true;
        }

        public void StopTest()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StopTest();
            }

            _StopThread();
        }

        public void StopChlTest(TDevID ADevID)
        {
            // An unknown device ID stops nothing, but the thread is still stopped if no channel is
            // running.
            TAutotestChl chl = FChlList.FindItem(ADevID);
            if (chl != null)
            {
                chl.StopTest();
            }

            if (this.GetChlRun() == false)
            {
                _StopThread();
            }
        }

        private void _StopThread()
        {
            if (FThread != null)
            {
                FThread.Abort();
            }
            FThread = null;

            // The finish notice is posted even when no thread was running, so every call posts
            // one.
            PostWMTestFinish();
        }

        /// <summary>
        /// Runs on the worker thread; AStartTime is the moment that thread began and is passed
        /// along to each channel.
        /// </summary>
        public void DoExecute(DateTime AStartTime)
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].DoExecute(AStartTime);
            }
        }
        #endregion
    }
}
