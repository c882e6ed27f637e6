/*
 * Wraps one SQLite file behind a single connection that each data method opens and closes around
 * its own work, unless a transaction is active. ConnDB or DbFileName names the file. Each method
 * then calls OpenConn and checks IsConnected. It returns quietly, or with null, when the file is
 * missing, and closes the connection in a finally block. Between BeginTrans and EndTrans every
 * method skips that open and close, so all statements share the open connection. Helpers built on
 * this read and write the XTCS name/value table, BLOB columns and schema details.
 */
using FenveDor.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;

namespace FenveDor
{
    /// <summary>
    /// 数据库工具，封装了对Sqlite数据库的操作
    /// </summary>
    public class TDmDB
    {        
        /// <summary>
        /// 错误信息，调用过程异常时记录最后一次异常信息
        /// </summary>
        private TStringList FErrorInfo;

        /// <summary>
        /// 数据库连接
        /// </summary>
        private SQLiteConnection conn;
        /// <summary>
        /// 数据库事务，通过事务操作，则可以提速
        /// </summary>
        private SQLiteTransaction FDBtrans;

        /// <summary>
        /// 构造函数，创建Sqlite的连接对象，初始化错误信息
        /// </summary>
        public TDmDB()
        {
            // No connection string is set here; OpenConn assigns it from FdbFileName on every
            // open, so a change to DbFileName takes effect at the next open.
            conn = new SQLiteConnection();
            FErrorInfo = new TStringList();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Free()
        {
            FErrorInfo.Clear();
        }

        /// <summary>
        /// 清除错误信息
        /// </summary>
        public void ClearErrorInfo()
        {
            FErrorInfo.Clear();
        }


        /// <summary>
        /// 返回引号包含的字符串，主要用于生成SQL
        /// </summary>
        /// <param name="AStr"></param>
        /// <returns></returns>
        public static string QuotedStr(string AStr)
        {
            //返回单引号包含的字符串，内部单引号转义
            return "'" + (AStr == null ? "" : AStr.Replace("'", "''")) + "'";
        }

        /// <summary>
        /// 根据DBIsNull来判断是否给出默认值
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="DefValue"></param>
        /// <param name="bolStr"></param>
        /// <returns></returns>
        public static string IsNull(string FieldName, string DefValue, Boolean bolStr = false)
        {
            // With bolStr the default becomes a quoted literal: IsNull("Name", "n/a", true) gives
            // ifnull(Name,'n/a'). IsNull("Qty", "0") gives ifnull(Qty,0), with the default
            // inserted as raw SQL text.
            if (bolStr)
            {
                //是字符串，返回单引号包含的字符
                return "ifnull(" + FieldName + "," + QuotedStr(DefValue) + ")";
            }

            return "ifnull(" + FieldName + "," + DefValue + ")";
        }

        /// <summary>
        /// 判断字段值在数据集中是否为空
        /// </summary>
        /// <param name="AR"></param>
        /// <param name="AFieldName"></param>
        /// <returns></returns>
        public static bool DBIsNull(DataRow AR, string AFieldName)
        {
            return FenveDor.DB.TField.DBIsNull(AR, AFieldName);
        }

        /// <summary>
        /// 判断字段在数据集中是否为空
        /// </summary>
        /// <param name="AR"></param>
        /// <param name="AFieldIndex"></param>
        /// <returns></returns>
        public static bool DBIsNull(DataRow AR, int AFieldIndex)
        {
            return FenveDor.DB.TField.DBIsNull(AR, AFieldIndex);
        }

        public string DbFileName
        {
            get { return FdbFileName; }
            set
            {
                FdbFileName = value;
            }
        }

        /// <summary>
        /// 数据库文件的名字，也就是保存路径
        /// </summary>
        private string FdbFileName;
        /// <summary>
        /// 打开数据库
        /// </summary>
        private void OpenConn()
        {
            // A missing file is not an error here: the method returns with the connection still
            // closed, and every caller detects that through IsConnected.
            if (!System.IO.File.Exists(FdbFileName))
            {
                return;
            }

            string dbfileName = "Data Source=" + FdbFileName;
            conn.ConnectionString = dbfileName;
            conn.Open();
        }

        /// <summary>
        /// Accepts AFileName only when it is non-empty and names an existing file; on false,
        /// DbFileName keeps its previous value. The file is not opened, so a true result does not
        /// show that it is a readable database; CheckDBIsOK does that.
        /// </summary>
        public bool ConnDB(string AFileName)
        {
            bool Result = false;
            if (string.IsNullOrEmpty(AFileName))
            {
                return Result;
            }
            if (!System.IO.File.Exists(AFileName))
            {
                return Result;
            }
            this.DbFileName = AFileName;
            Result = true;
            return Result;
        }

        /// <summary>
        /// Opens the connection and closes it again at once. Any exception from the open is
        /// swallowed and reported as false, and a missing file also yields false because OpenConn
        /// leaves the connection closed.
        /// </summary>
        public bool CheckDBIsOK()
        {
            bool Result = false;
            try
            {
                OpenConn();
                Result = IsConnected();
            }
            catch
            {
            }
            finally
            {
                CloseConn();
            }
            return Result;
        }

        /// <summary>
        /// 关闭数据库
        /// </summary>
        private void CloseConn()
        {
            conn.Close();
        }

        /// <summary>
        /// 判断数据库是否已经正常打开
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            return this.conn.State == ConnectionState.Open;
        }

        /// <summary>
        /// 版本升级
        /// </summary>
        public virtual void UpgradeDB()
        {
        }

        /// <summary>
        /// 启动事务，所有操作将在内存中完成，提高执行速度
        /// </summary>
        public void BeginTrans()
        {
            // Opens only when not already open, so the transaction uses the same connection object
            // that every later call sees while IsTrans is true.
            if (!this.IsConnected()) { this.OpenConn(); }

            FDBtrans = conn.BeginTransaction();
        }

        /// <summary>
        /// 结束一个事务
        /// </summary>
        /// <param name="AIsOk">bool:成功完成标志，true=成功，false不成功（会回滚）</param>
        public void EndTrans(bool AIsOk)
        {
            // With no active transaction this only closes the connection. Either way FDBtrans is
            // cleared and the connection closed, so IsTrans turns false and later calls go back to
            // opening and closing per call.
            if (this.FDBtrans != null)
            {
                if (AIsOk)
                {
                    this.FDBtrans.Commit();
                }
                else
                {
                    this.FDBtrans.Rollback();
                }
            }
            this.FDBtrans = null;

            this.CloseConn();
        }

        /// <summary>
        /// 判断是否已经包含在事务中
        /// </summary>
        public bool IsTrans
        {
            get { return this.FDBtrans != null; }
        }

        /// <summary>
        /// The values of statements handed on as one string (a batch of SQL texts), until ExecSQL
        /// runs them.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<string, SQLiteParameter[]> FSQLParams = new System.Runtime.CompilerServices.ConditionalWeakTable<string, SQLiteParameter[]>();

        /// <summary>
        /// A copy of ASQL that carries AParams: ExecSQL binds them when it is given this copy and
        /// no values of its own.
        /// </summary>
        public static string ParamSQL(string ASQL, params SQLiteParameter[] AParams)
        {
            // string.Copy makes a new string instance and the table compares keys by reference. So
            // ExecSQL later recognises this copy, not any string with equal text, and Add never
            // meets an existing key.
            string Result = string.Copy(ASQL);
            // The entry lives only as long as the returned string is referenced, so nothing has to
            // remove it after use.
            FSQLParams.Add(Result, AParams);
            return Result;
        }

        /// <summary>
        /// 执行一个SQL语句，通常用于插入/更新/删除
        /// </summary>
        /// <param name="ASQL">SQL语句</param>
        /// <param name="AParams">语句中的参数值</param>
        /// <returns></returns>
        public void ExecSQL(string ASQL, params SQLiteParameter[] AParams)    
        {
            if (ASQL.Trim() == "") { return; }
            // Outside a transaction each call opens its own connection and the finally block
            // closes it; inside one, the open transaction connection is reused.
            if (!IsTrans) { OpenConn(); }
            try
            {
                   
                // If the file was missing, OpenConn left the connection closed, and the statement
                // is dropped without an exception or an error entry.
                if (!IsConnected()) { return; }
                // Values stored by ParamSQL are used only when the caller passed none and ASQL is
                // that exact string instance; a string with equal text but built separately finds
                // no entry.
                if (AParams.Length == 0 && FSQLParams.TryGetValue(ASQL, out SQLiteParameter[] LParams)) { AParams = LParams; }

                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = ASQL;
                    cmd.Parameters.AddRange(AParams);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception E) 
            {
                // Two lines are recorded per failure, the message and then the SQL. The exception
                // is rethrown, so callers such as TDmDBWork.DoExecSQL(TStringList) still see it
                // and can roll back.
                FErrorInfo.Add(string.Format("ExecSQL.Exception:{0}",E.Message));
                FErrorInfo.Add(string.Format("SQL={0}", ASQL));

                throw;
            }
            finally
            {
                if (!IsTrans) { CloseConn(); }
            }
        }

        /// <summary>
        /// 查询ASQL执行后返回的结果集对象DataSet(可以想象该对象包含了一组类似于一个二维表格的对象结构） 
        /// </summary>
        /// <param name="ASQL">SQL语句</param>
        /// <returns></returns>
        public DataSet OpenQrySQLDataSet(string ASQL, params SQLiteParameter[] AParams)
        {
            if (!IsTrans) { OpenConn(); }
            try
            {
                // Unlike ExecSQL, a closed connection here is recorded in FErrorInfo and reported
                // as null. SQL errors are not caught; they propagate after the finally block
                // closes the connection.
                if (!IsConnected())
                {
                    FErrorInfo.Add("OpenQrySQLDataSet.this.IsConnected=False");
                    return null;
                }
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(ASQL, conn))
                {
                    adapter.SelectCommand.Parameters.AddRange(AParams);
                    DataSet ds = new DataSet();
                    // Fill runs the query and loads each result set of the statement into the
                    // DataSet as its own table.
                    adapter.Fill(ds);
                    return ds;
                }
            }
            finally
            {
                if (!IsTrans) { CloseConn(); }
            }
            
        }

        /// <summary>
        /// 查询ASQL执行后返回的结果集对象DataTable(可想象返回一个二维表格的对象）
        /// </summary>
        /// <param name="ASQL">SQL语句</param>
        /// <returns></returns>
        public DataTable OpenQrySQLDataTable(string ASQL, params SQLiteParameter[] AParams)
        {
            DataTable Result = null;
            // A null DataSet and a DataSet without tables both end as null with an entry in
            // FErrorInfo; when the SQL yields several tables only the first is returned.
            DataSet ds = OpenQrySQLDataSet(ASQL, AParams);
            if (ds == null) 
            {
                FErrorInfo.Add("OpenQrySQLDataTable.DataTable=null");
                return Result;
            }
            if (ds.Tables.Count<=0)
            {
                 FErrorInfo.Add("OpenQrySQLDataTable.ds.Tables.Count=0");
                 return Result;
            }
            Result = ds.Tables[0];
            return Result;
        }

        /// <summary>
        /// 读取一个BLOB字段的二进制数据（从数据库中读到内存）
        /// </summary>
        /// <param name="ASQL"></param>
        /// <param name="ABuffer"></param>
        /// <param name="Aordinal"></param>
        /// <returns></returns>
        public bool LoadBLOB(string ASQL,out byte[] ABuffer,int Aordinal=0)
        {
            Boolean Result = false;
            ABuffer = null; 
            if (!IsTrans) { OpenConn(); }
            try
            {
                if (!IsConnected()) { return Result; }
                using (SQLiteCommand cmd = new SQLiteCommand(ASQL, conn))
                {
                    // Only the first row is read. GetBytes with a null buffer returns the field's
                    // total length, which sizes ABuffer before the second call copies the bytes.
                    DbDataReader dr = cmd.ExecuteReader();
                    dr.Read();
                    // On a result with no rows ABuffer stays null and the method returns false.
                    if (dr.HasRows)
                    {
                        long size = dr.GetBytes(Aordinal, 0, null, 0, int.MaxValue);
                        ABuffer = new byte[size];
                        dr.GetBytes(Aordinal, 0, ABuffer, 0, ABuffer.Length);
                        Result = true;
                    }
                    dr.Close();

                    return Result;
                }
            }
            finally
            {
                if (!IsTrans) { CloseConn(); }
            }
        }

        /// <summary>
        /// 把内存中的三进制数据写入到一个BLOB字段内（从内存写入到数据库）
        /// </summary>
        /// <param name="ASQL"></param>
        /// <param name="ABuffer"></param>
        /// <param name="Aordinal"></param>
        /// <returns></returns>
        public bool SaveBLOB(string ASQL, Byte[] ABuffer,int Aordinal=0)
        {
            // ASQL serves twice: here to load the current row, and in UpdateDataTable as the
            // select from which the insert or update command is generated.
            DataTable dt = OpenQrySQLDataTable(ASQL);
            DataRow dr;
            // Only the first returned row is changed. When the query returns no row a new one is
            // appended, so the save becomes an insert with every other column left empty.
            if (dt.Rows.Count > 0)
            {
                dr = dt.Rows[0];
            }
            else
            {
                dr = dt.NewRow();
                dt.Rows.Add(dr);
            }
            dr[Aordinal] = ABuffer;
            UpdateDataTable(dt, ASQL);
            return true;
        }

        /// <summary>
        /// 查询记录数量，根据ASQL语句执行和返回
        /// </summary>
        /// <param name="ASQL"></param>
        /// <returns></returns>
        public int QueryRecordCount(string ASQL)
        {
            // The count comes from loading every matching row into a DataTable, not from a COUNT
            // query; a null table counts as zero.
            int Result = 0;
            DataTable dt = OpenQrySQLDataTable(ASQL);
            if (dt == null)
            {
                return Result;
            }
            Result = dt.Rows.Count;
            return Result;
        }
        /// <summary>        
        ///  使用DataAdapter的Update方式向数据库发送更新请求，即将DataTable中保存的             
        /// SQL命令(我们已经知道，该DataTable实际上为一个`虚拟表`，有操作用户维护）发送给后台数据库。                 
        /// 因为DataSet/DataTable中支持多个表格，Update方法还可以进一步指定哪一张表。支持的实现手段：InsertCommand,UpdateCommand,Delete Command，这三个属性可以用来保存不同的语句即可完成后台数据库的维护任务。   
        /// 这种操作特别适合离线数据库访问手段--将数据缓存后，在无服务器参与的前提下进行数据的插入或更改，最后再一并提交数据库。 
        /// </summary>                            
        /// <param name="Adt">DataTable:即提交的离线数据对象</param>         
        /// <param name="ASQL">对应的SQL语句</param>     
        /// <param name="AParams">语句中的参数值</param>
        public void UpdateDataTable(DataTable Adt,string ASQL, params SQLiteParameter[] AParams)
        {
            if (!IsTrans) { OpenConn(); }
            try
            {
                // When the file is missing, the table's pending changes stay untouched, since
                // AcceptChanges below is not reached.
                if (!IsConnected()){ return; }

                using (SQLiteDataAdapter cmd = new SQLiteDataAdapter(ASQL, conn))
                {
                    cmd.SelectCommand.Parameters.AddRange(AParams);
                    // The builder derives INSERT, UPDATE and DELETE commands from the select in
                    // ASQL; the square-bracket quotes go around table and column names in those
                    // generated commands.
                    SQLiteCommandBuilder cmdbuild = new SQLiteCommandBuilder(cmd);
                    cmdbuild.QuotePrefix = "[";
                    cmdbuild.QuoteSuffix = "]";
                    // Update sends each added, changed or deleted row; AcceptChanges then marks
                    // all rows unchanged, so a second call sends nothing again.
                    cmd.Update(Adt);
                    Adt.AcceptChanges();
                }
            }
            finally
            {
                 if(!IsTrans) {CloseConn(); }
            }
        }

        /// <summary>
        /// 获取系统配置表中的配置信息
        /// </summary>
        /// <param name="CsMC"></param>
        /// <param name="ADefault"></param>
        /// <returns></returns>
        public string GetXTCS(string CsMC, string ADefault = "")
        {
            // Returns ADefault when no row has CSName equal to CsMC; a matching row whose CSValue
            // is null yields an empty string through Convert.ToString.
            string Result = ADefault;
            // QuotedStr doubles embedded quotes, so a name such as it's becomes 'it''s' in the
            // WHERE clause.
            string sSql = "SELECT * FROM XTCS WHERE CSName=" + QuotedStr(CsMC);
            DataTable dt = OpenQrySQLDataTable(sSql);
            if (dt.Rows.Count == 0)
            {
                return Result;
            }
            Result = Convert.ToString(dt.Rows[0]["CSValue"]);
            return Result;
        }

        /// <summary>
        /// 获取系统配置表中的所有配置项
        /// </summary>
        /// <param name="ACSName">string:对应的CSName</param>
        /// <param name="ACSValue">string:对应的CSValue</param>
        public void GetXTCS(List<string> ACSName, List<string> ACSValue)
        {
            if (ACSName == null) { ACSName = new List<string>(); }
            if(ACSValue==null){ACSValue=new List<string>();}

            string sSql="SELECT * FROM XTCS";
            DataTable dt=OpenQrySQLDataTable(sSql);
            if(dt.Rows.Count==0) {return;}

            // Names and values are appended in the same order, so index i in both lists refers to
            // one row; items already in the lists are kept.
            for (int i = 0; i < dt.Rows.Count;i++ )
            {
                ACSName.Add(Convert.ToString(dt.Rows[i]["CSName"]));
                ACSValue.Add(Convert.ToString(dt.Rows[i]["CSValue"]));
            }
        }
        /// <summary>
        /// 设置XTCS中的CSName和CSValue
        /// </summary>
        /// <param name="CsMC"></param>
        /// <param name="CsValue"></param>
        public void SetXTCS(string CsMC, string CsValue)
        {
            
            // Two separate calls reach the database: the row count decides between INSERT and
            // UPDATE, then ExecSQL runs the chosen statement.
            string sSql = "SELECT * FROM XTCS WHERE CSName=" + QuotedStr(CsMC);

            //２、判断RecordSet记录集是否为空，为空则执行插入语句，不为空就执行更新语句
            if (QueryRecordCount(sSql) == 0)
            {
                sSql = "INSERT INTO XTCS (CSName,CSValue) VALUES (" + QuotedStr(CsMC) + "," + QuotedStr(CsValue) + ")";
            }
            else
            {
                sSql = "UPDATE XTCS SET CSValue=" + QuotedStr(CsValue) + " WHERE CSName=" + QuotedStr(CsMC);
            }

            ExecSQL(sSql);
        }

        /// <summary>
        /// 配置项插入语句
        /// </summary>
        /// <param name="CsMC"></param>
        /// <param name="CsValue"></param>
        /// <returns></returns>
        public static string FmtSQLInsertXTCS(string CsMC, string CsValue)
        {
            // Builds the same INSERT text SetXTCS uses for a new name, but does not run it.
            return "INSERT INTO XTCS (CSName,CSValue) VALUES (" + QuotedStr(CsMC) + "," + QuotedStr(CsValue) + ")";
        }

        /// <summary>
        /// 获取某个SQL要的结果集第一条记录的字段值ARetField
        /// </summary>
        /// <param name="ASQL"></param>
        /// <param name="ARetField"></param>
        /// <returns></returns>
        public string GetFieldValue(string ASQL, string ARetField = "")
        {
            string Result = "";

            DataTable dt = OpenQrySQLDataTable(ASQL);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                // An empty ARetField selects the first column of the first row; otherwise the
                // named column is read, and a name not in the table throws. No rows gives an empty
                // string.
                if (ARetField != "")
                {
                    Result = Convert.ToString(dr[ARetField]);
                }
                else
                {
                    Result = Convert.ToString(dr[0]);
                }
            }

            return Result;
        }

        /// <summary>
        /// 执行一个SQL语句，通常用于插入/更新/删除
        /// </summary>
        /// <param name="AFile"></param>
        /// <param name="ASQL"></param>
        /// <returns></returns>
        public static void DoExecSQL(string AFile, string ASQL)
        {
            // A fresh instance per call. If ConnDB rejects AFile, DbFileName stays null, OpenConn
            // finds no file and ExecSQL returns without running the statement.
            TDmDB DM = new TDmDB();
            DM.ConnDB(AFile);
            DM.ExecSQL(ASQL);
        }

        /// <summary>
        /// 检查某个表是否存在
        /// </summary>
        /// <param name="sTableName"></param>
        /// <returns></returns>
        public bool TableIsExist(string sTableName)
        {
            bool Result = false;
            try
            {
                // A table counts as existing only when sqlite_master holds a row with this name
                // and type 'table'; views and indexes of the same name do not count.
                string sql = string.Format("select name from sqlite_master where name={0} and type={1}", QuotedStr(sTableName), QuotedStr("table"));
                // Any exception gives false, including the one raised when the file cannot be
                // opened and the returned table is null.
                Result = OpenQrySQLDataTable(sql).Rows.Count > 0;
            }
            catch
            {
            }
            return Result;
        }

        /// <summary>
        /// 检查某类中的某个字段是否存在
        /// </summary>
        /// <param name="sTableName"></param>
        /// <param name="sField"></param>
        /// <returns></returns>
        public bool FieldIsExist(string sTableName, string sField)
        {
            bool Result = false;
            try
            {
                // The WHERE 1=0 clause returns no rows, so only whether SQLite accepts the column
                // and table names matters; an SQL error lands in the catch and yields false.
                string sql = string.Format("select {0} from {1} where 1=0", sField, sTableName);
                OpenQrySQLDataTable(sql);
                Result = true;
            }
            catch
            {
            }
            return Result;
        }

        public void SetSystemCaption(string AValue)
        {
            SetXTCS("M_System",AValue);
        }

        /// <summary>
        /// 查询判断记录数据是否存在
        /// </summary>
        /// <param name="sSQL"></param>
        /// <returns></returns>
        public Boolean CheckDatExists(string sSQL)
        {
            Boolean Result = false;
            try
            {
                // Reports whether the query returns at least one row; any exception, or a file
                // that cannot be opened, gives false.
                Result = OpenQrySQLDataTable(sSQL).Rows.Count > 0;
            }
            catch { }
            return Result; 
        }

    }
}
