/*
 * Writes one channel's captured readings into a record data file. SaveDBInfo turns on the list and
 * chart display settings inside one transaction. FormatSQL builds an insert statement for the
 * Work_list table from the channel page's latest captured values. FormatSQL and GetDevID both read
 * FChlPage as a TChlPage; when it is null they return an empty string and a default device ID.
 */
using System;
using System.Globalization;
using N6900.APIInstrument;
using FenveDor;
using CPub;
using CPub.DataFile;
using N6900.Host;

namespace N6900.DataFile
{
    class TRecordDAT_V2 : TPubRecordDAT
    {

        protected override void SaveDBInfo(string ADatFile)
        {
            // Opens a fresh connection to the given data file; the display settings below are
            // written inside one transaction on it.
            CPub.DB.TDmDBFileNDAT tDmDB = new CPub.DB.TDmDBFileNDAT();
            tDmDB.ConnFile(ADatFile);
            bool tTmpB = false;
            tDmDB.BeginTrans();
            try
            {
                tDmDB.VisibleP_WL = true;
                tDmDB.VisibleR_WL = true;

                tDmDB.SciChartEnabled = true;
                tDmDB.VisibleP_Chart = true;
                tDmDB.VisibleR_Chart = true;
                // Set only after every assignment has run, so EndTrans receives true only when all
                // of them completed and false if any one threw.
                tTmpB = true;
            }
            finally
            {
                tDmDB.EndTrans(tTmpB);
            }
        }

        public override TDevID GetDevID()
        {
            if (FChlPage != null)
            {
                // Without a page, the default TDevID value is returned instead of a device ID.
                return (FChlPage as TChlPage).DevID;
            }
            else
            {
                TDevID tmpRet = default(TDevID);
                return tmpRet;
            }
        }

        /// <summary>
        /// Values are written into the SQL text directly, so numbers are formatted with the
        /// invariant culture. SysTime is stored twice, as text with milliseconds and as an
        /// OLE Automation date number. Returns an empty string when there is no channel page.
        /// </summary>
        protected override string FormatSQL(double ATime, object ASlice)
        {
            string Result = "";
            if (FChlPage == null)
                return Result;
            TChlPage TmpChlPage = FChlPage as TChlPage;

            string tmpFields = "DetailRunTime,VValue,AValue,PValue";
            // The field list and the value list are built in step: each name appended to tmpFields
            // must be matched by a value at the same position in tmpValues.
            string tmpValues = ATime.ToString(CultureInfo.InvariantCulture) + "," + Convert.ToString(TmpChlPage.CapData.VValue, CultureInfo.InvariantCulture) + "," + Convert.ToString(TmpChlPage.CapData.AValue, CultureInfo.InvariantCulture) + "," + Convert.ToString(TmpChlPage.CapData.PValue, CultureInfo.InvariantCulture);
            tmpFields = tmpFields + "," + "Vxsw,Axsw,Pxsw";
            tmpValues = tmpValues + "," + Convert.ToString(TmpChlPage.CapData.Vxsw, CultureInfo.InvariantCulture) + "," + Convert.ToString(TmpChlPage.CapData.Axsw, CultureInfo.InvariantCulture) + "," + Convert.ToString(TmpChlPage.CapData.Pxsw, CultureInfo.InvariantCulture);
            tmpFields = tmpFields + "," + "RValue,Rxsw";
            tmpValues = tmpValues + "," + Convert.ToString(TmpChlPage.CapData.RValue, CultureInfo.InvariantCulture) + "," + Convert.ToString(TmpChlPage.CapData.Rxsw, CultureInfo.InvariantCulture);
            tmpFields = tmpFields + "," + "SysTime,SysTimeF";
            tmpValues = tmpValues + "," + FenveDor.TDmDB.QuotedStr(TmpChlPage.CapData.SysTime.ToString("yyyy-MM-dd HH:mm:ss.fff")) + "," + TmpChlPage.CapData.SysTime.ToOADate().ToString(CultureInfo.InvariantCulture);

            // Example: ATime 1.5 gives "insert into Work_list (DetailRunTime,VValue,...,SysTimeF)
            // Values(1.5,...)". A culture that writes "1,5" would add an extra comma and shift
            // every later value into the wrong column.
            Result = string.Format("insert into Work_list ({0}) Values({1})", tmpFields, tmpValues);

            return Result;
        }
    }
}
