namespace ALSAVIA.Tests;

using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using FenveDor;
using ALSAVIA.Config;
using ALSAVIA.Host;
using ALSAVIA.UIHost;
using Xunit;

/// <summary>
/// Recording a load's readings into a .ndat, and the device configuration the host connects by.
/// </summary>
public class DataTests {
  /// <summary>
  /// 开始记录 (THostPageOP.RDStart): the timer creates the .ndat and its Work row; each reading
  /// the page takes is then written to Work_list.
  /// </summary>
  [Fact]
  public void Recording_WritesReadingsToNdat() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    AfxAppConfig.CustomDirData = env.Dir;
    var op = new THostPageOP();
    op.PutChl(page);
    op.RDStart();
    page.RecordDAT.DoTimer();
    string file = page.RecordDAT.AllPathFile;
    Assert.True(File.Exists(file));
    page.DoTestData(new TRXTimeSlice() { VValue = 12.5, Vxsw = 3, AValue = 1.5, Axsw = 3, SysTime = DateTime.Now });
    page.DoTestData(new TRXTimeSlice() { VValue = 12.25, Vxsw = 3, AValue = 1.5, Axsw = 3, SysTime = DateTime.Now });

    var db = new TDmDB();
    db.ConnDB(file);
    Stopwatch sw = Stopwatch.StartNew();
    while (db.QueryRecordCount("select * from Work_list") < 2 && sw.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    op.RDStop();
    Assert.False(page.RecordDAT.IsRun);
    Assert.Equal(new[] { 12.5, 12.25 }, db.OpenQrySQLDataTable("select VValue from Work_list order by DetailRunTime, ID").Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDouble(r[0])));
    Stopwatch sw2 = Stopwatch.StartNew();
    Func<int> works = () => G_DBWork.AfxdmDB.OpenQrySQLDataTable("select * from Work where sDataFile=@File", new SQLiteParameter("@File", file)).Rows.Count;
    while (works() < 1 && sw2.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    Assert.Equal(1, works());
  }

  /// <summary>Under a culture with a decimal comma, a reading is still recorded with its value.</summary>
  [Fact]
  public void Recording_UnderDecimalCommaCulture_WritesReading() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    AfxAppConfig.CustomDirData = env.Dir;
    var op = new THostPageOP();
    op.PutChl(page);
    op.RDStart();
    page.RecordDAT.DoTimer();
    var culture = Thread.CurrentThread.CurrentCulture;
    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
    try {
      page.DoTestData(new TRXTimeSlice() { VValue = 12.5, Vxsw = 3, AValue = 1.5, Axsw = 3, SysTime = DateTime.Now });
    } finally {
      Thread.CurrentThread.CurrentCulture = culture;
    }
    var db = new TDmDB();
    db.ConnDB(page.RecordDAT.AllPathFile);
    Stopwatch sw = Stopwatch.StartNew();
    while (db.QueryRecordCount("select * from Work_list") < 1 && sw.ElapsedMilliseconds < 5000) Thread.Sleep(100);
    op.RDStop();
    Assert.Equal(12.5, Convert.ToDouble(db.OpenQrySQLDataTable("select VValue from Work_list").Rows[0][0]));
  }

  /// <summary>
  /// Device configuration: the load's rated voltage and current (759, 760) read from the device
  /// are saved with its card and channel rows, from which the host then connects.
  /// </summary>
  [Fact]
  public void DevicesConfig_ReadsRatings_HostConnectsFromSavedTables() {
    using var env = new TestEnv();
    env.Connect();
    Assert.Equal(1, G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8K where M_V=@M_V and M_I=@M_I", new SQLiteParameter("@M_V", 150), new SQLiteParameter("@M_I", 30)).Rows.Count);
    THostChl chl = Assert.Single(env.Host.ChlList);
    Assert.Equal(150, chl.FVRange.Max);
    Assert.Equal("CH1", chl.DevID.GetCaption());
  }
}
