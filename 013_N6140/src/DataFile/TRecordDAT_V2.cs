using System;
using CPub.DataFile;
using FenveDor;
using CPub.DB;
using System.Data.SQLite;

namespace N6140.DataFile
{
    /// <summary>
    /// One channel's record file: each captured slice becomes one Work_list row.
    /// </summary>
    internal class TRecordDAT_V2 : TPubRecordDAT
    {
        protected override void SaveDBInfo(string ADatFile)
        {
            TDmDBFileNDAT fDM = new TDmDBFileNDAT();
            fDM.ConnFile(ADatFile);
            bool finOk = false;
            fDM.BeginTrans();
            try
            {
                fDM.VisibleP_WL = true;
                fDM.VisibleR_WL = true;
                finOk = true;
            }
            finally
            {
                fDM.EndTrans(finOk);
            }
        }

        /// <summary>
        /// Returns an empty TDevID when no channel page is attached.
        /// </summary>
        public override TDevID GetDevID()
        {
            if (this.FChlPage != null)
            {
                return (this.FChlPage as N6140.Host.TChlPage).DevID;
            }
            return new TDevID();
        }

        /// <summary>
        /// Builds one Work_list insert from the page's latest captured data; empty when no page is
        /// attached.
        /// </summary>
        protected override string FormatSQL(double ATime, object ASlice)
        {
            String ret = "";
            if (this.FChlPage == null)
                return ret;

            N6140.Host.TChlPage ch = this.FChlPage as N6140.Host.TChlPage;

            // The values go with the statement as parameters; the recording queue hands them on
            // to ExecSQL.
            N6140.Host.TRXTimeSlice d = ch.CapData;
            ret = TDmDB.ParamSQL("insert into Work_list (DetailRunTime,VValue,AValue,PValue,Vxsw,Axsw,Pxsw,RValue,Rxsw,SysTime,SysTimeF)"
                + " Values(@DetailRunTime,@VValue,@AValue,@PValue,@Vxsw,@Axsw,@Pxsw,@RValue,@Rxsw,@SysTime,@SysTimeF)",
                new SQLiteParameter("@DetailRunTime", ATime), new SQLiteParameter("@VValue", d.VValue),
                new SQLiteParameter("@AValue", d.AValue), new SQLiteParameter("@PValue", d.PValue),
                new SQLiteParameter("@Vxsw", d.Vxsw), new SQLiteParameter("@Axsw", d.Axsw), new SQLiteParameter("@Pxsw", d.Pxsw),
                new SQLiteParameter("@RValue", d.RValue), new SQLiteParameter("@Rxsw", d.Rxsw),
                new SQLiteParameter("@SysTime", d.SysTime.ToString("yyyy-MM-dd HH:mm:ss.fff")),
                new SQLiteParameter("@SysTimeF", d.SysTime.ToOADate()));
            return ret;
        }
    }
}
