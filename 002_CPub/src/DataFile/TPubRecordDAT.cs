/*
 * Records timestamped data into a sequence of .ndat files. Start marks the recorder as running and
 * starts the save timer of its TPubProcessDBDatFileV2, but no file exists until DoTimer finds that
 * the time since FRecordTime exceeds the file length. Because Start resets FRecordTime to a fixed
 * past date, the first DoTimer after Start creates the first file. Each new file gets a new value
 * from TAppPublic.AFxGetNewDH(), a Work row queued through GPub_DBWork, and becomes the processing
 * object's target. Subclasses supply the device ID and the SQL for each data slice. WriteData
 * queues a statement on every call and WriteData2 at most once per save interval;
 * EnabledSaveInterval decides which of the two is active.
 */
using CPub.DB;
using FenveDor;
using System;
using System.Text;

namespace CPub.DataFile
{
    /// <summary>
    /// 数据处理类
    /// 2015.03.31 modify extends
    /// </summary>
    public class TPubRecordDAT
    {
        /// <summary>
        /// Holds the value from TAppPublic.AFxGetNewDH() for the current file, which also starts
        /// that file's name.
        /// </summary>
        private string FDH;
        private string FFileName;
        private DateTime FRecordTime; //时间标记
        /// <summary>
        /// Seconds after which DoTimer starts a new file. PutHourLen(1) in the constructor gives
        /// 3600.
        /// </summary>
        private double FDataLen;      //DAT单文件创建长度
        /// <summary>
        /// Seconds since FRecordTime, as computed by the last GetOnTime call while running. Start
        /// resets it to 0.
        /// </summary>
        private double FOnTime;       //ON时间长度,秒

        private TPubProcessDBDatFile FDBDetail;

        /// <summary>
        /// 时间对齐起始时间
        /// </summary>
        protected DateTime FTimeAlignStartTime;
        /// <summary>
        /// 时间对齐计数
        /// </summary>
        protected uint FTimeAlignCount;
        /// <summary>
        /// 时间对齐计数,最低值
        /// </summary>
        protected const uint CLow_TimeAlignCount = 2;
        /// <summary>
        /// 使能时间对齐
        /// </summary>
        protected bool FEnabledTimeAlign;
        /// <summary>
        /// 时间对齐,使用的时间间隔(可按时钟频率进行对齐)
        /// </summary>
        protected double FTimeAlignInterval;

        /// <summary>
        /// Stored for subclasses; nothing in this class reads it.
        /// </summary>
        protected object FChlPage;
        /// <summary>
        /// Used as the data folder only if it exists when a file is created; otherwise &lt;app
        /// path&gt;Data is used.
        /// </summary>
        private string FCustomDir = null;
        
        /// <summary>
        /// In milliseconds, compared with TotalMilliseconds in WriteData2. With 0, every call
        /// writes.
        /// </summary>
        private int FSaveInterval = 0;  //存储间隔时间

        //变量，用于判断数据是否到存储间隔时间
        private DateTime FRecordIntervalTime;

        /// <summary>
        /// Set by Start and cleared by Stop. It gates DoTimer, GetOnTime, WriteData and WriteData2.
        /// </summary>
        private bool FIsRun;

        public TPubRecordDAT()
        {
            FDH = "";
            FFileName = "";

            // This V2 object saves batches on its own timer thread.
            FDBDetail = new TPubProcessDBDatFileV2();

            // Files default to one hour until PutHourLen or StartB changes it.
            PutHourLen(1);
            InitRecordTime();
        }

        /// <summary>
        /// 批号
        /// </summary>
        public string DH
        {
            get { return FDH; }
        }

        /// <summary>
        /// 文件名(wf_20120101010101_001)
        /// </summary>
        public string FileName
        {
            get { return FFileName; }
        }

        /// <summary>
        /// 存储在数据库中的相关文件路径(绝对路径)
        /// </summary>
        public string AllPathFile
        {
            get { return FDBDetail.GetFile(); }
        }

        public TPubProcessDBDatFile DBDetail
        {
            get { return FDBDetail; }
        }

        private void InitRecordTime()
        {
            // A fixed past date makes the running time large, so the first DoTimer after Start
            // creates a file immediately. FRecordIntervalTime gets the same date, so the first
            // WriteData2 call writes.
            FRecordTime = new DateTime(2015, 1, 1);
            FTimeAlignCount = 0;
            FRecordIntervalTime = FRecordTime;
        }

        public void PutChlPage(object AObj)
        {
            FChlPage = AObj;
        }

        public void PutCustomDir(string AValue)
        {
            FCustomDir = AValue;
        }

        /// <summary>
        /// 写入创建文件的时间
        /// </summary>
        /// <param name="AHour">数据文件的大小(以小时为单位)</param>
        public void PutHourLen(int AHour)
        {
            // For example, 2 hours gives 7200 seconds.
            FDataLen = AHour * 3600; //秒为单位
        }

        public void SaveInterval(int AInterval)
        {
            FSaveInterval = AInterval;
        }

        /// <summary>
        /// 使能保存间隔时间
        /// </summary>
        public bool EnabledSaveInterval { get; set; }

        /// <summary>
        /// 创建数据库文件
        /// </summary>
        private bool CreateDatFile()
        {
            bool LResult = false;
            string LDH, LCpkFile;
            DateTime LNow;

            LDH = TAppPublic.AFxGetNewDH();
            LNow = DateTime.Now;
            // The name is the data folder, the new value, an underscore, then seconds and
            // milliseconds. At 10:15:07.042 the suffix is _07042.ndat.
            LCpkFile = _GetDataDir() + LDH + "_" + LNow.ToString("ssfff") + ".ndat";
            TDevID LDevID = GetDevID();

            // Stops the timer handler from saving while the target switches. The finally turns
            // saving back on even when creation fails.
            FDBDetail.Enabled = false; //关闭自动存储
            try
            {
                // Clears the target and its queue first. Statements for the old file are dropped,
                // and if creation fails nothing is saved, because FileIsOK is false for an empty
                // name.
                FDBDetail.PutFile("");
                if (TDmDBFileNDAT.CreateFile(LCpkFile) == false)
                {
                    //生成错误日志
                    System.Text.StringBuilder LStrB = new System.Text.StringBuilder();
                    LStrB.AppendLine(LDevID.GetCaption());
                    LStrB.AppendLine(CPub.LangV2.CommonRs.NGIExp_Failed);
                    LStrB.AppendLine(LCpkFile);
                    // On failure the message goes to InfMsg, and FFileName, FDH and FRecordTime
                    // keep their old values. The next DoTimer therefore tries again, since the
                    // running time still exceeds the limit.
                    FenveDor.PublicSys.InfMsg(LStrB.ToString());
                    return LResult;
                }

                //写入Work表
                GPub_DBWork.AddSQL("Insert into Work(ChlNID,ChlCaption,DH,sDataFile,KSDate)Values("
                    + TDmDB.QuotedStr(LDevID.NID) + ","
                    + TDmDB.QuotedStr(LDevID.GetCaption()) + ","
                    + TDmDB.QuotedStr(LDH) + ","
                    + TDmDB.QuotedStr(LCpkFile) + ","
                    + TDmDB.QuotedStr(FenveDor.PublicSys.FormatDateTime(LNow, "yyyy-MM-dd HH:mm:ss"))
                    + ")");
                
                // Hook for subclasses. It runs after the Work row is queued and before the file
                // becomes the target.
                SaveDBInfo(LCpkFile);

                FDBDetail.DevID = LDevID;
                FDBDetail.ClearBuffer();
                // Statements queued from here on go to the new file.
                FDBDetail.PutFile(LCpkFile);

            }
            finally
            {
               FDBDetail.Enabled = true; 
            }

            // Restarting the clock here makes the next file due FDataLen seconds from now.
            FRecordTime = LNow;
            // Keeps only the name part; AllPathFile returns the full path.
            FFileName = System.IO.Path.GetFileName(LCpkFile); //标记为wf_20150101010101_005格式
            FDH = LDH;
            FTimeAlignCount = 0;

            return true;
        }
        
        protected virtual void SaveDBInfo(string ADatFile) 
        { 
        }

        private string _GetDataDir()
        {
            string LResult;
            if (System.IO.Directory.Exists(this.FCustomDir))
            {
                LResult = this.FCustomDir;
            }
            else
            {
                LResult = FenveDor.PublicSys.afxGetAppPath() + "Data";
            }           
            // Ensures a trailing backslash so the file name can be appended directly. An empty
            // FCustomDir fails Directory.Exists and yields <app path>Data\.
            if (LResult.Substring(LResult.Length - 1, 1) != "\\") 
            {
                LResult += "\\";
            }

            return LResult;
        }

        public void Start()
        {
            // A second Start while running is ignored, so the record time and timer are not reset.
            if (IsRun)
                return;

            InitRecordTime();

            int LSpeedCLK = TAppPublic.GetSpeedCLK();
            // The clock value is used only when it is at least 1000. Smaller values leave
            // FTimeAlignInterval and FEnabledTimeAlign unchanged.
            if (LSpeedCLK >= 1000)
            {
                FTimeAlignInterval = LSpeedCLK;
                FEnabledTimeAlign = TAppPublic.GetEnabledTimeAlign();
            }

            FIsRun = true;
            // Saving begins on the processing object's timer, but data is queued only once DoTimer
            // has created a file.
            FDBDetail.StartTimer();
            
            FOnTime = 0;
        }

        public void StartB(int ADatLenHour, string ACustomDir)
        {
            PutHourLen(ADatLenHour);
            this.PutCustomDir(ACustomDir);
            this.Start();
        }

        public void Stop()
        {
            FIsRun = false;
            // Statements still queued stay queued until a later tick or a file switch.
            FDBDetail.StopTimer();
        }

        public bool IsRun
        {
            get
            {
                return FIsRun;
            }
        }

        /// <summary>
        /// 返回运行时间
        /// </summary>
        private double GetOnTime()
        {
            // While running, FOnTime is refreshed; after Stop the last value is returned. With
            // FRecordTime at 10:00:00 and now 10:30:15, the result is 1815.
            if (IsRun)
            {
                TimeSpan LTimeSpan;
                LTimeSpan = DateTime.Now.Subtract(FRecordTime);
                FOnTime = LTimeSpan.TotalSeconds;
            }
            return FOnTime;
        }

        /// <summary>
        /// ON时间(秒)
        /// </summary>
        /// <returns></returns>
        public string DTOnTime()
        {
            return TjcFuncDateTime.MyIntToStrTime_Sec(GetOnTime());
        }

        public void DoTimer()
        {
            // With one-hour files, a file created at 10:00:00 is replaced on the first call after
            // 11:00:00. The owner must call this periodically.
            if (IsRun && (GetOnTime() > FDataLen))
            {
                CreateDatFile();
            }
        }

        /// <summary>
        /// 得到设备ID，系统的实际表达，例如：主机，CH1等
        /// </summary>
        public virtual TDevID GetDevID() 
        {
            // The base class returns an empty TDevID. CreateDatFile uses the result for the Work
            // row and the error message.
            return new TDevID();
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        public void WriteData(object ASlice)
        {
            // Only one of WriteData and WriteData2 is active, depending on EnabledSaveInterval.
            if (EnabledSaveInterval)
                return;

            // FFileName is empty until the first file exists, so data arriving between Start and
            // the first DoTimer is dropped.
            if (IsRun && (FFileName != ""))
            {
                // Passes 0 as the time.
                string LSQL = FormatSQL(0, ASlice); //格式化ADO的SQL语句
                if (string.IsNullOrEmpty(LSQL) == false)
                {
                    FDBDetail.AddSQL(LSQL);
                }
            }
        }

        /// <summary>
        /// 格式化SQL语句
        /// </summary>
        /// <param name="ATime"></param>
        /// <param name="ASlice"></param>
        /// <returns></returns>
        protected virtual string FormatSQL(double ATime, object ASlice)
        {
            // The base class returns empty, so nothing is queued unless a subclass overrides this.
            return "";
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        public void WriteData2(object ASlice)
        {
            if (!EnabledSaveInterval)
                return;

            if (IsRun && (FFileName != ""))
            {
                var LrtTime = new TimeSpan();  
                LrtTime = DateTime.Now.Subtract(FRecordIntervalTime);
                // With FSaveInterval 500 and the last write at 10:00:00.000, a call at
                // 10:00:00.300 is skipped, while one at 10:00:00.520 writes and moves the mark.
                if (LrtTime.TotalMilliseconds >= FSaveInterval)
				{
                    string LSQL = FormatSQL2(DateTime.Now, ASlice); //格式化ADO的SQL语句
                    if (string.IsNullOrEmpty(LSQL) == false)
                    {
                        FDBDetail.AddSQL(LSQL);
                    }
                    // The mark moves even when FormatSQL2 returned empty.
                    FRecordIntervalTime = DateTime.Now;
				}
            }
        }

        /// <summary>
        /// 格式化SQL语句
        /// </summary>
        /// <param name="ATime"></param>
        /// <param name="ASlice"></param>
        /// <returns></returns>
        protected virtual string FormatSQL2(DateTime ASysTime, object ASlice)
        {
            // The base class returns empty, so WriteData2 queues nothing unless a subclass
            // overrides this.
            return "";
        }
    }
}
