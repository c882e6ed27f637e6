/*
 * Saves a channel's data to an .ndat file on top of TPubRecordDAT. SaveDBInfo writes the
 * file-level settings in one transaction. FormatSQL and FormatSQL2 build each row's SQL from the
 * channel page's CapData through TRecordDATSimBattery. The device ID and the capture data are both
 * read from FChlPage.
 */
using System;
using CPub.DataFile;
using FenveDor;

namespace N8352.Host
{
    //通道数据保存对象 (.ndat)
    class TRecordDAT : TPubRecordDAT
    {
        /// <summary>
        /// Null when the page is not a TChlPage.
        /// </summary>
        TChlPage ToChlPage()
        {
            return this.FChlPage as TChlPage;
        }
        public override TDevID GetDevID()
        {
            if (FChlPage is TChlPage)
            {
                return (FChlPage as TChlPage).DevID;
            }
            // An empty TDevID is returned when the page is null or not a TChlPage.
            return new TDevID();
        }
        protected override void SaveDBInfo(string ADatFile)
        {
            CPub.DB.TDmDBFileNDAT dbMain = new CPub.DB.TDmDBFileNDAT();
            dbMain.ConnFile(ADatFile);
            // bTrans turns true only after every setting is written, so a throw from any step
            // reaches EndTrans with false.
            bool bTrans = false;
            dbMain.BeginTrans();
            try
            {
                CPubBattery.Host.TRecordDATSimBattery.PutDBInfo(dbMain, G_AppGlobal.GetDWAh(false));
                dbMain.SciChartEnabled = true;
                dbMain.VisibleDVM = false;
                bTrans = true;
            }
            finally
            {
                dbMain.EndTrans(bTrans);
            }
        }

        protected override string FormatSQL(double ATime, object ASlice)
        {
            string sqlStr = "";
            // With no page there is nothing to record, so the row SQL is an empty string.
            if (FChlPage == null)
                return sqlStr;
            // The given time goes in with the capture's own SysTime; FormatSQL2 below passes 0 and
            // the caller's system time instead.
            sqlStr = CPubBattery.Host.TRecordDATSimBattery.FormatSQL(ATime, ToChlPage().CapData.SysTime, ToChlPage().CapData);
            return sqlStr;
        }

        protected override string FormatSQL2(DateTime ASysTime, object ASlice)
        {
            string sqlStr = "";
            if (FChlPage == null)
                return sqlStr;
            sqlStr = CPubBattery.Host.TRecordDATSimBattery.FormatSQL(0, ASysTime, ToChlPage().CapData);
            return sqlStr;
        }
    }
}
