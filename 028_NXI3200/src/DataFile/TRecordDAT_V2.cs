/*
 * Sets two display flags in a channel page's DAT database and turns the page's captured readings
 * into SQL. SaveDBInfo opens the file and sets VisibleP_WL and VisibleR_WL inside one transaction.
 * FormatSQL builds a single Work_list insert from the page's CapData, and GetDevID reports the
 * page's device ID.
 */
using System;
using System.Globalization;

using FenveDor;

using CPub;
using CPub.DataFile;
using CPubN611.APIInstrument;
using CPub.Host;

namespace NXI3200.DataFile
{
    class TRecordDAT_V2 : TPubRecordDAT
    {

        protected override void SaveDBInfo(string ADatFile)
        {
            CPub.DB.TDmDBFileNDAT sqlnDat = new CPub.DB.TDmDBFileNDAT();
                sqlnDat.ConnFile(ADatFile);
                bool saveResult = false;
                // saveResult becomes true only after both settings succeed, so EndTrans gets false
                // if either assignment throws.
                sqlnDat.BeginTrans();
                try
                {
                    sqlnDat.VisibleP_WL = true;
                    sqlnDat.VisibleR_WL = true;

                    saveResult = true;
                }
                finally
                {
                    sqlnDat.EndTrans(saveResult);
                }
        }


        /// <summary>
        /// 获取设备ID
        /// </summary>
        public override TDevID GetDevID()
        {
            if (FChlPage != null)
            {
                return ((NXI3200.Host.TChlPage)FChlPage).DevID;
            }
            else
            {
                // With no page attached, an empty TDevID is returned instead of null.
                return new TDevID();
            }
        }




        protected override string FormatSQL(double ATime, object ASlice)
        {
            string result = "";
            // Without a page there is nothing to insert, so an empty string is returned and the
            // caller gets no statement.
            if (FChlPage == null)
            {
                return result;
            }
            NXI3200.Host.TChlPage APage = (NXI3200.Host.TChlPage)FChlPage;

            // The column list C and the value list V grow in step, so each added column needs its
            // value at the same position.
            string C = "DetailRunTime,VValue,AValue,PValue";
            // Numbers are formatted with the invariant culture, so the decimal separator is always
            // a point and cannot break the value list.
            string V = ATime.ToString(CultureInfo.InvariantCulture) + ","
                                         + Convert.ToString(APage.CapData.VValue, CultureInfo.InvariantCulture) + ","
                                         + Convert.ToString(APage.CapData.AValue, CultureInfo.InvariantCulture) + ","
                                         + Convert.ToString(APage.CapData.PValue, CultureInfo.InvariantCulture);

            C += ",Vxsw,Axsw,Pxsw";
            V += "," + APage.CapData.Vxsw.ToString() + ","
                                         + APage.CapData.Axsw.ToString() + ","
                                         + APage.CapData.Pxsw.ToString();

            C += ",RValue,Rxsw";
            V += "," + Convert.ToString(APage.CapData.RValue, CultureInfo.InvariantCulture) + "," + APage.CapData.Rxsw.ToString();

            C += ",SysTime,SysTimeF";
            // SysTime is stored twice: as quoted text with milliseconds and as an OLE Automation
            // date number.
            V += "," + TDmDB.QuotedStr(APage.CapData.SysTime.ToString("yyyy-MM-dd HH:mm:ss.fff")) + "," + APage.CapData.SysTime.ToOADate().ToString(CultureInfo.InvariantCulture);

            // The result has the form insert into Work_list (DetailRunTime,...,SysTimeF)
            // Values(ATime,...,OADate).
            result = string.Format("insert into Work_list ({0}) Values({1})", C, V);
            return result;
        }


    }
}
