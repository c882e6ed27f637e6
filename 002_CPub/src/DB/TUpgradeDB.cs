/*
 * Upgrades older database schemas in place. Each method asks the given database object whether a
 * table or column exists (TableIsExist, FieldIsExist) and only runs CREATE or ALTER statements
 * through ExecSQL when it is absent. A database that already has the checked items gets no
 * statements on a repeat call. UpMgrMeasure takes a TDmDBMain, while the other two accept any
 * TDmDB.
 */
using System;

using FenveDor;

namespace CPub.DB
{
    /// <summary>
    /// 数据库升级处理
    /// </summary>
    public static class TUpgradeDB
    {
        public static void UpMgrMeasure(TDmDBMain ADBObj)
        {
            string SQL;
            // One existence check guards a pair of ALTERs, so M_U and M_I are added together.
            if (!(ADBObj.FieldIsExist("MC8KChl", "M_U")))
            {
                SQL = "alter table [MC8KChl] add [M_U] DOUBLE DEFAULT 999";
                ADBObj.ExecSQL(SQL);
                SQL = "alter table [MC8KChl] add [M_I] DOUBLE DEFAULT 999";
                ADBObj.ExecSQL(SQL);
                // Besides the column DEFAULT, this UPDATE writes 999 into every row already in the
                // table. Old and new rows then carry the same starting value.
                SQL = "Update MC8KChl Set M_U=999,M_I=999";
                ADBObj.ExecSQL(SQL);
            }

            if (!(ADBObj.FieldIsExist("MC8K", "M_V_xsw")))
            {
                SQL = "alter table [MC8K] add [M_V_xsw] INTEGER DEFAULT 3";
                ADBObj.ExecSQL(SQL);
                SQL = "alter table [MC8K] add [M_I_xsw] INTEGER DEFAULT 3";
                ADBObj.ExecSQL(SQL);
            }

            if (!(ADBObj.FieldIsExist("MC8K", "DevBB")))
            {
                SQL = "alter table [MC8K] add [DevBB] INTEGER DEFAULT 0";
                ADBObj.ExecSQL(SQL);
            }

            //切换箱记录
            if (!(ADBObj.FieldIsExist("MC8K", "DevLX")))
            {
                SQL = "alter table [MC8K] add [DevLX] VARCHAR(50)";
                ADBObj.ExecSQL(SQL);
                SQL = "alter table [MC8K] add [DevLXID] INTEGER DEFAULT 0";
                ADBObj.ExecSQL(SQL);
            }
            if (!(ADBObj.FieldIsExist("MC8KChl", "DevLX")))
            {
                SQL = "alter table [MC8KChl] add [DevLX] VARCHAR(50)";
                ADBObj.ExecSQL(SQL);
                SQL = "alter table [MC8KChl] add [DevLXID] INTEGER DEFAULT 0";
                ADBObj.ExecSQL(SQL);
            }
            if (!(ADBObj.FieldIsExist("MC8KIP", "DevLX")))
            {
                SQL = "alter table [MC8KIP] add [DevLX] VARCHAR(50)";
                ADBObj.ExecSQL(SQL);
                SQL = "alter table [MC8KIP] add [DevLXID] INTEGER DEFAULT 0";
                ADBObj.ExecSQL(SQL);
            }


        }

        public static void UpMgrWork(TDmDB ADBObj)
        {
            string SQL;
            if (!(ADBObj.TableIsExist("WorkChlZHRet")))
            {
                // Creates the whole table in one statement. The value columns default to -99,
                // ValueLB defaults to -1 and FailCount defaults to 1.
                SQL = "CREATE TABLE[WorkChlZHRet] (" +
"[ID] INTEGER PRIMARY KEY," +
"[TestNID] VARCHAR(20)," +
"[PH] VARCHAR(50)," +
"[ChlNID] varchar(20)," +
"[Caption] VARCHAR(100)," +
"[YPName] VARCHAR(100)," +
"[Detect] INTEGER DEFAULT 0," +
"[SetValue] DOUBLE DEFAULT(-99)," +
"[RealValue] Double DEFAULT(-99)," +
"[ValueLB] INTEGER DEFAULT(-1)," +
"[iDate] DATETIME," +
"[XMRunCount] INTEGER," +
"[dMinValue] DOUBLE," +
"[dMaxValue] DOUBLE," +
"[DWLB] INTEGER DEFAULT 0," +
"[FailCount] INTEGER DEFAULT 1" +
" )";
                ADBObj.ExecSQL(SQL);
            }
        }

        public static void UpDataFile(TDmDB ADBObj)
        {
            string SQL;
            // The -99 default and the decimal count of 3 match the initial values that
            // TPubZHRetSlice puts in each slot.
            if (!(ADBObj.FieldIsExist("work_list", "Ah")))
            {
                SQL = "alter table [work_list] add [Ah] DOUBLE DEFAULT (-99)";
                ADBObj.ExecSQL(SQL);
                SQL = "alter table [work_list] add [Ahxsw] INTEGER DEFAULT 3";
                ADBObj.ExecSQL(SQL);
            }

            if (!(ADBObj.FieldIsExist("work_list", "Wh")))
            {
                SQL = "alter table [work_list] add [Wh] DOUBLE DEFAULT (-99)";
                ADBObj.ExecSQL(SQL);
                SQL = "alter table [work_list] add [Whxsw] INTEGER DEFAULT 3";
                ADBObj.ExecSQL(SQL);
            }
        }
    }
}
