/*
 * Builds one SQL insert row for the Work_list table from the bound channel page's captured data.
 * GetDevID reports that page's device id. SaveDBInfo does nothing. FormatSQL returns an empty
 * string when no page is bound.
 */
using System;
using System.Globalization;
using CPub.DataFile;
using N8350.Host;
using FenveDor;

// 记录工作状态的页面 .DAT 存取对象实现
namespace N8350.DataFile
{
    // 组合V1.7的 Work_List 主结构工作数据
    class TRecordDAT_V2 : TPubRecordDAT
    {
        protected override void SaveDBInfo(string ADatFile)
        {
         
        }

        //取插件的DevID
        public override TDevID GetDevID()
        {
            // With no channel page bound, the default TDevID value is returned instead.
            if (FChlPage != null)
            {
                return ((TChlPage)FChlPage).DevID;
            }
            else
            {
                return default(TDevID);
            }
        }

        // 格式化插入SQL语句内容
        protected override string FormatSQL(double ATime, object ASlice)
        {
            string ret = "";
            // An empty string is the result meaning no statement, returned when there is no page
            // to read from.
            if (FChlPage == null)
            {
                return ret;
            }
            TChlPage lPage = FChlPage as TChlPage;

            string lFldList = "DetailRunTime,VValue,AValue,PValue";
            // Values are joined with invariant-culture formatting, so the decimal separator is
            // always a point and the number of values matches the column list.
            string lFldValue = (ATime.ToString(CultureInfo.InvariantCulture) + "," + Convert.ToString(lPage.CapData.VValue, CultureInfo.InvariantCulture) + "," + Convert.ToString(lPage.CapData.AValue, CultureInfo.InvariantCulture) + "," + Convert.ToString(lPage.CapData.PValue, CultureInfo.InvariantCulture));
            // The column list and the value list grow step by step in the same order, so the Nth
            // value always lands in the Nth column.
            lFldList = lFldList + ",Vxsw,Axsw,Pxsw";
            lFldValue = lFldValue + "," + lPage.CapData.Vxsw.ToString() + "," + lPage.CapData.Axsw.ToString() + "," + lPage.CapData.Pxsw.ToString();
            lFldList = lFldList + ",RValue,Rxsw";
            lFldValue = lFldValue + "," + Convert.ToString(lPage.CapData.RValue, CultureInfo.InvariantCulture) + "," + lPage.CapData.Rxsw.ToString();
            lFldList = lFldList + ",SysTime,SysTimeF";
            // SysTime is stored twice: as quoted text with milliseconds, and as an OLE Automation
            // date number for numeric sorting or compares.
            lFldValue = lFldValue + "," + TDmDB.QuotedStr(lPage.CapData.SysTime.ToString("yyyy-MM-dd HH:mm:ss.fff")) + "," + lPage.CapData.SysTime.ToOADate().ToString(CultureInfo.InvariantCulture);
            ret = string.Format("insert into Work_list ({0}) Values({1})", lFldList, lFldValue);
            return ret;
        }
    }
}
