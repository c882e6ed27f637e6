/*
 * Covers two N3410 paths on a fresh TestEnv. In the first, channel pages with a sample are
 * recorded by TN3410RecordDAT into a .ndat, which is registered in Work and read back by
 * TFXDataMgr and FrameFXDataView. In the second, the device configuration that Connect saves is
 * checked against the tables and the host's channels.
 */
namespace N3410.Tests;

using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DevExpress.XtraTreeList;
using FenveDor;
using N3410.DataFile;
using N3410.DataFX;
using N3410.Host;
using Xunit;

/// <summary>
/// Recording into a .ndat and the offline viewer reading it back; the device configuration that
/// the host connects by.
/// </summary>
public class DataTests {
  [Fact]
  public void Recording_WritesRowsToNdat_ViewerShowsThem() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect().HostPorts[0]);
    foreach (TChlPage page in pages) {
      // Each page gets one sample; the view later prints these values as 12.000 and 1.500.
      page.DoCapData(new TRXTimeSlice() { FDevID = page.DevID, VValue = 12, Vxsw = 3, AValue = 1.5, Axsw = 3, SysTime = DateTime.Now });
    }
    var rec = new TN3410RecordDAT();
    rec.PutOwner(pages);
    rec.PutPortName("127.0.0.1");
    rec.PutCustomDir(env.Dir);
    rec.Start();
    // Each DoTimer call adds one row, so two rows are expected.
    rec.DoTimer();
    rec.DoTimer();
    string file = rec.AllPathFile;
    Assert.True(File.Exists(file));
    Assert.Single(G_DBWork.AfxdmDB.OpenQrySQLDataTable("select * from Work where sDataFile=@File", new SQLiteParameter("@File", file)).Rows);
    var db = new TDmDB();
    db.ConnDB(file);
    // Rows may reach the file after DoTimer returns, so the test waits up to 10 s for both before
    // Stop.
    Stopwatch sw = Stopwatch.StartNew();
    while (db.QueryRecordCount("select * from N3410WorkList") < 2 && sw.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    rec.Stop();

    var mgr = new TFXDataMgr() { DatFileName = file };
    mgr.Execute();
    Assert.Equal(new[] { "CH1", "CH2", "CH3" }, mgr.ChlList.Select(c => c.DTCaption()));
    Assert.Equal(2, mgr.SampItems.Count);
    // The second sample row, third channel.
    Assert.Equal(12, mgr.SampItems[1].VValue[2]);
    var view = new FrameFXDataView();
    view.LoadData(mgr);
    var table = (DataTable)TestEnv.Field<TreeList>(view, "lstData").DataSource;
    Assert.Equal(2, table.Rows.Count);
    Assert.Equal("12.000", table.Rows[0][5]);
    Assert.Equal("1.500", table.Rows[1][6]);
  }

  /// <summary>
  /// Device configuration: three channels with their limits (registers 8/9) read from the device,
  /// saved to MC8K/MC8KChl/MCConfigChl, from which the host then connects.
  /// </summary>
  [Fact]
  public void DevicesConfig_ReadsChannelLimits_HostConnectsFromSavedTables() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    // All three channel rows carry the limits read from the device.
    Assert.Equal(3, G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8KChl where M_U=@M_U and M_I=@M_I", new SQLiteParameter("@M_U", 32), new SQLiteParameter("@M_I", 3)).Rows.Count);
    Assert.Equal(new[] { 1, 2, 3 }, host.HostPorts[0].ChlList.Select(c => c.DevAddr));
    Assert.Equal(new[] { "CH1", "CH2", "CH3" }, host.HostPorts[0].ChlList.Select(c => c.DevID.GetCaption()));
  }
}
