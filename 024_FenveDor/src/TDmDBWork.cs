/*
 * Fixes the database layer to MgrWork.db in the application path. It adds static helpers that run
 * one statement or a list of statements on that file, and shares one lazily created instance
 * through G_DBWork.
 */
namespace FenveDor
{
    /// <summary>
    /// 临时数据库对象，临时数据库，以便维护和升级，对象属性文件固定为：MgrWork.db
    /// </summary>
    public class TDmDBWork : TDmDB
    {
        /// <summary>
        /// 构造方法，初始化DbFileName属性为：MgrWork.db
        /// </summary>
        public TDmDBWork()
        {
            this.DbFileName = PublicSys.afxGetAppPath() + "MgrWork.db";
        }
        
        /// <summary>
        /// 升级数据库，兼容维护中的过度用法
        /// </summary>
        public override void UpgradeDB()
        {
        }

        
        /// <summary>
        /// 执行一个SQL语句，通常用于插入/更新/删除
        /// </summary>
        /// <param name="ASQL"></param>
        public  static void DoExecSQL(string ASQL)
        {
            // A fresh instance per call, so the statement runs on its own connection that ExecSQL
            // opens and closes.
            TDmDBWork DM = new TDmDBWork();            
            DM.ExecSQL(ASQL);
        }

        /// <summary>
        /// 执行一个SQL语句集，通常用于插入/更新/删除
        /// </summary>
        /// <param name="ASQL">TStringList class</param>
        public static void DoExecSQL(TStringList ASQL)
        {
            TDmDBWork DM = new TDmDBWork();

            bool bolIsOk = false;

            // bolIsOk turns true only after the last statement, so an exception from any statement
            // makes EndTrans roll all of them back before the exception propagates. Null or empty
            // entries are skipped.
            DM.BeginTrans();
            try
            {                
                for (int i = 0; i < ASQL.Count; i++)
                {
                    string sql = ASQL[i];
                    if (!string.IsNullOrEmpty(sql))
                    {
                        DM.ExecSQL(sql);
                    }
                }
                bolIsOk = true;
            }
            finally
            {
                DM.EndTrans(bolIsOk);
            }
        }
    }

    

    public static class G_DBWork
    {
        private static TDmDBWork FDB;
        public static TDmDBWork AfxdmDB
        {
            get
            {
                if (FDB == null)
                {
                    FDB = new TDmDBWork();
                }
                return FDB;
            }
        }

    }
}
