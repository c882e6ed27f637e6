/*
 * Records one measurement row for a channel into a DAT database file. SaveDBInfo opens the file,
 * sets which value and chart columns are visible inside one transaction, and ends that
 * transaction. GetDevID returns the device ID from the attached channel page. FormatSQL turns the
 * page's latest captured data into a single INSERT statement for Work_list. With no page attached,
 * GetDevID returns an empty TDevID and FormatSQL returns an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CPub;
using CPub.Host;
using CPub.DataFile;
using N61100.Host;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using FenveDor;
using CPub.DB;

namespace N61100.DataFile
{
    //// TRecordDATV2 -----------------------------Begin
    internal class TRecordDAT_V2 : TPubRecordDAT
    {
        protected override void SaveDBInfo(string ADatFile)
        {
            TDmDBFileNDAT fDM = new TDmDBFileNDAT();
            fDM.ConnFile(ADatFile);
            // finOk turns true only after every flag assignment has run, so EndTrans receives
            // false if any setter throws.
            bool finOk = false;
            fDM.BeginTrans();
            try
            {
                fDM.VisibleP_WL = true;
                fDM.VisibleR_WL = true;
                // The chart switches are set only when G_AppGlobal.IsN62100 is on. The plain value
                // columns are made visible in every case.
                if (G_AppGlobal.IsN62100)
                {
                    fDM.SciChartEnabled = true;
                    fDM.VisibleP_Chart = true;
                    fDM.VisibleR_Chart = true;
                }
                finOk = true;
            }
            finally
            {
                fDM.EndTrans(finOk);
            }
        }

        /// <summary>获取设备ID,子类编写后可用于数据库判断重复记录</summary>
        /// <returns></returns>
        public override TDevID GetDevID()
        {
            if (FChlPage != null)
            {
                // FChlPage is expected to be a TChlPage here. The as-cast gives null for any other
                // type.
                return (FChlPage as TChlPage).DevID;
            }
            return new TDevID();
        }
        /// <summary>格式化SQL</summary>
        /// <param name="ATime"></param>
        /// <param name="ASlice"></param>
        protected override string FormatSQL(double ATime, object ASlice)
        { 
            String rSQL = "";
            // With no page attached, nothing is built and the empty string is returned.
            if (FChlPage == null) return rSQL;
            TChlPage rPage = FChlPage as TChlPage;
            string fldStr = "DetailRunTime,VValue,AValue,PValue";
            // Numbers are written with the invariant culture. Columns and values must
            // stay in the same order.
            string valStr = ATime.ToString(CultureInfo.InvariantCulture)
                + "," + Convert.ToString(rPage.CapData.VValue, CultureInfo.InvariantCulture)
                + "," + Convert.ToString(rPage.CapData.AValue, CultureInfo.InvariantCulture)
                + "," + Convert.ToString(rPage.CapData.PValue, CultureInfo.InvariantCulture);

            // The decimal-count columns are appended with plain ToString, unlike the measured
            // values above, which use the invariant culture.
            fldStr += ",Vxsw,Axsw,Pxsw";
            valStr += "," + rPage.CapData.Vxsw.ToString()
                + "," + rPage.CapData.Axsw.ToString()
                + "," + rPage.CapData.Pxsw.ToString();
            // 2015-06-10增加电阻
            fldStr += ",RValue,Rxsw";
            valStr += "," + Convert.ToString(rPage.CapData.RValue, CultureInfo.InvariantCulture)
                + "," + rPage.CapData.Rxsw.ToString();

            // 20210803 增加 SysTime(字符串格式)和 SysTimeF(OADate)
            fldStr += ",SysTime,SysTimeF";
            // SysTime is stored twice: once as quoted text with millisecond precision, and once as
            // an OLE Automation date, a day count whose fraction is the time of day.
            valStr += "," + TDmDB.QuotedStr(rPage.CapData.SysTime.ToString("yyyy-MM-dd HH:mm:ss.fff"))
                + "," + rPage.CapData.SysTime.ToOADate().ToString(CultureInfo.InvariantCulture);
            // Example: ATime 1.5 and VValue 12.3 give a Values list that starts with "1.5,12.3,".
            rSQL = String.Format("insert into Work_list ({0}) Values({1})", fldStr, valStr);
            return rSQL;
        }
    }
    // TRecordDATV2 -----------------------------End
}
