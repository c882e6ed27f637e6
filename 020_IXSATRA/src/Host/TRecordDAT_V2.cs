/*
 * Turns one channel's latest capture into a parameterised insert into the Work_list table of a
 * data file, and writes the file's display settings once. FormatSQL and FormatSQL2 both read the
 * channel page's current CapData and differ only in the time they record: FormatSQL takes the run
 * time and the capture's own clock, while FormatSQL2 writes run time 0 with the clock it is given.
 * Both, and GetDevID, need FChlPage to be a TChlPage; while it is null they return an empty
 * statement or the default id.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using CPubBattery.APIInstrument;
using CPubBattery.Host;
using CPub.DB;
using CPub.DataFile;
using CPub;
using FenveDor;
namespace IXSATRA.Host
{//普通版本文件记录
    class TRecordDAT_V2 : TPubRecordDAT
    {
        public override TDevID GetDevID()
        {
            if (FChlPage != null)
            {
                // FChlPage is cast with as, so it must hold a TChlPage for DevID to be read.
                return (FChlPage as TChlPage).DevID;
            }
            return default(TDevID);
        }
        //保存表字段没有格式动态变化时，创建文件时调用
        protected override void SaveDBInfo(string ADatFile)
        {
            var aDB = new TDmDBFileNDAT();
            aDB.ConnFile(ADatFile);
            // Stays false until every setting has been assigned, so EndTrans receives true only
            // when all the steps ran and false if any of them threw.
            bool aState = false;
            aDB.BeginTrans();
            try
            {
                //数据表
                if (G_AppGlobal.IsBRIVALIOCode)
                {
                    aDB.SciChartEnabled = true;         //支持曲线
                }
                //数据A单位
                aDB.EnabledAdw = true;
                aDB.Adw = 1;
                //显示功率P W
                aDB.VisibleP_WL = true;

                aState = true;
            }
            finally
            {
                aDB.EndTrans(aState);
            }
        }
        private string _FmtSQL(TRXTimeSlice ARXSlice, double ATime, DateTime ASysTime, object ASlice)
        {
            // The values go with the statement (TDmDB.ParamSQL) and are bound when the batch runs
            // it. Time is stored twice: as text with milliseconds and as an OLE date number for
            // sorting.
            return TDmDB.ParamSQL("insert into Work_list (DetailRunTime,VValue,AValue,PValue,Vxsw,Axsw,Pxsw,SysTime,SysTimeF) Values(@DetailRunTime,@VValue,@AValue,@PValue,@Vxsw,@Axsw,@Pxsw,@SysTime,@SysTimeF)",
                new SQLiteParameter("@DetailRunTime", ATime), new SQLiteParameter("@VValue", ARXSlice.VValue),
                new SQLiteParameter("@AValue", ARXSlice.AValue), new SQLiteParameter("@PValue", ARXSlice.PValue),
                new SQLiteParameter("@Vxsw", ARXSlice.Vxsw), new SQLiteParameter("@Axsw", ARXSlice.Axsw), new SQLiteParameter("@Pxsw", ARXSlice.Pxsw),
                new SQLiteParameter("@SysTime", ASysTime.ToString("yyyy-MM-dd HH:mm:ss.fff")), new SQLiteParameter("@SysTimeF", ASysTime.ToOADate()));
        }
        protected override string FormatSQL(double ATime, object ASlice)
        {
            string ret = "";
            if (FChlPage == null) return ret;
            TChlPage aChlP = FChlPage as TChlPage;
            // Sample values and SysTime both come from the page's CapData, so the row matches the
            // capture that is current when this runs.
            ret = _FmtSQL(aChlP.CapData, ATime, aChlP.CapData.SysTime, ASlice);
            return ret;
        }
        protected override string FormatSQL2(DateTime ASysTime, object ASlice)
        {
            string ret = "";
            if (FChlPage == null) return ret;
            TChlPage aChlP = FChlPage as TChlPage;
            // DetailRunTime is written as 0 here, and SysTime is the value passed in rather than
            // CapData's own clock.
            ret = _FmtSQL(aChlP.CapData, 0, ASysTime, ASlice);
            return ret;
        }
    }
}
