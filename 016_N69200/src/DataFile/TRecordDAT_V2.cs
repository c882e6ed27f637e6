using System;
using System.Globalization;
using FenveDor;
using N69200.APIInstrument;
using N69200.Host;
using CPub.DataFile;
using CPub.DB;

namespace N69200.DataFile
{
    /// <summary>
    /// 定时记录文件
    /// .记录文件(*.Dat)
    /// </summary>
    internal class TRecordDAT_V2 : TPubRecordDAT
    {
        /// <summary>
        /// Turns on the power and resistance columns and charts in the data file's settings. The
        /// change commits only when every assignment succeeds, and EndTrans(false) rolls it back
        /// otherwise.
        /// </summary>
        protected override void SaveDBInfo(string ADatFile)
        {
            TDmDBFileNDAT DmDB = new TDmDBFileNDAT();
            DmDB.ConnFile(ADatFile);
            bool bCommit = false;
            DmDB.BeginTrans();
            try
            {
                DmDB.VisibleP_WL = true;
                DmDB.VisibleR_WL = true;
                DmDB.SciChartEnabled = true;
                DmDB.VisibleP_Chart = true;
                DmDB.VisibleR_Chart = true;
                bCommit = true;
            }
            finally
            {
                DmDB.EndTrans(bCommit);
            }
        }

        /// <summary>
        /// When there is no channel page, an empty default device ID is returned instead of null.
        /// </summary>
        public override TDevID GetDevID()
        {
            if (FChlPage != null)
            {
                return (FChlPage as TChlPage).DevID;
            }
            return new TDevID();
        }

        /// <summary>
        /// Builds one INSERT row from the channel's current capture and not from ASlice. Numbers
        /// are formatted with the invariant culture, so a locale with comma decimals keeps the list
        /// of values. SysTime is written twice: as quoted text with milliseconds and as an OLE date
        /// number, for example noon on any day gives a fraction of .5.
        /// </summary>
        protected override string FormatSQL(double ATime, object ASlice)
        {
            string Result = "";
            if (FChlPage == null) return Result;

            TChlPage chlPage = FChlPage as TChlPage;

            String s0 = "DetailRunTime,VValue,AValue,PValue";
            String s1 = ATime.ToString(CultureInfo.InvariantCulture) + "," + Convert.ToString(chlPage.CapData.VValue, CultureInfo.InvariantCulture) + "," + Convert.ToString(chlPage.CapData.AValue, CultureInfo.InvariantCulture) + "," + Convert.ToString(chlPage.CapData.PValue, CultureInfo.InvariantCulture);
            s0 += ",Vxsw,Axsw,Pxsw";
            s1 += "," + chlPage.CapData.Vxsw.ToString() + "," + chlPage.CapData.Axsw.ToString() + "," + chlPage.CapData.Pxsw.ToString();
            s0 += ",RValue,Rxsw";
            s1 += "," + Convert.ToString(chlPage.CapData.RValue, CultureInfo.InvariantCulture) + "," + chlPage.CapData.Rxsw.ToString();
            s0 += ",SysTime,SysTimeF";
            s1 += "," + TDmDB.QuotedStr(chlPage.CapData.SysTime.ToString("yyyy-MM-dd HH:mm:ss.fff")) + "," + chlPage.CapData.SysTime.ToOADate().ToString(CultureInfo.InvariantCulture);
            Result = string.Format(@"insert into Work_list ({0}) Values({1})", s0, s1);
            return Result;
        }

    }

}
