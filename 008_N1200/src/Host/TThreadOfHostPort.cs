/*
 * Runs a background loop for one port that reads its data at a fixed interval and posts each
 * channel's slice. The interval comes from the application speed setting, with a minimum of 50 ms.
 * Start creates and starts the thread, and Abort sets the stop flag before aborting it.
 */
using System;
using System.Threading;
using CPub;
namespace N1200.Host
{
    class TThreadOfHostPort
    {
        public THostPort FOnwer;
        private int FInterval;
        private int FRecTickCount;
        private DateTime FStartTime;
        private Thread FRunner;
        private bool FIsTerminated;

        public TThreadOfHostPort()
        {
            //获取速度 每隔多少ms采集数据;
            FInterval = TAppPublic.GetSpeedCLK();
            // Example: a setting of 20 ms is raised to 50.
            if (FInterval < 50) FInterval = 50;
        }

        private bool ThreadTerminated
        {
            get { return FIsTerminated; }
        }

        private void Execute()
        {
            FStartTime = DateTime.Now;
            FRecTickCount = Environment.TickCount;
            while(!ThreadTerminated)
            {
                //根据速度采集数据;
                if (Environment.TickCount - FRecTickCount >= FInterval)
                {
                    //读取一个机箱的数据
                    FOnwer.RCore.ReadData(FStartTime);
                    //传送数据到GUI线程
                    for (int i = 0; i < FOnwer.ChlList.Count; i++)
                    {
                        FOnwer.ChlList[i].PutTransferData(FStartTime);
                        // Checking between channels lets Abort end a cycle early.
                        if (ThreadTerminated)
                            break;
                    }
                    // The next interval is measured from the end of the cycle, so a slow read
                    // lengthens the period instead of causing catch-up reads.
                    FRecTickCount = Environment.TickCount;
                }
                // The short sleep keeps the polling loop from spinning between reads.
                Thread.Sleep(1);
            }
        }
        
        public void Start()
        {
            FIsTerminated = false;

            FRunner = new Thread(Execute);
            // A background thread does not keep the process alive on exit.
            FRunner.IsBackground = true;
            FRunner.Start();
        }

        public void Abort()
        {
            FIsTerminated = true;
            if(FRunner != null)
            {
                FRunner.Abort();
            }
            FRunner = null;
        }
    }
}
