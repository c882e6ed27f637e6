/*
 * Checks that polled data reaches a channel's recording file and that the settings dialogs write
 * Option.ini. Each recording test connects the loopback device and polls once. It then points the
 * data folder at the temp folder, starts recording through THostPageOP and hands the page's last
 * slice to it again. It then waits up to ten seconds for the matching Work_list row before
 * stopping. The settings test fills the dialogs' private editors by reflection, clicks OK and
 * reads the values back from Option.ini.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using DevExpress.XtraEditors;
using FenveDor;
using N6900.Config;
using N6900.Host;
using N6900.UIHost;
using Xunit;

namespace N6900.Tests;

/// <summary>Recording and the settings dialogs.</summary>
public class DataTests {
  /// <summary>
  /// Recording (the page's start): each polled slice becomes a Work_list row of the channel's
  /// .ndat (TRecordDAT_V2), written by the 1 s timer's DoTimer.
  /// </summary>
  [Fact]
  public void Recording_WritesPolledRowsToNdat() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Poll()[0];
    AfxAppConfig.CustomDirData = env.Dir;
    var op = new THostPageOP();
    op.PutChl(page);
    op.RDStart();
    page.RecordDAT.DoTimer();
    string file = page.RecordDAT.AllPathFile;
    Assert.True(File.Exists(file));
    // Handing the polled slice to the page again queues the values the query looks for: 12 V, 1.5
    // A, 18 W and 8 Ω, which is 12 / 1.5.
    page.DoTestCapData(page.CapData);
    var db = new TDmDB();
    db.ConnDB(file);
    Stopwatch sw = Stopwatch.StartNew();
    Func<int> rows = () => db.OpenQrySQLDataTable("select * from Work_list where VValue=@VValue and AValue=@AValue and PValue=@PValue and RValue=@RValue",
      new SQLiteParameter("@VValue", 12), new SQLiteParameter("@AValue", 1.5), new SQLiteParameter("@PValue", 18), new SQLiteParameter("@RValue", 8)).Rows.Count;
    // Rows are written from DoTimer, so the loop keeps calling it every 100 ms until the row
    // appears or ten seconds pass.
    while (rows() < 1 && sw.ElapsedMilliseconds < 10000) {
      page.RecordDAT.DoTimer();
      Thread.Sleep(100);
    }
    op.RDStop();
    Assert.Equal(1, rows());
    Assert.False(page.RecordDAT.IsRun);
  }

  /// <summary>
  /// Under a culture with a decimal comma the recorded row still holds the polled values (the
  /// SQL's numbers are written with a decimal point).
  /// </summary>
  [Fact]
  public void Recording_UnderDecimalCommaCulture_WritesPolledRow() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Poll()[0];
    AfxAppConfig.CustomDirData = env.Dir;
    var op = new THostPageOP();
    op.PutChl(page);
    op.RDStart();
    page.RecordDAT.DoTimer();
    CultureInfo saved = CultureInfo.CurrentCulture;
    // Under de-DE, 1.5 formats as "1,5", so the row matches only if the written SQL uses a decimal
    // point.
    CultureInfo.CurrentCulture = new CultureInfo("de-DE");
    try {
      page.DoTestCapData(page.CapData);
    } finally {
      // Restored in finally so a failing call does not leave later tests under de-DE.
      CultureInfo.CurrentCulture = saved;
    }
    var db = new TDmDB();
    db.ConnDB(page.RecordDAT.AllPathFile);
    // Unlike the first test, this loop only waits and does not call DoTimer.
    Stopwatch sw = Stopwatch.StartNew();
    Func<int> rows = () => db.OpenQrySQLDataTable("select * from Work_list where AValue=@AValue", new SQLiteParameter("@AValue", 1.5)).Rows.Count;
    while (rows() < 1 && sw.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    op.RDStop();
    Assert.Equal(1, rows());
  }

  /// <summary>Software and advanced settings go to Option.ini ([Config], [Speed]).</summary>
  [Fact]
  public void ConfigSoftwareAndAdv_SavedToOptionIni() {
    using var env = new TestEnv();
    var soft = new FormConfigSoftware();
    TestEnv.Field<SpinEdit>(soft, "edtDataSaveDay").Value = 30;
    TestEnv.Field<ComboBoxEdit>(soft, "cbbTXErrChlON").SelectedIndex = 1;
    TestEnv.Field<TextEdit>(soft, "edtDirDataFile").Text = env.Dir;
    soft.Show();
    TestEnv.Field<SimpleButton>(soft, "btnOK").PerformClick();
    Assert.Equal(30, PublicSys.ReadIniInt("Config", "DataSaveDay", 0));
    Assert.Equal(1, PublicSys.ReadIniInt("Config", "TXErrChlON", 0));
    Assert.Equal(env.Dir, PublicSys.ReadIniStr("Config", "DirData", ""));

    var adv = new FormConfigAdv();
    TestEnv.Field<SpinEdit>(adv, "edtSleepCLK").Value = 50;
    TestEnv.Field<System.Windows.Forms.CheckBox>(adv, "chkIgnoreVerCheck").Checked = true;
    adv.Show();
    TestEnv.Field<SimpleButton>(adv, "btnOK").PerformClick();
    // The spin edit's text is the failure message, so a refused value shows what the dialog held.
    Assert.True(adv.IsUpdate, TestEnv.Field<SpinEdit>(adv, "edtSleepCLK").Text);
    Assert.Equal(50, PublicSys.ReadIniInt("Speed", "SpeedCLK", 0));
    // Clearing the flag before LoadObj shows that it is read back from Option.ini; the reset
    // afterwards keeps the global from reaching other tests.
    AfxAppConfig.IgnoreVerCheck = false;
    AfxAppConfig.LoadObj();
    Assert.True(AfxAppConfig.IgnoreVerCheck);
    AfxAppConfig.IgnoreVerCheck = false;
  }
}
