/*
 * Queues SQL for the work database and runs it in the background. AddSQL queues a non-empty
 * statement, takes the current G_DBWork.AfxdmDB and starts a one-second timer. Each tick with
 * pending statements hands them to a single TThreadOfDBSave, and DoSave runs a list under a lock.
 * Free only stops the timer.
 */
using System;
using System.Windows.Forms;
using CPub;
using FenveDor;

namespace N3918.DataFile
{
    public class TProcessDBMain : TCustomProcessDB
    {
        TThreadOfDBSave FThread;
        object FLockSave;
        Timer FTmr;

        /// <summary>
        /// Set only by AddSQL, so DoSave uses whatever database was current at the latest AddSQL.
        /// </summary>
        TDmDB FDmDB;

        public TProcessDBMain()
        {
            FLockSave = new object();
            FTmr = new System.Windows.Forms.Timer();
            FTmr.Enabled = false;
            FTmr.Interval = 1000;
            FTmr.Tick += EvtTimerExecThread;
        }

        public void Free()
        {
            FTmr.Enabled = false;
        }

        public override void DoSave(TStringList ASQList)
        {
            bool xCanComm = false;
            System.Threading.Monitor.Enter(FLockSave);
            try
            {
                // A transaction is opened only for more than one entry, empty strings included:
                // ["", "X"] still uses one, while a single statement runs on its own.
                bool xTans = ASQList.Count > 1;
                if (xTans)
                {
                    FDmDB.BeginTrans();
                }
                try
                {
                    for (int i = 0; i < ASQList.Count; i++)
                    {
                        string sSQL = ASQList[i];
                        if (sSQL != "")
                        {
                            FDmDB.ExecSQL(sSQL);
                        }
                    }
                    // Reached only when no statement threw; otherwise EndTrans receives false and
                    // the list keeps its statements.
                    ASQList.Clear();
                    xCanComm = true;
                }
                finally
                {
                    if (xTans)
                    {
                        FDmDB.EndTrans(xCanComm);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(FLockSave);
            }
        }


        public void AddSQL(string ASQL)
        {
            if (ASQL == "")
            {
                return;
            }
            base.AddSQL(ASQL);
            FDmDB = G_DBWork.AfxdmDB;
            FTmr.Enabled = true;
        }


        private void EvtTimerExecThread(object sender, EventArgs e)
        {
            if (FBakSQLList.Count == 0)
            {
                return;
            }

            FTmr.Enabled = false;
            try
            {
                // A running thread blocks a new one, and its statements wait for a later tick.
                if (FThread == null)
                {
                    FThread = new TThreadOfDBSave();
                    FThread.PutOnwer(this);
                    FThread.OnTerminate += EvtTerminate;
                    TStringList xSQList = LockSQLList();
                    try
                    {
                        FThread.PutList(xSQList);
                        xSQList.Clear();
                    }
                    finally
                    {
                        UnLockSQList();
                    }
                    FThread.Start();
                }
            }
            finally
            {
                FTmr.Enabled = true;
            }
        }

        private void EvtTerminate(object sender, EventArgs e)
        {
            FThread = null;
        }
    }
}
