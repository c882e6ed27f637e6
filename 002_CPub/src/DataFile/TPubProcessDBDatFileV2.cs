/*
 * A timer-driven variant that saves on the timer's own pool thread. Each tick moves all queued
 * statements into a local list under the queue's monitor. It then copies them into FThreadSQLList
 * and runs DoSave while holding that list's monitor, so producers wait only for the short copy,
 * not for the database write. ThreadDoSave lets TPubDBDatFileThreadPool save whatever
 * FThreadSQLList currently holds.
 */
using System.Collections.Generic;
using FenveDor;
using System.Timers;

namespace CPub.DataFile
{
    public class TPubProcessDBDatFileV2: TPubProcessDBDatFile 
    {
        private TStringList FThreadSQLList;

        /// <summary>
        /// 线程池使用(2015.04.10 add add)
        /// </summary>
        public bool ThreadBusy { get; set; }

        protected override void EvtTimerExecThread(object sender, ElapsedEventArgs e)
        {
            if (!Enabled) {
                return;
            }

            if (FBakSQLList.Count == 0) {
                return;
            }

            if (!FileIsOK())
            {
                return;
            }

            TStringList LSaveSQL = new TStringList();
            TStringList LObj;

            LObj = FBakSQLList;
            bool LLockObj = false;
            try
            {
                // Locks the same monitor object as LockSQLList, so AddSQL and PutFile wait while
                // the queue is moved.
                System.Threading.Monitor.Enter(LObj, ref LLockObj);

                LSaveSQL.AddRange(FBakSQLList);  //将保存数据调出来
                FBakSQLList.Clear();
            }
            finally
            {
                if (LLockObj)
                {
                    System.Threading.Monitor.Exit(LObj);
                }
            }

            if (FThreadSQLList == null) 
            {
                // Created on the first tick that has work and reused afterwards.
                FThreadSQLList = new TStringList();
            }

            LObj = FThreadSQLList;
            LLockObj = false;
            try
            {
                System.Threading.Monitor.Enter(LObj, ref LLockObj);
                FThreadSQLList.Clear();
                FThreadSQLList.AddRange(LSaveSQL);
                // If DoSave throws, the statements stay in FThreadSQLList until the Clear on the
                // next tick replaces them.
                DoSave(FThreadSQLList);
            }
            finally
            {
                if (LLockObj)
                {
                    System.Threading.Monitor.Exit(LObj);
                }
            }
        }

        public void ThreadDoSave()
        {
            // Saves the current contents of FThreadSQLList. The thread pool clears ThreadBusy once
            // this returns.
            DoSave(FThreadSQLList);
        }

    }
}
