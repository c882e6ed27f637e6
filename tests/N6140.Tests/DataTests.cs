using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DevExpress.XtraEditors;
using FenveDor;
using N6140.Config;
using N6140.Host;
using N6140.UIHost;
using N6140.UIHost.SEQ;
using Xunit;

namespace N6140.Tests;

/// <summary>
/// Recording, the test results the poll reads, the sequence file and the settings dialogs.
/// </summary>
public class DataTests {
  /// <summary>
  /// Recording (the page menu's start): each polled slice becomes a Work_list row of the
  /// channel's .ndat, and the file is listed in MgrWork's Work table.
  /// </summary>
  [Fact]
  public void Recording_WritesPolledRowsToNdat() {
    using var env = new TestEnv();
    env.Connect();
    TChlPageList pages = env.Poll();
    TChlPage page = pages[0];
    AfxAppConfig.CustomDirData = env.Dir;
    var op = new THostPageOP();
    op.PutChl(page);
    op.RDStart();
    page.RecordDAT.DoTimer();
    string file = page.RecordDAT.AllPathFile;
    Assert.True(File.Exists(file));
    page.DoTestData(page.CapData);
    var db = new TDmDB();
    db.ConnDB(file);
    Stopwatch sw = Stopwatch.StartNew();
    Func<int> rows = () => db.OpenQrySQLDataTable("select * from Work_list where VValue=@VValue and AValue=@AValue and PValue=@PValue",
      new SQLiteParameter("@VValue", 12), new SQLiteParameter("@AValue", 1.5), new SQLiteParameter("@PValue", 18)).Rows.Count;
    while (rows() < 1 && sw.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    op.RDStop();
    Assert.Equal(1, rows());
    Assert.False(page.RecordDAT.IsRun);
  }

  /// <summary>
  /// Results by mode: OCP shows its cut reason once its state is set (810, 805..809); the load
  /// effect shows only at state 1, its rate read in 904 scaled to percent.
  /// </summary>
  [Fact]
  public void Results_OCPAndLoadEffect_ShownByTheirState() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    var r = env.Device.Registers;
    r.Put(1, 3, 9);
    r.Put(1, 810, 0);
    Assert.Equal("", TestEnv.ReadOnce(page).DTRetToLine(0));
    r.Put(1, 810, 2);
    r.Put(1, 805, BitConverter.ToUInt32(BitConverter.GetBytes(120f), 0));
    TestEnv.ReadOnce(page);
    Assert.Equal("Cut-CUR", page.DTRetToLine(0));
    Assert.StartsWith("最大功率:120", page.DTRetToLine(1, true));

    r.Put(1, 3, 12);
    r.Put(1, 904, BitConverter.ToUInt32(BitConverter.GetBytes(0.0125f), 0));
    Assert.Equal("", TestEnv.ReadOnce(page).DTRetToLine(0));
    r.Put(1, 907, 1);
    Assert.Equal("调整率:1.250%", TestEnv.ReadOnce(page).DTRetToLine(0, true));
  }

  /// <summary>A sequence survives its CSV file; the step list shows each step by its mode.</summary>
  [Fact]
  public void SEQFile_CsvRoundTrip_StepTexts() {
    using var env = new TestEnv();
    var file = new TSEQFile();
    TSEQStepItem step = file.AddItem();
    step.ModeFunc = TSEQ_MF.C_CV; step.SetValue = 5; step.Rate1 = 1; step.Rate2 = 2; step.OnTime = 3;
    step.ChkLB = TSEQ_CheckLB.ChkA; step.ChkMin = 0.5; step.ChkMax = 1; step.CheckErrDo = 1;
    step = file.AddItem();
    step.ModeFunc = TSEQ_MF.Rest; step.OnTime = 7;
    string csv = env.PathOf("seq.csv");
    file.SaveCSVFile(csv);
    var back = new TSEQFile();
    back.LoadCSVFile(csv);
    Assert.Equal(2, back.Steps.Count);
    TSEQStepItem cv = back.Steps[0];
    Assert.Equal("CV", cv.DTModeFunc());
    Assert.Equal("1;2", cv.DTRate());
    Assert.Equal("电流;0.5~1" + PubTypes.PutReplaceDWCaption("[A]", ""), cv.DTCheckLB());
    Assert.Equal("停止", cv.DTCheckErrDo());
    TSEQStepItem rest = back.Steps[1];
    Assert.Equal("Rest", rest.DTModeFunc());
    Assert.Equal("", rest.DTRate());
    Assert.Equal("", rest.DTValue());
    Assert.Equal("7", rest.DTOnTime());
  }

  /// <summary>Software and advanced settings go to Option.ini [Config].</summary>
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
    TestEnv.Field<CheckEdit>(adv, "chkEnabledMaxP").Checked = true;
    adv.Show();
    TestEnv.Field<SimpleButton>(adv, "btnOK").PerformClick();
    AfxAppConfig.LoadObj();
    Assert.True(AfxAppConfig.EnabledMaxP);
  }
}
