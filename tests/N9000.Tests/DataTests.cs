using System;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CPubBattery.Host;
using FenveDor;
using N9000.Host;
using N9000.UIHost.NB101;
using Xunit;

namespace N9000.Tests;

/// <summary>
/// Recording (THostPageOP.RDStart): the channel's latest sample goes to a .ndat in the data folder
/// at each save interval of the data-file timer.
/// </summary>
public class DataTests {
  [Fact]
  public void Recording_WritesSampleRowToNdat() {
    using var env = new TestEnv();
    THostChlNB101 chl = (THostChlNB101)env.Connect().ChlList[0];
    TChlPageNB101 page = env.Page();
    CPubBattery.Config.AfxAppConfig.CustomDirData = env.Dir + Path.DirectorySeparatorChar;
    var op = new THostPageOP();
    op.PutChl(page);
    op.RDStart();
    page.RecordDAT.DoTimer();
    string file = page.RecordDAT.AllPathFile;
    Assert.True(File.Exists(file));
    Assert.True(page.RecordDAT.IsRun);

    var got = TestEnv.RunForm(1, () => chl.ReadData(DateTime.Now));
    page.DoCapData((TRXTimeSlice)got[0]);
    var db = new TDmDB();
    db.ConnDB(file);
    Stopwatch sw = Stopwatch.StartNew();
    // The data-file timer's part (FrameHostPageMain.DoTimerDataFile): a row once a save interval.
    while (db.QueryRecordCount("select * from Work_list") < 1 && sw.ElapsedMilliseconds < 10000) {
      page.RecordDAT.WriteData2(null);
      Thread.Sleep(100);
    }
    op.RDStop();
    Assert.Contains(3.7, db.OpenQrySQLDataTable("select * from Work_list").Select().Select(r => Convert.ToDouble(r["VValue"])));
    Assert.False(page.RecordDAT.IsRun);
  }
}
