/*
 * Checks that recording stores samples in a database file. After connecting, the data folder is
 * pointed at the test folder and recording starts on the first channel's page. DoTimer is called
 * directly so the .ndat file exists. A sample with voltage 4.5 and current 1.5 goes to the page.
 * The test then polls the file's Work_list table for up to ten seconds until one row appears, and
 * stops recording.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CPubBattery.Host;
using FenveDor;
using IXSATRA.Host;
using IXSATRA.UIHost;
using Xunit;

namespace IXSATRA.Tests;

/// <summary>Recording: RDStart opens a .ndat in the data folder; each sample becomes a Work_list row.</summary>
public class DataTests {
  [Fact]
  public void Recording_WritesSampleRowsToNdat() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    // This is a global setting, put back to empty at the end of the test.
    CPubBattery.Config.AfxAppConfig.CustomDirData = env.Dir;
    var op = new THostPageOP();
    op.PutChl(page);
    op.RDStart();
    page.RecordDAT.DoTimer();
    string file = page.RecordDAT.AllPathFile;
    Assert.True(File.Exists(file));
    var slice = new TRXTimeSlice() { VValue = 4.5, Vxsw = 3, AValue = 1.5, Axsw = 1, SysTime = DateTime.Now };
    slice.PutDevID(page.DevID);
    page.DoCapData(slice);

    var db = new TDmDB();
    db.ConnDB(file);
    Stopwatch sw = Stopwatch.StartNew();
    while (db.QueryRecordCount("select * from Work_list") < 1 && sw.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    op.RDStop();
    DataRow row = Assert.Single(db.OpenQrySQLDataTable("select * from Work_list").Select());
    Assert.Equal((4.5, 1.5), (Convert.ToDouble(row["VValue"]), Convert.ToDouble(row["AValue"])));
    Assert.False(page.RecordDAT.IsRun);
    CPubBattery.Config.AfxAppConfig.CustomDirData = "";
  }
}
