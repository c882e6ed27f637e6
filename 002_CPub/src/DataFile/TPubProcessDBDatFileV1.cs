/*
 * A timer-driven variant that hands each batch to a dedicated TCustomMyThread worker. A tick acts
 * only when saving is enabled, statements are queued, the file exists and no worker is running. It
 * then moves the queued statements into a new worker under the list lock and starts it. The
 * worker's OnTerminate clears FThread so a later tick can start another. Ticks that arrive while a
 * worker runs leave statements queued for later.
 */
using System;
using System.Collections.Generic;
using FenveDor;
using System.Timers;

namespace CPub.DataFile
{
    /// <summary>
    /// Worker that runs its owner's DoSave on its own copy of one batch.
    /// </summary>
    class TThreadOfDBDatFile : TCustomMyThread
    {
        private TPubProcessDBDatFile FOwner;
        private TStringList FSQList;

        public TThreadOfDBDatFile()
        {
            FSQList = new TStringList();
        }

        public void PutOnwer(TPubProcessDBDatFile AObj)
        {
            FOwner = AObj;
        }

        public void PutList(TStringList AList)
        {
            // Copies the entries, so the caller can clear its own list right afterwards.
            FSQList.Clear();
            FSQList.AddRange(AList);
        }

        protected override void Execute()
        {
            try
            {
                // Exceptions are logged and dropped. The statements of a failed batch stay in
                // FSQList and go away with the worker object.
                FOwner.DoSave(FSQList);
            }
            catch (Exception LE)
            {
                G_DebugInfo.MyDebugOutputString("TThreadOfDBDatFile_Execute_Exp:" + LE.Message);
            }

        }
    }

    /// <summary>
    /// 2015.03.31
    /// Dat文件，单个线程的处理类
    /// </summary>
    class TPubProcessDBDatFileV1 : TPubProcessDBDatFile
    {
        private TThreadOfDBDatFile FThread;

        protected override void EvtTimerExecThread(object sender, ElapsedEventArgs e)
        {
            if (!Enabled) 
            {
                return;
            }

            if (FBakSQLList.Count == 0) 
            {
                return;
            }

            if (!FileIsOK()) 
            {
                return;
            }

            // At most one worker exists at a time. A tick that finds one running returns and
            // leaves the queue untouched.
            if (FThread == null)
            {
                FThread = new TThreadOfDBDatFile();
                FThread.PutOnwer(this);
                FThread.OnTerminate += new EventHandler(EvtTerminate);

                LockSQLList();
                try
                {
                    FThread.PutList(FBakSQLList);
                    FBakSQLList.Clear();
                }
                finally
                {
                    UnLockSQList();
                }
                FThread.Start();
            }
        }

        private void EvtTerminate(object sender, EventArgs e)
        {
            // Allows the next timer tick to create a new worker.
            FThread = null;
        }
    }
}
