/*
 * Checks that recording writes a polled sample into a .ndat database. Recording is pointed at the
 * temp folder, one sample is handed to the page, and the file's Work_list table is checked.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CPubBattery.Host;
using FenveDor;
using N8352.Host;
using N8352.UIHost;
using Xunit;

namespace N8352.Tests;

/// <summary>
/// Recording (THostPageOP.RDStart): the channel's samples go to a .ndat in the data folder.
/// </summary>
public class DataTests {
  [Fact]
  public void Recording_WritesSampleRowToNdat() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPage page = env.Page();
    CPubBattery.Config.AfxAppConfig.CustomDirData = env.Dir + Path.DirectorySeparatorChar;
    var op = new THostPageOP();
    op.PutChl(page);
    op.RDStart();
    // Runs the recorder's timer once directly instead of waiting for it to fire.
    page.RecordDAT.DoTimer();
    string file = page.RecordDAT.AllPathFile;
    Assert.True(File.Exists(file));

    var got = TestEnv.RunForm(1, () => host.ChlList[0].ReadData(DateTime.Now));
    page.DoCapData((TRXTimeSlice)got[0]);
    var db = new TDmDB();
    db.ConnDB(file);
    // The Work_list count is polled every 100 ms for at most ten seconds before recording stops.
    Stopwatch sw = Stopwatch.StartNew();
    while (db.QueryRecordCount("select * from Work_list") < 1 && sw.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    op.RDStop();
    Assert.Equal(12.5, Convert.ToDouble(Assert.Single(db.OpenQrySQLDataTable("select * from Work_list").Select())["VValue"]));
  }
}
