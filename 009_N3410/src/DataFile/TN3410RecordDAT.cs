/*
 * Records live channel values into a series of .ndat files and rolls to a new file once the
 * configured length is exceeded. After PutOwner and PutPortName, Start or StartB sets the run
 * flag. DoTimer is then called periodically: it creates a file when needed and queues one insert
 * statement per tick into FDBDetail, which writes into the current file. Each new file is
 * registered in the Work table and gets its WorkList and ChlList tables through SaveDBInfo.
 * FRecordTime, FFileName and FDH describe the file created last.
 */
using CPub;
using CPub.DataFile;
using CPub.DB;
using N3410.Host;
using FenveDor;
using FenveDor.DB;
using System;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace N3410.DataFile
{
	/// <summary>
	///  负责记录模块数据到dat文件中的记录对象
	/// </summary>
	class TN3410RecordDAT
	{
		//产生DataFile记录时间
		string FDH;
		//记录到的数据文件名
		string FFileName;
		//产生数据文件时间
		DateTime FRecordTime;
		//每个文件中存储的数据长度(Second)
		double FDataLen;
		//当前运行时间计时
		double FOnTime;
		//数据文件对象
		TPubProcessDBDatFile FDBDetail;
		//通道列表
		TChlPageList FChlList;
		//端口名称
		string FPortName;
		//自定义目录
		string FCustomDir;
		//是否运行
		bool FIsRun;
		/// <summary>
		/// 构造函数
		/// </summary>
		public TN3410RecordDAT()
		{
			FDH = "";
			FFileName = "";
			FDBDetail = new TPubProcessDBDatFileV2();
			FChlList = new TChlPageList();
			PutHourLen(1);
		}
		/// <summary>
		/// 利用指针指向通道列表
		/// </summary>
		/// <param name="AObj"></param>
		public void PutOwner(TChlPageList AObj)
		{
			FChlList.Clear();
			// Copies the pages into this object's own list, so pages added to the source later are
			// not recorded. This list fixes the columns of every file created afterwards.
			FChlList.AddRange(AObj);
		}
		/// <summary>
		/// 设置端口名称
		/// </summary>
		/// <param name="AValue"></param>
		public void PutPortName(string AValue)
		{
			FPortName = AValue;
		}
		/// <summary>
		/// 获取产生数据文件时的批号(不是Dat的批号,是产生文件时的批号)
		/// </summary>
		public string DH
		{
			get
			{
				return FDH;
			}
		}
		/// <summary>
		/// 获取文件名不带路径
		/// </summary>
		public string FileName
		{
			get
			{
				return FFileName;
			}
		}
		/// <summary>
		/// 获取文件名
		/// </summary>
		public string AllPathFile
		{
			get
			{
				return FDBDetail.GetFile();
			}
		}
		/// <summary>
		/// 获取存储数据的详细对象
		/// </summary>
		public TPubProcessDBDatFile DBDetail
		{
			get
			{
				return FDBDetail;
			}
		}
		/// <summary>
		/// 设置自定义目录
		/// </summary>
		/// <param name="AValue"></param>
		public void PutCustomDir(string AValue)
		{
			FCustomDir = AValue;
		}
		/// <summary>
		/// 设置每个文件记录数据的时间长度
		/// </summary>
		/// <param name="AHour"></param>
		public void PutHourLen(int AHour)
		{
			// Converts hours to seconds: 1 gives 3600 and 24 gives 86400.
			FDataLen = AHour * 3600;
		}
		/// <summary>
		/// 设置自定义名称
		/// </summary>
		/// <param name="AValue"></param>
		public void PutDatFileName(string AValue)
		{
			
		}
		/// <summary>
		/// 创建数据文件
		/// </summary>
		/// <returns></returns>
		bool CreateDatFile()
		{
			bool LzResultT;
			string LzDH;
			DateTime LzTimeNow;
			string LzFileName;

			LzResultT = false;
			LzDH = TAppPublic.AFxGetNewDH();
			LzTimeNow = System.DateTime.Now;
			// The path is the data directory, the new batch number, '_', and the seconds and
			// milliseconds of the current time. For example, 12 s 345 ms gives <DH>_12345.ndat.
			LzFileName = _GetDataDir() + LzDH + "_" + LzTimeNow.ToString("ssfff") + ".ndat";
			// The detail object is disabled and its file cleared while the new file is built. The
			// finally block re-enables it even when creation fails or throws.
			FDBDetail.Enabled = false;
			try
			{
				FDBDetail.PutFile("");
				if (!TDmDBFileNDAT.CreateFile(LzFileName))
				{
					StringBuilder LzInfo = new StringBuilder();
					LzInfo.AppendLine(FPortName);
					LzInfo.AppendLine(CPub.LangV2.CommonRs.NGIExp_Failed);
					LzInfo.AppendLine(LzFileName);
					PublicSys.InfMsg(LzInfo.ToString());
					// On failure FRecordTime, FFileName and FDH stay unchanged, so the next
					// DoTimer tick tries again.
					return LzResultT;
				}
				//加入索引表
				GPub_DBWork.ExecSQL("Insert into Work(ChlCaption,DH,sDataFile,KSDate)Values(" + TDmDB.QuotedStr(FPortName) + "," + TDmDB.QuotedStr(LzDH) + "," + TDmDB.QuotedStr(LzFileName) + "," + TDmDB.QuotedStr(PublicSys.FormatDateTime(LzTimeNow, "yyyy-MM-dd HH:mm:ss")) + ")");
				//产生DBInfo
				SaveDBInfo(LzFileName);
				// ClearBuffer runs before PutFile attaches the new file. The fields below change
				// only after the file, the Work row and both tables exist.
				FDBDetail.ClearBuffer();
				FDBDetail.PutFile(LzFileName);
			}
			finally
			{
				FDBDetail.Enabled = true;
			}
			//初始化数值
			FRecordTime = LzTimeNow;
			FFileName = Path.GetFileName(LzFileName);
			FDH = LzDH;
			return true;
		}
		/// <summary>
		/// 获取用于存储数据的目录
		/// </summary>
		/// <returns></returns>
		string _GetDataDir()
		{
			string LzDir;
			// The custom directory is used only when it exists; otherwise the Data folder under
			// the application path is used. A trailing backslash is added, so "D:\Rec" becomes
			// "D:\Rec\".
			if (Directory.Exists(FCustomDir))
			{
				LzDir = FCustomDir;
			}
			else
			{
				LzDir = PublicSys.afxGetAppPath() + "Data";
			}
			if (LzDir.Substring(LzDir.Length - 1) != "\\")
			{
				LzDir = LzDir + "\\";
			}
			return LzDir;
		}
		/// <summary>
		/// 保存数据库信息
		/// </summary>
		/// <param name="ADatFile"></param>
        protected void SaveDBInfo(string ADatFile)
        {
            string LzSQL;
            TN3410DmDBFileV2 LzDBInfo;
            bool LzTransBegin;

            int LzNameIndex;
            TChlPage LzChlPage;

            LzDBInfo = new TN3410DmDBFileV2();
            LzDBInfo.ConnFile(ADatFile);
            LzTransBegin = false;
            LzDBInfo.BeginTrans();
            try
            {
                //创建详细信息
                LzDBInfo.ExecSQL(_FmtCreateDBTableDetail());
                //创建通道列表
                LzDBInfo.ExecSQL(_FmtCreateDBTableChlList());
                //引入通道列表
                for (LzNameIndex = 0; LzNameIndex < FChlList.Count; LzNameIndex++)
                {
                    LzChlPage = FChlList[LzNameIndex];
                    LzSQL = string.Format("Insert into {0} (ChlNID,Caption)Values(", TN3410DmDBFileV2.GetTableNameChlList()) + TDmDB.QuotedStr(LzChlPage.DevID.NID) + "," + TDmDB.QuotedStr(LzChlPage.DevID.GetCaption()) + ")";
                    LzDBInfo.ExecSQL(LzSQL);
                }
                // EndTrans gets true only when every statement ran; if any statement throws,
                // LzTransBegin stays false.
                LzTransBegin = true;
            }
            finally
            {
                LzDBInfo.EndTrans(LzTransBegin);
            }
        }
        /// <summary>
        /// 创建产生详细数据的数据表
        /// </summary>
        /// <returns></returns>
        string _FmtCreateDBTableDetail()
		{
			StringBuilder LzbField;
			string LzFieldName;

			LzbField = new StringBuilder();
			LzbField.Append("CREATE TABLE[" + TN3410DmDBFileV2.GetTableNameWorkList() + "] (");
			LzbField.Append("[ID] INTEGER PRIMARY KEY,");
			LzbField.Append("[SysTime] VARCHAR(50),");
			LzbField.Append("[SysTimeF] DOUBLE,");
			LzbField.Append("[Vxsw] INTEGER DEFAULT 3,");
			LzbField.Append("[Axsw] INTEGER DEFAULT 3,");
			LzbField.Append("[Pxsw] INTEGER DEFAULT 3,");
			// Adds two columns per channel, a V and an A column, each defaulting to -99. For
			// example, two channels give four value columns in V, A, V, A order. There are no
			// per-channel P columns, although Pxsw exists.
			for (int i = 0; i < FChlList.Count; i++)
			{
				LzFieldName = TN3410DmDBFileV2.GetFieldName_V(FChlList[i].DevID);
				LzbField.Append("[" + LzFieldName + "] DOUBLE DEFAULT(-99),");
				LzFieldName = TN3410DmDBFileV2.GetFieldName_A(FChlList[i].DevID);
				LzbField.Append("[" + LzFieldName + "] DOUBLE DEFAULT(-99),");
			}
			// DetailRunTime is the last column and carries the closing parenthesis, so every
			// earlier column can end with a comma.
			LzbField.Append("[DetailRunTime] DOUBLE DEFAULT(-99))");
			return LzbField.ToString();
		}
		/// <summary>
		/// 创建产生通道列表的sql语句
		/// </summary>
		/// <returns></returns>
		string _FmtCreateDBTableChlList()
		{
			StringBuilder LzbField;

			LzbField = new StringBuilder();
			LzbField.Append("CREATE TABLE[" + TN3410DmDBFileV2.GetTableNameChlList() + "] (");
			LzbField.Append("[ID] INTEGER PRIMARY KEY,");
			LzbField.Append("[ChlNID] varchar(20),");
			LzbField.Append("[Caption] VARCHAR(100),");
			LzbField.Append("[YPName] VARCHAR(100))");
			return LzbField.ToString();
		}
		/// <summary>
		/// 开始数据记录
		/// </summary>
		public void Start()
		{
			// A second Start while running is ignored. Start creates no file itself. The first
			// DoTimer tick creates one if the time since FRecordTime exceeds FDataLen; on the
			// first run FRecordTime still holds its default value, so it does.
			if (IsRun)
			{
				return;
			}
			FIsRun = true;
			// The detail object writes the queued rows into the file on its own timer.
			FDBDetail.StartTimer();
			FOnTime = 0;
		}
		/// <summary>
		/// 开始数据记录
		/// </summary>
		/// <param name="ADatLenHour"></param>
		/// <param name="ACustomDir"></param>
		public void StartB(int ADatLenHour, string ACustomDir)
		{
			PutHourLen(ADatLenHour);
			PutCustomDir(ACustomDir);
			Start();
		}
		/// <summary>
		/// 停止数据记录
		/// </summary>
		public void Stop()
		{
			// Only clears the flag. The file stays attached, and WriteData stops queuing.
			FIsRun = false;
		}
		/// <summary>
		/// 是否运行中
		/// </summary>
		public bool IsRun
		{
			get
			{
				return FIsRun;
			}
		}
		/// <summary>
		/// 当前运行的时间
		/// </summary>
		/// <returns></returns>
		double GetOnTime()
		{
			TimeSpan LzSpan;

			// While stopped, the last computed value is returned, so DTOnTime shows a frozen time.
			if (IsRun)
			{
				LzSpan = System.DateTime.Now.Subtract(FRecordTime);
				FOnTime = LzSpan.TotalSeconds;
			}
			return FOnTime;
		}
		/// <summary>
		/// 获取系统运行状态
		/// </summary>
		/// <returns></returns>
		public string DTOnTime()
		{
			return TjcFuncDateTime.MyIntToStrTime_Sec(GetOnTime());
		}
		//处理0.5秒一次的定时对象
		public void DoTimer()
		{
			if (IsRun)
			{
				// Rolls only when the elapsed time is strictly greater. With 1 hour, a new file is
				// made on the first tick after 3600 s, and that same tick then writes into the new
				// file.
				if (GetOnTime() > FDataLen)//当前时间大于自定义长度,创建新的数据文件
				{
					CreateDatFile();
				}
				WriteData();
			}
		}
		/// <summary>
		/// 数据写入
		/// </summary>
		public void WriteData()
		{
			string LzSQLDetail;

			// Nothing is queued until a file has been created, because FFileName is empty before
			// that.
			if (IsRun && (FFileName != ""))
			{
				//开始将对应的数据写到数据库中
				LzSQLDetail = FmtSQLDetail();
				if (!string.IsNullOrEmpty(LzSQLDetail))
				{
					FDBDetail.AddSQL(LzSQLDetail);
				}
			}
		}
		/// <summary>
		/// 产生数据的mtSQL文件
		/// </summary>
		/// <returns></returns>
		protected string FmtSQLDetail()
		{
			string LzResult;
			StringBuilder LzFields;
			StringBuilder LzValues;
			DateTime LzTimeNow;
			TChlPage LzFirstChl;

			LzResult = "";
			// An empty result makes WriteData skip the tick.
			if (FChlList == null)
			{
				return LzResult;
			}
			if (FChlList.Count == 0)
			{
				return LzResult;
			}
			LzFields = new StringBuilder();
			LzValues = new StringBuilder();
			LzTimeNow = System.DateTime.Now;
			LzFields.Append("SysTime,SysTimeF");
			// SysTimeF holds the OLE Automation date as an invariant-culture double, which
			// TFXDataMgr._AddD turns back into a DateTime with FromOADate.
			LzValues.Append(TDmDB.QuotedStr(LzTimeNow.ToString("yyyy-MM-dd HH:mm:ss")) + "," + LzTimeNow.ToOADate().ToString(CultureInfo.InvariantCulture));
			// The decimal places for the whole row come from the first channel only.
			LzFirstChl = FChlList[0];
			LzFields.Append(",Vxsw,Axsw,Pxsw");
			LzValues.Append("," + LzFirstChl.CapData.Vxsw.ToString() + "," + LzFirstChl.CapData.Axsw.ToString() + "," + LzFirstChl.CapData.Pxsw.ToString());
			for (int i = 0; i < FChlList.Count; i++)
			{
				LzFields.Append("," + TN3410DmDBFileV2.GetFieldName_V(FChlList[i].DevID));
				LzValues.Append("," + FChlList[i].CapData.VValue.ToString(CultureInfo.InvariantCulture));
				LzFields.Append("," + TN3410DmDBFileV2.GetFieldName_A(FChlList[i].DevID));
				LzValues.Append("," + FChlList[i].CapData.AValue.ToString(CultureInfo.InvariantCulture));
			}
			// The field list and value list are built in the same order. ID and DetailRunTime are
			// not listed, so this statement sets no value for them.
			LzResult = string.Format("insert into {0} ({1}) Values({2})", TN3410DmDBFileV2.GetTableNameWorkList(), LzFields.ToString(), LzValues.ToString());
			return LzResult;
		}
	}
}
