using System;
using CPub.DataFile;
using FenveDor;
using CPub.DB;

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

            string sKey = "DetailRunTime,VValue,AValue,PValue";
            string sValue = ATime.ToString() + ","
                + Convert.ToString(ch.CapData.VValue) + ","
                + Convert.ToString(ch.CapData.AValue) + ","
                + Convert.ToString(ch.CapData.PValue);

            sKey += ",Vxsw,Axsw,Pxsw";
            sValue += "," + ch.CapData.Vxsw.ToString()
                + "," + ch.CapData.Axsw.ToString()
                + "," + ch.CapData.Pxsw.ToString();

            sKey += ",RValue,Rxsw";
            sValue += "," + Convert.ToString(ch.CapData.RValue)
                + "," + ch.CapData.Rxsw.ToString();

            sKey += ",SysTime,SysTimeF";
            sValue += "," + TDmDB.QuotedStr(ch.CapData.SysTime.ToString("yyyy-MM-dd HH:mm:ss.fff")) + "," + ch.CapData.SysTime.ToOADate().ToString();

            ret = string.Format("insert into Work_list ({0}) Values({1})", sKey, sValue);
            return ret;
        }
    }
}
