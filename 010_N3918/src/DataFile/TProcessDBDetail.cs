/*
 * Writes queued SQL statements to a separate data file in the background. A Windows Forms timer,
 * which runs only once Enabled is set true, checks the inherited pending list every two seconds
 * and hands it to one TThreadOfDBSave at a time. DoSave runs a list inside one transaction on the
 * file named by PutFile. IsBusy is true while DoSave holds the save lock, which lets other code
 * wait for a write to finish before touching the file.
 */
using System;
using System.Windows.Forms;
using CPub;
using FenveDor;

namespace N3918.DataFile
{
    public class TProcessDBDetail : TCustomProcessDB
    {
        TThreadOfDBSave FThread;
        object FLockSave;
        Timer FTmr;

        bool FIsBusy;

        TDmDB FDatFile;
        string FDatFileName;

        public TProcessDBDetail()
        {
            FIsBusy = false;
            FLockSave = new object();
            FDatFileName = "";
            FDatFile = new TDmDB();
            FTmr = new System.Windows.Forms.Timer();
            FTmr.Enabled = false;
            FTmr.Interval = 2000;
            FTmr.Tick += EvtTimerExecThread;
        }

        override public void DoSave(TStringList ASQList)
        {
            bool xCanComm = false;
            // FLockSave serialises DoSave calls. The file is reconnected on every call, so a name
            // changed by PutFile is picked up.
            System.Threading.Monitor.Enter(FLockSave);
            try
            {
                FIsBusy = true;
                FDatFile.ConnDB(FDatFileName);
                FDatFile.BeginTrans();
                try
                {
                    for (int i = 0; i < ASQList.Count; i++)
                    {
                        string sSQL = ASQList[i];
                        if (sSQL != "")
                        {
                            FDatFile.ExecSQL(sSQL);
                        }
                    }
                    // The list is cleared and the commit chosen only after every statement ran; if
                    // one throws, EndTrans gets false and the list keeps its statements.
                    ASQList.Clear();
                    xCanComm = true;
                }
                finally
                {
                    FDatFile.EndTrans(xCanComm);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(FLockSave);
                FIsBusy = false;
            }
        }

        public bool Enabled
        {
            get { return FTmr.Enabled; }
            set { FTmr.Enabled = value; }
        }

        public bool IsBusy
        {
            get { return FIsBusy; }
        }

        public void PutFile(string AFileName)
        {
            TStringList xSQList = LockSQLList();
            try
            {
                xSQList.Clear();
            }
            finally
            {
                UnLockSQList();
            }
            // Pending statements are cleared before the name changes, so they are not written into
            // the new file.
            FDatFileName = AFileName;
        }

        public string GetFile()
        {
            return FDatFileName;
        }

        private void EvtTimerExecThread(object sender, EventArgs e)
        {
            if (FBakSQLList.Count == 0)
            {
                return;
            }

            // The timer is stopped while the tick is handled and restarted in finally. If the
            // previous thread is still running, the pending statements stay queued for a later
            // tick.
            FTmr.Enabled = false;
            try
            {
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
            // Clearing the reference lets the next tick start a new thread.
            FThread = null;
        }
    }
}
