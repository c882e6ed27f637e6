namespace N8350.Tests;

using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DevExpress.XtraGrid;
using FenveDor;
using N8350.Host;
using N8350.UIHost;
using Xunit;

/// <summary>
/// Recording into a .ndat, and the configuration the host connects by: devices (MC8K, with the
/// ranges read from the device) and channels (MCConfigChl).
/// </summary>
public class DataTests {
  /// <summary>
  /// Record start (THostPageOP.RDStart) opens a .ndat in the configured data folder on the next
  /// tick, registers it in MgrWork's Work table, and each polled slice becomes a Work_list row;
  /// record stop ends it.
  /// </summary>
  [Fact]
  public void Recording_WritesPolledRowsToNdat() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPageList pages = TestEnv.Pages(host);
    N8350.Config.AfxAppConfig.CustomDirData = env.Dir;
    var op = new THostPageOP();
    op.PutChl(pages[0]);
    op.RDStart();
    pages[0].RecordDAT.DoTimer();
    string file = pages[0].RecordDAT.AllPathFile;
    Assert.StartsWith(env.Dir, file);
    Assert.True(File.Exists(file));

    env.Device.Registers.Put(1, 302, 1);
    var got = TestEnv.RunForm(1, () => host.ChlList[0].ReadData(DateTime.Now));
    pages[0].DoCapData((TRXTimeSlice)got[0].Data);
    var db = new TDmDB();
    db.ConnDB(file);
    Stopwatch sw = Stopwatch.StartNew();
    while (db.QueryRecordCount("select * from Work_list") < 1 && sw.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    op.RDStop();
    Assert.False(pages[0].RecordDAT.IsRun);
    DataTable rows = db.OpenQrySQLDataTable("select VValue,AValue,PValue from Work_list");
    Assert.Equal(new object[] { 12.0, 1.5, 18.0 }, rows.Rows.Cast<DataRow>().Single().ItemArray.Select(Convert.ToDouble).Cast<object>());
    Stopwatch sw2 = Stopwatch.StartNew();
    Func<int> works = () => G_DBWork.AfxdmDB.OpenQrySQLDataTable("select * from Work where ChlCaption=@ChlCaption and sDataFile=@File", new SQLiteParameter("@ChlCaption", "CH1"), new SQLiteParameter("@File", file)).Rows.Count;
    while (works() < 1 && sw2.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    Assert.Equal(1, works());
  }

  /// <summary>
  /// Device configuration: each card's measuring ranges (751..757) and one channel are saved; the
  /// host builds both channels on one port with those ranges.
  /// </summary>
  [Fact]
  public void DevicesConfig_SavesCardsAndRanges_HostBuildsChannels() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    Assert.Equal(2, G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8K where M_V=@M_V and M_I=@M_I and M_P=@M_P and M_R=@M_R", new SQLiteParameter("@M_V", 150),
      new SQLiteParameter("@M_I", 40), new SQLiteParameter("@M_P", 600), new SQLiteParameter("@M_R", 1000)).Rows.Count);
    Assert.Equal(new[] { "CH1", "CH2" }, host.ChlList.Select(c => c.DevID.GetCaption()));
    Assert.Equal(new[] { 1, 2 }, host.ChlList.Select(c => c.FSysID));
    Assert.Equal(150, host.ChlList[1].FVRange.Max);
  }

  /// <summary>
  /// Channel config: a new name and a disabled channel are saved to MCConfigChl; the next connect
  /// reads them, and UpdateChlName renames a connected channel.
  /// </summary>
  [Fact]
  public void ConfigChl_SavesNamesAndEnabled_HostReadsThem() {
    using var env = new TestEnv();
    env.Configure();
    var frm = new N8350.Config.FormConfigChl();
    frm.Show();
    var table = (DataTable)TestEnv.Field<GridControl>(frm, "grdList").DataSource;
    Assert.Equal(2, table.Rows.Count);
    table.Rows[0]["CCol_Enabled"] = false;
    table.Rows[1]["CCol_BName"] = "Load2";
    TestEnv.Field<DevExpress.XtraEditors.SimpleButton>(frm, "btnOK").PerformClick();
    Assert.True(frm.IsUpdate);

    string hint;
    THostObj host = G_AppGlobal.AfxHostObj;
    host.Connect(out hint);
    Assert.False(host.ChlList[0].Enabled);
    Assert.Equal("Load2", host.ChlList[1].DevID.GetCaption());
    frm = new N8350.Config.FormConfigChl();
    frm.Show();
    ((DataTable)TestEnv.Field<GridControl>(frm, "grdList").DataSource).Rows[1]["CCol_BName"] = "Bank";
    TestEnv.Field<DevExpress.XtraEditors.SimpleButton>(frm, "btnOK").PerformClick();
    host.UpdateChlName();
    Assert.Equal("Bank", host.ChlList[1].DevID.GetCaption());
  }
}
