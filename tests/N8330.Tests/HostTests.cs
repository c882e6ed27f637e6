using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CPub;
using CPub.Host;
using CPubBattery.Host;
using DevExpress.XtraEditors;
using FenveDor;
using N8330.Config;
using N8330.Host;
using N8330.UIHost;
using Xunit;

// The tests share the program folder's files, the global databases and the main window handle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N8330.Tests;

/// <summary>
/// Connect and live data: THostObj builds one port for the LAN host and a channel per card, reads
/// each card's firmware, DevBB (18) and writes the averaging (59); the port's poll reads registers
/// 1..5 and posts a TRXTimeSlice to the main window, which the channel pages and the list show.
/// </summary>
public class HostTests {
  [Fact]
  public void Connect_ReadsDevConfig_PollShowsValuesInList() {
    using var env = new TestEnv();
    var adv = new FormConfigAdv();
    TestEnv.Field<ComboBoxEdit>(adv, "cbbRDInterval").SelectedIndex = 2;
    adv.Show();
    TestEnv.Field<SimpleButton>(adv, "btnOK").PerformClick();

    THostObj host = env.Connect();
    Assert.Equal(new[] { "CH1", "CH2" }, host.ChlList.Select(c => c.DevID.GetCaption()));
    Assert.Same(host.ChlList[0].FOwnerPort, host.ChlList[1].FOwnerPort);
    Assert.Equal(1.28, host.ChlList[0].ProgVer);
    Assert.True(host.ChlList[0].IsN8331);
    Assert.True(host.EnabledMFSweep());
    Assert.Equal(1u, env.Device.Registers.Get(1, 59));
    Assert.Equal(1u, env.Device.Registers.Get(2, 59));

    TChlPageList pages = env.Pages();
    var got = TestEnv.RunForm(2, () => host.StartProcess());
    host.StopProcess();
    Assert.Equal(2, got.Count);
    foreach (TRXTimeSlice slice in got) pages.FindItem(slice.DevID).DoCapData(slice);

    var list = new FrameHostListView();
    list.InitList(pages);
    list.RefrashList();
    var table = (DataTable)list.Grid.DataSource;
    Assert.Equal("CH1", table.Rows[0]["CCol_ChlName"]);
    Assert.Equal("5.0000", table.Rows[0]["CCol_V"]);
    Assert.Equal("150.0", table.Rows[0]["CCol_A"]);
    Assert.Equal("Power", table.Rows[0]["CCol_FunMode"]);
    Assert.Equal("H", table.Rows[0]["CCol_ARange"]);
    Assert.Equal("L", table.Rows[1]["CCol_ARange"]);
    Assert.False(pages[0].IsON);
    Assert.True(pages[1].IsON);
  }

  /// <summary>
  /// A failed poll latches the channel's error and posts an offline error; the page warns and
  /// starts nothing; clearing the error lets the next good sample clear the warning.
  /// </summary>
  [Fact]
  public void PollFailure_PostsOffline_PageWarnsUntilCleared() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    THostChl chl = host.ChlList[0];
    TChlPage page = env.Pages()[0];

    G_DebugInfo.MNTXError = true;
    var got = TestEnv.RunForm(2, () => chl.ReadData(DateTime.Now));
    var err = Assert.Single(got.OfType<TPubWMErrorObj>());
    Assert.Equal(TPubHostErrorFlag.Stop, err.ErrorFlag);
    page.DoError(err);
    Assert.True(page.IsWarning);
    string s;
    Assert.False(chl.WriteIntLock(THostChl.C_RCA_Input, 1, out s));
    page.StartTest();
    chl.FOwnerPort.DoCmd();
    Assert.Equal(0u, env.Device.Registers.Get(1, 7));

    page.ClearTXErr();
    got = TestEnv.RunForm(1, () => chl.ReadData(DateTime.Now));
    page.DoCapData(Assert.IsType<TRXTimeSlice>(Assert.Single(got)));
    Assert.False(page.IsWarning);
  }

  /// <summary>Device configuration: the card read from the device is saved, and the host connects from it.</summary>
  [Fact]
  public void DevicesConfig_ReadsCard_HostConnectsFromSavedTables() {
    using var env = new TestEnv();
    env.Connect();
    Assert.Equal(2, G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8K where M_version=@M_version and M_V=@M_V and M_I=@M_I and DevBB=@DevBB", new SQLiteParameter("@M_version", "1.28"),
      new SQLiteParameter("@M_V", 6), new SQLiteParameter("@M_I", 3000), new SQLiteParameter("@DevBB", 2)).Rows.Count);
    Assert.Equal("127.0.0.1", ((DataRow)Assert.Single(G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8KIP").Rows))["LanHost"]);
    THostChl chl = env.Host.ChlList[0];
    Assert.Equal("CH1", chl.DevID.GetCaption());
    string err = "";
    Assert.True(chl.ChkRangeV(6, ref err));
    Assert.False(chl.ChkRangeV(6.01, ref err));
  }

  /// <summary>Channel configuration (FormPubConfigChl): a caption changed there reaches the connected channel.</summary>
  [Fact]
  public void ChannelConfig_UpdatesCaptionOfConnectedChannel() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    using (var form = new CPub.Config.FormPubConfigChl()) {
      form.Show();
      ((DataTable)TestEnv.Field<DevExpress.XtraGrid.GridControl>(form, "grdList").DataSource).Rows[1]["CCol_BName"] = "Bench A";
      TestEnv.Field<SimpleButton>(form, "btnOK").PerformClick();
    }
    host.UpdateChlName();
    Assert.Equal(new[] { "CH1", "Bench A" }, host.ChlList.Select(c => c.DevID.GetCaption()));
  }

  /// <summary>Recording: RDStart opens a .ndat in the data folder; each sample becomes a Work_list row.</summary>
  [Fact]
  public void Recording_WritesSampleRowsToNdat() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    CPubBattery.Config.AfxAppConfig.CustomDirData = env.Dir;
    var op = new THostPageOP();
    op.PutChl(page);
    op.RDStart();
    page.RecordDAT.DoTimer();
    string file = page.RecordDAT.AllPathFile;
    Assert.True(File.Exists(file));
    var slice = new TRXTimeSlice() { VValue = 4.5, Vxsw = 3, AValue = 120, Axsw = 1, SysTime = DateTime.Now };
    slice.PutDevID(page.DevID);
    page.DoCapData(slice);

    var db = new TDmDB();
    db.ConnDB(file);
    Stopwatch sw = Stopwatch.StartNew();
    Func<int> rows = () => db.OpenQrySQLDataTable("select * from Work_list where VValue=@VValue and AValue=@AValue", new SQLiteParameter("@VValue", 4.5), new SQLiteParameter("@AValue", 120)).Rows.Count;
    while (rows() < 1 && sw.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    op.RDStop();
    Assert.Equal(1, rows());
    Assert.False(page.RecordDAT.IsRun);
  }

  /// <summary>The pass/fail history: the latest result decides NG, every result counts, a start clears them.</summary>
  [Fact]
  public void ZHRet_LatestDecidesNG_StartClears() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    var ret = new TSliceZHRet() { Detect = true };
    page.DoZHRet(ret);
    ret.Detect = false;
    Assert.True(page.IsNG);
    page.DoZHRet(ret);
    Assert.False(page.IsNG);
    Assert.Equal(2, page.NGCount);
    page.StartTest();
    Assert.Equal(0, page.NGCount);
  }

  /// <summary>Range captions: H and L default to the rated and a thousandth of it; the INI sets a limit.</summary>
  [Fact]
  public void RangeList_DefaultsToRatedCurrent_IniOverrides() {
    using var env = new TestEnv();
    THostChl chl = env.Connect().ChlList[0];
    var text = new TStringList();
    var ops = new System.Collections.Generic.List<int>();
    chl.LoadDLRangeTwo(text, ops);
    Assert.Equal(new[] { 0, 1, 3 }, ops);
    Assert.StartsWith("H(0~3000", text[0]);
    Assert.StartsWith("L(0~3", text[1]);
    Assert.Equal("Auto", text[2]);

    PublicSys.WriteIniStr(THostChl.C_RangeLimit_Enabled, "2", "1");
    PublicSys.WriteIniStr(THostChl.C_RangeLimit_Max, "2", "500");
    text.Clear();
    chl.LoadDLRangeTwo(text, ops);
    Assert.StartsWith("Auto(0~500", text[2]);
  }
}
