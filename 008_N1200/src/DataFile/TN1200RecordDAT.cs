/*
 * Records channel values into a series of .ndat files while running. Each DoProcess call rolls to
 * a new file once the time since the current file started passes the configured length. It then
 * formats one row of current channel values and queues it on TProcessDBDetail, whose timer and
 * worker thread write it to the file. Each new file gets its own work-list and channel tables, and
 * a row in the Work table through GPub_DBWork.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using CPub;
using CPub.DB;
using N1200.Config;
using FenveDor;
using N1200.Host;
using CPub.DataFile;

namespace N1200.DataFile;

class TN1200RecordDAT
{
    TChlPageList FChlList;
    TProcessDBDetail FDBDetail;

    bool FIsRun;

    string FDH;
    string FDataFile;
    DateTime FRecordTime;

    /// <summary>
    /// Length of one file in seconds, set by PutDatFileLen from hours (1 gives 3600).
    /// </summary>
    double FDataLen;

    /// <summary>
    /// Seconds since FRecordTime, refreshed by GetOnTime while running and kept as the last value
    /// after Stop.
    /// </summary>
    double FOnTime;

    public TN1200RecordDAT()
    {
        FDH = "";
        FDataFile = "";
        PutDatFileLen(1);

        FChlList = new TChlPageList();
        FDBDetail = new TProcessDBDetail();
        InitRecordTime();
    }

    public string DH
    {
        get { return FDH; }
    }


    public string DataFile
    {
        get { return FDataFile; }
    }


    public TProcessDBDetail DBDetail
    {
        get { return FDBDetail; }
    }

    public DateTime RecordTime
    {
        get { return FRecordTime; }
    }


    private void InitRecordTime()
    {
        // A fixed past moment, so after Start the elapsed time is far above FDataLen and the first
        // DoProcess creates a file at once.
        FRecordTime = new DateTime(2015, 1, 1);
    }

    public void PutDatFileLen(int AHour)
    {
        FDataLen = AHour * 3600;
    }


    public void AddChl(TChlPageList AList)
    {
        // FChlList fixes the columns of each new file's tables, and FmtSQLDetail writes one value
        // per entry, so the list must match the current file's columns.
        FChlList.Clear();
        FChlList.AddRange(AList);
    }

    private bool PutDatFile()
    {
        bool xCanComm = false;

        string sDH, sFile;
        DateTime xRecordTime;
        sDH = TAppPublic.AFxGetNewDH();
        xRecordTime = DateTime.Now;

        // Pausing the detail timer means no new save batch is started during the switch; finally
        // resumes it even on failure.
        DBDetail.Enabled = false;
        try
        {
            // For example, a record time of 10:20:05.123 yields the suffix _05123 before .ndat.
            sFile = _GetDataDir() + sDH + "_" + xRecordTime.ToString("ssfff") + ".ndat";
            if (!TDmDBFileNDAT.CreateFile(sFile))
            {
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(CPub.LangV2.CommonRs.NGIExp_Failed);
                xSB.AppendLine(sFile);
                PublicSys.InfMsg(xSB.ToString());
                // On failure FRecordTime is left as it was, so the next DoProcess tries to create
                // a file again.
                return xCanComm;
            }

            //业务表 :开始测试数据
            string sSQL;
            sSQL = "Insert into Work(DH,sDataFile,KSDate)Values(" + TDmDB.QuotedStr(sDH) + "," + TDmDB.QuotedStr(sFile) + "," + TDmDB.QuotedStr(PublicSys.FormatDateTime(xRecordTime, "yyyy-MM-dd HH:mm:ss")) + ")";
            GPub_DBWork.ExecSQL(sSQL);
            SaveDBInfo(sFile);

            // Rows still queued for the previous file are discarded, and later rows go to the new
            // file.
            DBDetail.ClearBuffer();
            DBDetail.PutFile(sFile);
        }
        finally
        {
            DBDetail.Enabled = true;
        }

        FRecordTime = xRecordTime;

        // Only the file name is kept here; DBDetail holds the full path.
        FDataFile = Path.GetFileName(sFile);
        FDH = sDH;

        xCanComm = true;
        return xCanComm;
    }

    private void SaveDBInfo(string ADatFile)
    {
        TN1200DmDBFileV2 xDBFile = new TN1200DmDBFileV2();
        xDBFile.ConnFile(ADatFile);

        string sSQL;

        bool xCanComm = false;
        xDBFile.BeginTrans();
        try
        {
            sSQL = _FmtCreateDBTableDetail();
            xDBFile.ExecSQL(sSQL);

            sSQL = _FmtCreateDBTableChlList();
            xDBFile.ExecSQL(sSQL);
            // Only enabled channels are listed here, while the work-list table gets a column for
            // every channel.
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPage xItem = FChlList[i];
                if (xItem.Enabled)
                {
                    sSQL = "Insert into " + TN1200DmDBFileV2.GetTableNameChlList() + " (ChlNID,Caption)Values(" + TDmDB.QuotedStr(xItem.DevID.NID) + "," + TDmDB.QuotedStr(xItem.DevID.GetCaption()) + ")";
                    xDBFile.ExecSQL(sSQL);
                }
            }
            xCanComm = true;
        }
        finally
        {
            // EndTrans gets true only when every statement above ran without throwing.
            xDBFile.EndTrans(xCanComm);
        }
    }


    private string _GetDataDir()
    {
        string sResult;
        string xMyDir;
        xMyDir = AfxAppConfig.GetCustomDirData();
        if (Directory.Exists(xMyDir))
        {
            // use MyDir
            sResult = xMyDir;
        }
        else
        {
            sResult = PublicSys.afxGetAppPath() + "Data";
        }
        // Ensures a trailing backslash so file names can be appended directly.
        if (sResult.Substring(sResult.Length - 1) != "\\")
        {
            sResult += "\\";
        }
        return sResult;
    }

    private string FmtSQLDetail()
    {
        string sFields, sValues;
        System.DateTime xTmp = System.DateTime.Now;
        sFields = "SysTime,SysTimeF";
        // Time is stored twice, as text and as an OLE Automation date number; invariant culture
        // keeps '.' as the decimal separator.
        sValues = TDmDB.QuotedStr(xTmp.ToString("yyyy-MM-dd HH:mm:ss")) + "," + xTmp.ToOADate().ToString(CultureInfo.InvariantCulture);
        int xVxsw = 3;
        if (FChlList.Count > 0)
        { xVxsw = FChlList[0].CapData.Vxsw; }
        sFields += ",Vxsw";
        sValues = sValues + "," + xVxsw.ToString();
        for (int i = 0; i < FChlList.Count; i++)
        {
            var xChlPage = FChlList[i];
            {
                sFields = sFields + "," + TN1200DmDBFileV2.GetValFieldName(xChlPage.DevID);
                sValues = sValues + "," + xChlPage.CapData.VValue.ToString(CultureInfo.InvariantCulture);
            }
        }
        // For example, with two channels the columns are SysTime, SysTimeF, Vxsw and then two Val
        // columns, one per channel in list order.
        return string.Format("insert into {0} ({1}) Values({2})"
            , TN1200DmDBFileV2.GetTableNameWorkList()
            , sFields
            , sValues
            );
    }

    private string _FmtCreateDBTableDetail()
    {
        StringBuilder sSB = new StringBuilder();
        sSB.Append("CREATE TABLE[" + TN1200DmDBFileV2.GetTableNameWorkList() + "] (");
        sSB.Append("[ID] INTEGER PRIMARY KEY,");
        sSB.Append("[SysTime] VARCHAR(50),");
        sSB.Append(" [SysTimeF] DOUBLE,");
        sSB.Append("[Vxsw] INTEGER DEFAULT 3,");
        for (int i = 0; i < FChlList.Count; i++)
        {
            var xChlPage = FChlList[i];
            string xField = TN1200DmDBFileV2.GetValFieldName(xChlPage.DevID);
            // Columns an insert does not fill, such as DetailRunTime, default to -99.
            sSB.Append("[" + xField + "] DOUBLE DEFAULT(-99),");
        }
        sSB.Append("[DetailRunTime] DOUBLE DEFAULT(-99))");
        return sSB.ToString();
    }

    private string _FmtCreateDBTableChlList()
    {
        StringBuilder xSB = new StringBuilder();
        xSB.Append("CREATE TABLE[" + TN1200DmDBFileV2.GetTableNameChlList() + "] (");
        xSB.Append("[ID] INTEGER PRIMARY KEY,");
        xSB.Append("[ChlNID] varchar(20),");
        xSB.Append("[Caption] VARCHAR(100),");
        xSB.Append("[YPName] VARCHAR(100))");

        return xSB.ToString();
    }


    public bool Start()
    {
        // A second Start while running returns true without resetting the timing.
        if (IsRun)
        {
            return true;
        }

        InitRecordTime();
        FIsRun = true;
        FOnTime = 0;

        return FIsRun;
    }

    public void Stop()
    {
        FIsRun = false;
    }

    public bool IsRun
    {
        get { return FIsRun; }
    }

    public double GetOnTime()
    {
        if (IsRun)
        {
            TimeSpan xSpan = DateTime.Now.Subtract(FRecordTime);
            FOnTime = xSpan.TotalSeconds;
        }
        return FOnTime;
    }

    public void DoProcess()
    {
        if (IsRun)
        {
            // Exceeding the length rolls to a new file before this row is written, so the row is
            // queued for the new file.
            if (GetOnTime() > FDataLen)
            {
                PutDatFile();
            }
            WriteData();
        }
    }

    private void WriteData()
    {
        if (FIsRun)
        {
            // Nothing is queued until a file has been created.
            if (FDataFile != "")
            {
                string sSQL = FmtSQLDetail();
                DBDetail.AddSQL(sSQL);
            }
        }
    }

}
