/*
 * Records a channel's measurements into rolling .ndat data files and registers each file in the
 * database. Start sets the owner's szoSaveDat option and resets the record time; DoProcess, called
 * repeatedly, opens a new file through PutDatFile once the configured interval has passed.
 * WriteData then formats each time slice as an insert statement and queues it on the owner's
 * DBDetail, but only while the option is set and a file name exists. Stop clears the option, and
 * nothing happens at all while Active is false.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using N3918.Host;
using System.IO;
using FenveDor;
using FenveDor.DB;
using CPub.DB;
using CPub;

namespace N3918.DataFile
{
    public class TChlPageRecordDAT
    {

        public TChlPage FOnwer;
        private string FDH;
        private string FDataFile;
       
        /// <summary>
        /// Timestamp of the first slice written to the current file; zero means no baseline yet.
        /// </summary>
        private double FStartDetailTime;
        private DateTime FRecordTime;
        /// <summary>
        /// Seconds a data file stays current before DoProcess starts a new one.
        /// </summary>
        private double FStopTimeLen;
       
        public bool Active
        {
            get;
            set;
        }
        public TChlPageRecordDAT()
        {
            FDH = "";
            FDataFile = "";
            FStartDetailTime = 0;
            InitRecordTime();
        }

        /// <summary>
        /// Sets the record time far enough in the past that the first DoProcess after Start
        /// normally opens a file at once.
        /// </summary>
        private void InitRecordTime()
        {
            FRecordTime = new DateTime(2015, 1, 1);
        }

        private bool ChkDatFileOK()
        {
            bool Result = false;
            if (!Active)
            {
                return Result;
            }
            Result = FOnwer.CompareZTOption(TChlPageZTOptions.szoSaveDat);
            // FDataFile stays empty until PutDatFile succeeds, so slices that arrive before then
            // are dropped.
            Result = Result && (FDataFile != "");            
            return Result;
        }

        private bool PutDatFile()
        {
            bool Result = false;
            if (!Active)
            {
                return Result;
            }
            string DH = TAppPublic.AFxGetNewDH();
            string sdir;
            DateTime NowTime = DateTime.Now;
            // DBDetail is disabled while it switches files and is turned back on in finally, even
            // when creation fails.
            FOnwer.DBDetail.Enabled = false;
            string SrvXmlFile;
            try
            {
                // The name is the data directory, the new DH, then seconds and milliseconds; for
                // example, a time of 12.345 seconds past the minute gives "<DH>_12345.ndat".
                SrvXmlFile = _GetDataDir() + DH + "_" + NowTime.ToString("ssfff") + ".ndat";

                if (!TDmDBFileNDAT.CreateFile(SrvXmlFile))
                {
                    System.Text.StringBuilder AppLog2 = new System.Text.StringBuilder();
                    AppLog2.Append(FOnwer.DevID.GetCaption());
                    AppLog2.Append(",创建数据文件失败");
                    AppLog2.Append(SrvXmlFile);
                    PublicSys.InfMsg(AppLog2.ToString());
                    // On failure the record time is left unchanged, so the next DoProcess tries
                    // again.
                    return Result;
                }
                FOnwer.DBDetail.DevID = FOnwer.DevID;
                FOnwer.DBDetail.PutFile(SrvXmlFile);
                sdir = "Insert into Work(ChlNID,ChlCaption,DH,sDataFile,KSDate)Values("
                    + TDmDB.QuotedStr(FOnwer.DevID.NID) + ","
                    + TDmDB.QuotedStr(FOnwer.DevID.GetCaption())
                    + "," + TDmDB.QuotedStr(DH)
                    + "," + TDmDB.QuotedStr(SrvXmlFile)
                    + "," + TDmDB.QuotedStr(PublicSys.FormatDateTime(NowTime, "yyyy-MM-dd HH:mm:ss"))
                    + ")";
                // The Work row is queued on the global SQL list and is not written here.
                G_AppGlobal.AfxProcessDBMain.AddSQL(sdir);               
            }
            finally
            {
                FOnwer.DBDetail.Enabled = true;
            }
            FRecordTime = NowTime;
            // Only the file name, without its directory, is kept; a non-empty value turns on
            // writing in ChkDatFileOK.
            FDataFile = System.IO.Path.GetFileName(SrvXmlFile);
            FDH = DH;
            // Resetting the baseline makes the first slice in the new file start at time 0.
            FStartDetailTime = 0;
            Result = true;
            return Result;
        }


        private string _GetDataDir()
        {
            string FPathForData;
            string SDir = PublicSys.ReadIniStr("Config", "DirData", "");

            // A configured DirData is used only if it exists; otherwise the "Data" folder under
            // the application path is used.
            if (Directory.Exists(SDir))
            {
                FPathForData = SDir;
            }
            else
            {
                FPathForData = PublicSys.afxGetAppPath() + "Data";
            }
            if (FPathForData.Substring(FPathForData.Length - 1) != "\\")
            {
                FPathForData = FPathForData + "\\";
            }
            return FPathForData;
        }

        public void WriteData(TRXTimeSlice AObj)
        {
            if (!Active)
            {
                return;
            }
            if (ChkDatFileOK())
            {
                if (FStartDetailTime == 0)
                {
                    FStartDetailTime = AObj.Time;
                }
                // Time is given relative to the first slice, divided by 1000 and rounded to three
                // places; a baseline of 1000 and a slice at 3500 give 2.5.
                double DetailTime = (AObj.Time - FStartDetailTime) / 1000d;
                DetailTime = Math.Round(DetailTime, 3);
                string s = _FmtDBSQLDetail(DetailTime);
                FOnwer.DBDetail.AddSQL(s);
            }
        }

        private string _FmtDBSQLDetail(double ATime)
        {
            // Column names and values are built side by side, and each step appends to both, so
            // the two lists stay the same length.
            string Result = "DetailRunTime,VValue,AValue,PValue";
            string Result2 = ATime.ToString(CultureInfo.InvariantCulture) + ","
                + Convert.ToString(FOnwer.CapData.VValue, CultureInfo.InvariantCulture) + ","
                + Convert.ToString(FOnwer.GetCapAValue(), CultureInfo.InvariantCulture) + ","
                + Convert.ToString(FOnwer.GetCapPValue(), CultureInfo.InvariantCulture);
            Result += ",Vxsw,Axsw,Pxsw";
            Result2 += "," + FOnwer.CapData.Vxsw.ToString() + ","
                + FOnwer.CapData.Axsw.ToString() + "," + FOnwer.CapData.Pxsw.ToString();
            // SysTime is stored twice: as quoted text with milliseconds and as an OLE Automation
            // date number in invariant culture.
            double dTime = FOnwer.CapData.SysTime.ToOADate();
            
            Result += ",SysTime,SysTimeF";
            Result2 += "," + TDmDB.QuotedStr(FOnwer.CapData.SysTime.ToString("yyyy-MM-dd HH:mm:ss.fff")) + "," + dTime.ToString(CultureInfo.InvariantCulture);
            return string.Format("insert into Work_list ({0}) Values({1})", Result, Result2);
        }


        public bool Start()
        {
            if (!Active)
            {
                // Returns true when inactive or already running, so callers cannot tell these
                // cases apart from a fresh start.
                return true;
            }
            if (IsRun())
            {
                return true;
            }
            // Reads the rollover interval on every start, with a default of 86400 seconds.
            FStopTimeLen = PublicSys.ReadIniDouble("Config", "RecordDATTimeLen", 86400);
            InitRecordTime();
            FOnwer.AddZTOption(TChlPageZTOptions.szoSaveDat);
            return true;
        }
       
        public void Stop()
        {
            if (!Active)
            {
                return;
            }
            FOnwer.RemoveZTOption(TChlPageZTOptions.szoSaveDat);
        }

        public bool IsRun()
        {
            bool Result = false;
            if (!Active)
            {
                return Result;
            }
            Result = FOnwer.CompareZTOption(TChlPageZTOptions.szoSaveDat);
            return Result;
        }

        public void DoProcess()
        {
            if (!Active)
            {
                return;
            }
            if (IsRun())
            {
                TimeSpan ts = DateTime.Now.Subtract(FRecordTime);
                // A strict comparison, so the rollover happens only once the elapsed time is
                // greater than the interval.
                if (ts.TotalSeconds > FStopTimeLen)
                {
                    PutDatFile();
                }
            }

        }

        public string DH
        {
            get
            {
                return FDH;
            }
        }

        public string DataFile
        {
            get
            {
                return FDataFile;
            }
        }
    }
}
