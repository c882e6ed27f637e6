/*
 * Static entry point for the shared database. AddSQL queues statements on one TPubProcessDBWork
 * that is created on first use and written by its own timer. ExecSQL and OpenQrySQLDataTable go
 * straight to G_DBWork.AfxdmDB on the calling thread.
 */
using FenveDor;

namespace CPub.DataFile
{
    /// <summary>
    /// 2015.04.12
    /// GPub_DBWork.AddSQL("Insert Into Table....")
    /// </summary>
    public static class GPub_DBWork
    {
        private static TPubProcessDBWork FCore;

        static public TPubProcessDBWork Core
        {
            get
            {
                if (FCore == null)
                {
                    // Created on first access and reused by every later call.
                    FCore = new TPubProcessDBWork();
                }
                return GPub_DBWork.FCore;
            }
        }

        /// <summary>
        /// 增加SQL至保存列表中
        /// </summary>
        /// <param name="AValue"></param>
        public static void AddSQL(string AValue) 
        {
            // The statement is only queued here; it reaches the database on a later timer tick.
            Core.AddSQL(AValue);
        }

        /// <summary>
        /// 执行SQL
        /// </summary>
        /// <param name="ASQL"></param>
        public static void ExecSQL(string ASQL) 
        {
            G_DBWork.AfxdmDB.ExecSQL(ASQL);
        }

        public static System.Data.DataTable OpenQrySQLDataTable(string ASQL) 
        {
            System.Data.DataTable LResult = G_DBWork.AfxdmDB.OpenQrySQLDataTable(ASQL);
            return LResult;
        }
    }
}
