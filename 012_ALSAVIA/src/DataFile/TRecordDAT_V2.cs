/*
 * Builds the database row for one channel's recorded data. GetDevID takes the device ID from the
 * bound channel page. FormatSQL turns that page's current captured values, plus a given time, into
 * one INSERT statement for Work_list.
 */
using System;
using System.Globalization;
using CPub.DataFile;

namespace ALSAVIA.DataFile
{
    class TRecordDAT_V2 : TPubRecordDAT
    {
        protected override void SaveDBInfo(string ADatFile)
        {
        }

        public override FenveDor.TDevID GetDevID()
        {
            // FChlPage must be an ALSAVIA.Host.TChlPage; when no page is bound, a new default
            // TDevID is returned.
            if (this.FChlPage != null)
            {
                return (this.FChlPage as ALSAVIA.Host.TChlPage).DevID;
            }

            return new FenveDor.TDevID();
        }

        protected override string FormatSQL(double ATime, object ASlice)
        {
            // sKey and sValue grow in step, so each column name added to one needs a value at the
            // same position in the other. The statement names eleven columns. An empty string
            // comes back when no channel page is bound.
            String ret = "";           
            if (this.FChlPage == null)
                return ret;

            ALSAVIA.Host.TChlPage ch = this.FChlPage as ALSAVIA.Host.TChlPage;

            string sKey = "DetailRunTime,VValue,AValue,PValue";
            // Numbers use the invariant culture, so the decimal mark is always a dot; with a comma
            // decimal mark, a value such as 1.5 would split into two SQL values.
            string sValue = ATime.ToString(CultureInfo.InvariantCulture) + ","
                + Convert.ToString(ch.CapData.VValue, CultureInfo.InvariantCulture) + ","
                + Convert.ToString(ch.CapData.AValue, CultureInfo.InvariantCulture) + ","
                + Convert.ToString(ch.CapData.PValue, CultureInfo.InvariantCulture);

            sKey += ",Vxsw,Axsw,Pxsw";
            sValue += "," + ch.CapData.Vxsw.ToString()
                + "," + ch.CapData.Axsw.ToString()
                + "," + ch.CapData.Pxsw.ToString();

            sKey += ",RValue,Rxsw";
            sValue += "," + Convert.ToString(ch.CapData.RValue, CultureInfo.InvariantCulture)
                + "," + ch.CapData.Rxsw.ToString();

            sKey += ",SysTime,SysTimeF";
            // SysTime is stored twice: once as quoted text with milliseconds, and once as an OLE
            // Automation date number in SysTimeF.
            sValue += "," + FenveDor.TDmDB.QuotedStr(ch.CapData.SysTime.ToString("yyyy-MM-dd HH:mm:ss.fff")) + "," + ch.CapData.SysTime.ToOADate().ToString(CultureInfo.InvariantCulture);

            ret = string.Format("insert into Work_list ({0}) Values({1})", sKey, sValue);

            return ret;
        }
    }
}
