/*
 * Base class for writing queued SQL statements into one .ndat data file. Producers call AddSQL
 * from any thread, which appends to FBakSQLList under a monitor on that list. A
 * System.Timers.Timer, created with a two-second interval but started only by StartTimer, raises
 * EvtTimerExecThread on a pool thread; subclasses override that handler to take a batch and pass
 * it to DoSave. DoSave opens the file named by PutFile and runs the batch in one transaction,
 * serialised by FLockSave, and exposes IsBusy while it runs. PutFile empties the queue, so
 * statements queued for the previous file are dropped when the target changes.
 */
using FenveDor;
using CPub.DB;
using System.Timers;

namespace CPub.DataFile
{
    /// <summary>
    /// Dat文件，单个线程的处理类
    /// 2015.04.10 add add
    /// </summary>
    public class TPubProcessDBDatFile
    {
        /// <summary>
        /// Serialises DoSave so two batches never write the file at the same time.
        /// </summary>
        protected object FLockSave;
        protected Timer Ftmr;
        /// <summary>
        /// True for the whole of DoSave, including the wait for FLockSave. Other code reads it
        /// through IsBusy.
        /// </summary>
        protected bool FIsBusy;     //正在写入的状态

        protected TDmDB FDatFile;
        protected string FFileName;   //数据文件的名称(绝对路径)
        protected TStringList FBakSQLList;    //存储SQL语句
        /// <summary>
        /// Defaults to false. The subclass timer handlers do nothing while it is false, and other
        /// code turns it off around file switches and copies.
        /// </summary>
        private bool FEnabled;      //使能

        public TPubProcessDBDatFile() 
        {
            FIsBusy = false;
            FLockSave = new object();
            FBakSQLList = new TStringList();

            FDatFile = new TDmDB();
            // The timer does not run until StartTimer is called.
            CreateTimer(2 * 1000);
        }

        protected void CreateTimer(double AInterval = 1000, bool AutoReset = true)
        {
            Ftmr = new System.Timers.Timer();
            Ftmr.AutoReset = AutoReset;
            Ftmr.Interval = AInterval;
            Ftmr.Elapsed += new ElapsedEventHandler(EvtTimerExecThread);
        }

        public void Free() 
        {
            // After Free, FLockSave is null, so DoSave must not be called again: lock on a null
            // object throws.
            if (Ftmr != null) {
                Ftmr.Enabled = false;
            }
            if (FBakSQLList != null) {
                FBakSQLList.Clear();
            }
            FLockSave = null;
        }

        /// <summary>
        /// 设备ID
        /// </summary>
        public TDevID DevID { get; set; }

        /// <summary>
        /// 遍历整个DataFile文件表，将其提交到DB中
        /// </summary>
        public void DoSave(TStringList ASQList) 
        {
            // When the file is missing, nothing is written and ASQList keeps its statements.
            if (!FileIsOK()) 
            {
                return;
            }
           
            FIsBusy = true;
            try
            {
            lock (FLockSave) 
            {
                // The file is reconnected for every batch, so a PutFile between batches changes
                // the target of the next save.
                FDatFile.ConnDB(FFileName);
                bool LIsTrans = false;
                FDatFile.BeginTrans();
                try
                {
                    for (int i = 0; i < ASQList.Count; i++)
                    {
                        string LSQL;
                        LSQL = ASQList[i];
                        if (LSQL != "")
                        {
                            FDatFile.ExecSQL(LSQL);
                        }
                    }
                    // The list is emptied only after every statement has run. If one throws, the
                    // transaction is ended without committing and the caller's list keeps all its
                    // statements.
                    ASQList.Clear();
                    LIsTrans = true;
                }
                finally
                {
                    // EndTrans receives true, meaning commit, only when the loop completed.
                    FDatFile.EndTrans(LIsTrans);
                }
            }
            }
            finally
            {
                FIsBusy = false;
            }
        }

        /// <summary>
        /// 加锁
        /// </summary>
        protected void LockSQLList()
        {
            // Takes the monitor on the list object itself, the same object V2's timer handler
            // locks. This makes AddSQL, PutFile and batch extraction exclude each other.
            System.Threading.Monitor.Enter(FBakSQLList);
        }

        /// <summary>
        /// 解锁
        /// </summary>
        protected void UnLockSQList()
        {
            System.Threading.Monitor.Exit(FBakSQLList);
        }

        /// <summary>
        /// 添加SQL语句
        /// </summary>
        public void AddSQL(string ASQL)
        {
            LockSQLList();
            try
            {
                FBakSQLList.Add(ASQL);
            }
            finally
            {
                UnLockSQList();
            }
        }

        /// <summary>
        /// 使能
        /// </summary>
        public bool Enabled
        {
            get { return FEnabled; }
            set { FEnabled = value; }
        }

        public void StartTimer()
        {
            if (Ftmr != null)
                Ftmr.Start();
        }
        public void StopTimer()
        {
            if (Ftmr != null)
                Ftmr.Stop();
        }

        /// <summary>
        /// 是否正在忙
        /// </summary>
        public bool IsBusy
        {
            get { return FIsBusy; }
        }
        
        /// <summary>
        /// 数据库中的文件名(文件绝对路径)
        /// </summary>
        /// <param name="AFileName"></param>
        public void PutFile(string AFileName)
        {
            LockSQLList();
            try
            {
                // Clears the queue before the name changes, so no statement queued for the old
                // file is written to the new one.
                FBakSQLList.Clear(); //重置为清空
            }
            finally
            {
                UnLockSQList();
            }
            FFileName = AFileName;
        }
        public string GetFile()
        {
            return FFileName;
        }

        protected bool FileIsOK()
        {
            bool LResult = false;
            if (string.IsNullOrEmpty(FFileName)) 
            {
                return LResult;
            }

            // True only for a non-empty name of a file that exists.
            LResult = System.IO.File.Exists(FFileName);
            return LResult;
        }

        /// <summary>
        /// 清除缓冲区的信息
        /// </summary>
        public void ClearBuffer() 
        {
            // CreateDatFile calls this just before switching to a new file.
            FBakSQLList.Clear();
        }
        
        /// <summary>
        /// Empty here. Each subclass supplies what a timer tick does.
        /// </summary>
        protected virtual void EvtTimerExecThread(object sender, ElapsedEventArgs e)
        { 
        }
    }
}
