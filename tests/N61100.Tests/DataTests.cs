/*
 * Runs one channel page's recording end to end: the page's TRecordDAT_V2 is pointed at the test
 * folder, started and ticked once so its .ndat exists, then fed one slice through DoTestData. Each
 * test then opens the .ndat as a database, waits for the Work_list row, stops recording and looks
 * the row up by its values.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using CPubN611;
using FenveDor;
using N61100.Host;
using Xunit;

namespace N61100.Tests;

/// <summary>
/// Recording: the channel page's TRecordDAT_V2 creates its .ndat on the timer tick and writes a
/// row to Work_list for each polled slice; stopping, as PutStopAll does, ends it.
/// </summary>
public class DataTests {
  [Fact]
  public void Recording_WritesPolledSliceAsRow() {
    using var env = new TestEnv();
    TChlPage page = TestEnv.Pages(env.Connect())[0];
    // Points the recording at the test's temp folder rather than the configured data folder.
    page.RecordDAT.PutCustomDir(env.Dir);
    page.RecordDAT.Start();
    page.RecordDAT.DoTimer();
    string file = page.RecordDAT.AllPathFile;
    Assert.True(File.Exists(file));
    page.DoTestData(new TRXTimeSlice() { VValue = 12, AValue = 1.5, PValue = 18, Vxsw = 3, Axsw = 3, SysTime = DateTime.Now });

    var db = new TDmDB();
    db.ConnDB(file);
    // The row may land after DoTestData returns, so the count is polled for up to ten seconds
    // before the assert judges it.
    Stopwatch sw = Stopwatch.StartNew();
    while (db.QueryRecordCount("select * from Work_list") < 1 && sw.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    page.RecordDAT.Stop();
    Assert.False(page.RecordDAT.IsRun);
    // Parameters match the stored doubles by value, whatever text the row was written from.
    Assert.Equal(1, db.OpenQrySQLDataTable("select * from Work_list where VValue=@VValue and AValue=@AValue", new SQLiteParameter("@VValue", 12), new SQLiteParameter("@AValue", 1.5)).Rows.Count);
  }

  /// <summary>Under a culture with a decimal comma the row's numbers still go in with a point.</summary>
  [Fact]
  public void Recording_DecimalCommaCulture_WritesRow() {
    CultureInfo culture = Thread.CurrentThread.CurrentCulture;
    // Under de-DE, 12.5 formats as "12,5", so the row must still be found holding 12.5 and 18.75.
    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
    try {
      using var env = new TestEnv();
      TChlPage page = TestEnv.Pages(env.Connect())[0];
      page.RecordDAT.PutCustomDir(env.Dir);
      page.RecordDAT.Start();
      page.RecordDAT.DoTimer();
      page.DoTestData(new TRXTimeSlice() { VValue = 12.5, AValue = 1.5, PValue = 18.75, Vxsw = 3, Axsw = 3, SysTime = DateTime.Now });
      var db = new TDmDB();
      db.ConnDB(page.RecordDAT.AllPathFile);
      Stopwatch sw = Stopwatch.StartNew();
      while (db.QueryRecordCount("select * from Work_list") < 1 && sw.ElapsedMilliseconds < 5000) Thread.Sleep(100);
      page.RecordDAT.Stop();
      Assert.Equal(1, db.OpenQrySQLDataTable("select * from Work_list where VValue=@VValue and PValue=@PValue", new SQLiteParameter("@VValue", 12.5), new SQLiteParameter("@PValue", 18.75)).Rows.Count);
    } finally {
      // Restored in finally so a failed assert does not leave the thread's culture changed for
      // later tests.
      Thread.CurrentThread.CurrentCulture = culture;
    }
  }
}
