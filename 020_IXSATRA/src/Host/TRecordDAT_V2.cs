using System;
using System.Globalization;
using System.Linq;
using System.Text;
using CPubBattery.APIInstrument;
using CPubBattery.Host;
using CPub.DB;
using CPub.DataFile;
using CPub;
using FenveDor;
namespace IXSATRA.Host
{//普通版本文件记录
    /// <summary>
    /// Writes one row per sample to the Work_list table of the channel's data file.
    /// </summary>
    class TRecordDAT_V2 : TPubRecordDAT
    {
        public override TDevID GetDevID()
        {
            if (FChlPage != null)
            {
                return (FChlPage as TChlPage).DevID;
            }
            // Without a channel page, the default device ID is returned.
            return default(TDevID);
        }
        //保存表字段没有格式动态变化时，创建文件时调用
        protected override void SaveDBInfo(string ADatFile)
        {
            var aDB = new TDmDBFileNDAT();
            aDB.ConnFile(ADatFile);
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
                // Current unit setting fixed at 1, matching the mA values the channel reports.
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
        /// <summary>
        /// Values come from the page's last captured slice; the ASlice argument is not used.
        /// </summary>
        private string _FmtSQL(TRXTimeSlice ARXSlice, double ATime, DateTime ASysTime, object ASlice)
        {
            StringBuilder s1 = new StringBuilder();
            StringBuilder s2 = new StringBuilder();

            s1.Append("DetailRunTime");
            // Invariant culture keeps decimal points in the SQL regardless of the Windows locale.
            s2.Append(ATime.ToString(CultureInfo.InvariantCulture));

            s1.Append(",VValue");
            s2.Append(",");
            s2.Append(ARXSlice.VValue.ToString(CultureInfo.InvariantCulture));

            s1.Append(",AValue");
            s2.Append(",");
            s2.Append(ARXSlice.AValue.ToString(CultureInfo.InvariantCulture));

            s1.Append(",PValue");
            s2.Append(",");
            s2.Append(ARXSlice.PValue.ToString(CultureInfo.InvariantCulture));

            s1.Append(",Vxsw,Axsw,Pxsw");
            s2.Append(",");
            s2.Append(ARXSlice.Vxsw.ToString());
            s2.Append(",");
            s2.Append(ARXSlice.Axsw.ToString());
            s2.Append(",");
            s2.Append(ARXSlice.Pxsw.ToString());

            s1.Append(",SysTime,SysTimeF");
            s2.Append(",");
            // Time is stored twice: as text with milliseconds and as an OLE date number for
            // sorting.
            s2.Append(TDmDB.QuotedStr(ASysTime.ToString("yyyy-MM-dd HH:mm:ss.fff")));
            s2.Append(",");
            s2.Append(ASysTime.ToOADate().ToString(CultureInfo.InvariantCulture));

            return string.Format("insert into Work_list ({0}) Values({1})", s1.ToString(), s2.ToString());
        }
        protected override string FormatSQL(double ATime, object ASlice)
        {
            string ret = "";
            if (FChlPage == null) return ret;
            TChlPage aChlP = FChlPage as TChlPage;
            ret = _FmtSQL(aChlP.CapData, ATime, aChlP.CapData.SysTime, ASlice);
            return ret;
        }
        /// <summary>
        /// Same row with run time 0, for records keyed by system time only.
        /// </summary>
        protected override string FormatSQL2(DateTime ASysTime, object ASlice)
        {
            string ret = "";
            if (FChlPage == null) return ret;
            TChlPage aChlP = FChlPage as TChlPage;
            ret = _FmtSQL(aChlP.CapData, 0, ASysTime, ASlice);
            return ret;
        }
    }
}
