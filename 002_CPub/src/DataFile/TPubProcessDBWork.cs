/*
 * Queues SQL for the application's main database and writes it in batches from a one-second
 * System.Timers.Timer. The first AddSQL binds the database to G_DBWork.AfxdmDB and enables the
 * timer. Each tick moves the queue into FThreadSQLList and calls DoSave, so callers never wait on
 * the database. Unlike the data-file classes, there is no target file and no enabled flag, and a
 * transaction is used only when a batch holds more than one statement.
 */
using CPub.DB;
using FenveDor;
using System.Collections.Generic;

namespace CPub.DataFile
{
    public class TPubProcessDBWork
    {
        /// <summary>
        /// Serialises DoSave calls.
        /// </summary>
        private object FLockSave;
        protected TStringList FBakSQLList;
        protected System.Timers.Timer Ftmr;

        private TDmDB FDmDB;
        private TStringList FThreadSQLList;

        public TPubProcessDBWork()
        {
            FLockSave = new object();
            FBakSQLList = new TStringList();
            // Only _PutDmDB enables the timer, so no ticks happen until the first AddSQL.
            CreateTimer(1 * 1000);
        }

        protected void CreateTimer(double AInterval = 1000, bool AutoReset = true)
        {
            Ftmr = new System.Timers.Timer();
            Ftmr.AutoReset = AutoReset;
            Ftmr.Interval = AInterval;
            Ftmr.Elapsed += new System.Timers.ElapsedEventHandler(EvtTimerExecThread);
        }

        public void Free()
        {
            if (Ftmr != null)
            {
                Ftmr.Enabled = false;
            }
            if (FBakSQLList != null)
            {
                FBakSQLList.Clear();
            }
        }

        public void DoSave(TStringList ASQList)
        {
            lock (FLockSave)
            {
                // A batch of 3 runs inside BeginTrans and is committed only if all 3 succeed. A
                // single statement runs directly, with no transaction.
                bool LIsTrans = ASQList.Count > 1;
                bool LIsSuccess = false;
                if (LIsTrans)
                {
                    FDmDB.BeginTrans();
                }
                try
                {
                    for (int i = 0; i < ASQList.Count; i++)
                    {
                        string LSQL;
                        LSQL = ASQList[i];
                        // Null and empty entries are skipped.
                        if (!string.IsNullOrEmpty(LSQL))
                        {
                            FDmDB.ExecSQL(LSQL);
                        }
                    }
                    // The list is cleared only on success. A failed batch stays in FThreadSQLList
                    // until the next tick replaces it.
                    ASQList.Clear();
                    LIsSuccess = true;
                }
                finally
                {
                    if (LIsTrans)
                    {
                        FDmDB.EndTrans(LIsSuccess);
                    }
                }
            }
        }

        /// <summary>
        /// 添加SQL语句
        /// </summary>
        public void AddSQL(string ASQL)
        {
            // Empty strings are ignored and do not enable the timer.
            if (ASQL == "")
            {
                return;
            }
            lock (FBakSQLList)
            {
                FBakSQLList.Add(ASQL);
            }
            _PutDmDB();
        }

        private void _PutDmDB()
        {
            if (FDmDB == null)
            {
                // The database is bound once; later changes to G_DBWork.AfxdmDB are not picked up.
                FDmDB = G_DBWork.AfxdmDB;
            }
            // Enabling a timer that is already running changes nothing. This only ensures ticks
            // run once there is work.
            Ftmr.Enabled = true;
        }

        private void EvtTimerExecThread(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The count is read without the lock. A statement added just after this check is taken
            // on the next tick.
            if (FBakSQLList.Count == 0)
            {
                return;
            }

            TStringList LSaveSQL = new TStringList();
            TStringList LObj;
            LObj = FBakSQLList;
            bool LLockObj = false;
            try
            {
                // The queue is held only for the copy and clear, so AddSQL callers are not blocked
                // by the database write.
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
                FThreadSQLList = new TStringList();
            }

            LObj = FThreadSQLList;
            LLockObj = false;
            try
            {
                // Holding FThreadSQLList keeps the batch list from changing while it is written.
                // DoSave additionally takes FLockSave.
                System.Threading.Monitor.Enter(LObj, ref LLockObj);
                FThreadSQLList.Clear();
                FThreadSQLList.AddRange(LSaveSQL);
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
    }
}
