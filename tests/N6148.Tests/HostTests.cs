using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using DevExpress.XtraGrid;
using FenveDor;
using N6148.Host;
using N6148.UIHost;
using Xunit;

// The tests share the program folder's files, the global databases and the main window handle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N6148.Tests;

/// <summary>
/// Connect and poll: the host frame connects THostObj to the device tables' port, builds a page per
/// enabled channel and starts the port's thread, which reads each card (CapData 303..310, ON 2,
/// mode 3) and posts a TRXTimeSlice to the main window; the frame routes it to its page and the
/// 1 s tick shows it in the list view.
/// </summary>
public class HostTests {
  private static DataTable ListTable(TFrameHost AFrame) {
    var LPage = TestEnv.Field<FrameHostPageMain>(AFrame, "FFraMainPage");
    var LList = TestEnv.Field<FrameHostListView>(LPage, "FFraViewList");
    return (DataTable)TestEnv.Field<GridControl>(LList, "grdList").DataSource;
  }

  [Fact]
  public void Connect_FrameHostListShowsPolledValuesOfEachChannel() {
    using var env = new TestEnv();
    env.Configure();
    env.Device.Registers.Put(1, 2, 1);
    env.Device.Registers.Put(1, 303, 0x41);
    env.Device.Registers.Put(1, 304, 0x80);
    var frame = new TFrameHost();
    string hint;
    Assert.True(frame.PutConnect(out hint), hint);

    var got = TestEnv.RunForm(4, () => { });
    Assert.Equal(4, got.Count);
    foreach (TMyWMDataTransfer msg in got) frame.ReceiveData(msg);
    typeof(TFrameHost).GetMethod("tmrRefrash_Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
      .Invoke(frame, new object[] { null, EventArgs.Empty });

    DataTable table = ListTable(frame);
    Assert.Equal(2, table.Rows.Count);
    Assert.Equal(new object[] { "CH1", "CC", "12.00", "1.500", "18.000", "OV,OVP,OCP" },
      new[] { "CCol_ChlName", "CCol_FunMode", "CCol_V", "CCol_A", "CCol_P", "CCol_ZTExp" }.Select(c => table.Rows[0][c]));
    // Channel 2 is off: its current and power show as zero.
    Assert.Equal(new object[] { "CH2", "24.00", "0.000", "0.000", "" },
      new[] { "CCol_ChlName", "CCol_V", "CCol_A", "CCol_P", "CCol_ZTExp" }.Select(c => table.Rows[1][c]));
    frame.PutDisconnect();
    Assert.False(frame.IsConnected);
  }

  /// <summary>
  /// Device configuration: each card's rated V/A (759/760) and one channel are saved; the host
  /// builds one port for both cards and takes the ratings as the channels' ranges.
  /// </summary>
  [Fact]
  public void DevicesConfig_SavesCardsAndRatings_HostBuildsOnePort() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    Assert.Equal(2, G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8K where M_V=@M_V and M_I=@M_I", new SQLiteParameter("@M_V", 150), new SQLiteParameter("@M_I", 40)).Rows.Count);
    THostPort port = Assert.Single(host.PortList);
    Assert.Equal(new[] { "127.0.0.1_1", "127.0.0.1_2" }, port.FTXCSList.Select(t => t.FCardID));
    Assert.Equal(new[] { "CH1", "CH2" }, host.HostChannels.Select(c => c.DevID.GetCaption()));
    Assert.Equal(new[] { 1, 2 }, host.HostChannels.Select(c => c.FSysID));
    Assert.Equal(150, host.HostChannels[1].FVRange.Max);
  }

  /// <summary>
  /// A failed poll latches the channel's error and posts a stop error; the page then warns, sends
  /// no off command, and its countdown clears the error on the ninth tick. Clear error writes 0 to
  /// the event register 304.
  /// </summary>
  [Fact]
  public void PollFailure_PostsStopError_PageWarnsUntilCountdownClearsIt() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    THostChl chl = host.HostChannels[0];
    TChlPage page = TestEnv.Pages(host)[0];
    env.Device.Registers.Put(1, 2, 1);
    env.Device.Registers.Put(1, 304, 0x80);

    CPub.G_DebugInfo.MNTXError = true;
    // The failure is logged to the main window too (TWXLogItem), then the error object follows.
    var got = TestEnv.RunForm(2, () => chl.ReadData(DateTime.Now));
    page.DoError(got.Select(m => m.Data).OfType<TWMErrorObj>().Single());

    Assert.True(chl.FIsTXError);
    Assert.True(page.IsWarning);
    page.StopTest(true);
    Assert.Equal(1u, env.Device.Registers.Get(1, 2));
    for (int i = 0; i < 8; i++) page.TXErrObj.Listener();
    Assert.True(chl.FIsTXError);
    page.TXErrObj.Listener();
    Assert.False(chl.FIsTXError);

    page.ClearDevErr();
    Assert.Equal(0u, env.Device.Registers.Get(1, 304));
  }

  /// <summary>
  /// Debug run ([DebugOption] DebugRun=1): the port simulates the device, and the channel answers
  /// from its own simulated data, so the mode and ON that were written are read back.
  /// </summary>
  [Fact]
  public void DebugRun_ChannelReadsBackSimulatedModeAndInput() {
    using var env = new TestEnv();
    PublicSys.WriteIniBool("DebugOption", "DebugRun", true);
    CPub.G_DebugInfo.DebugTXRun = true;
    try {
      env.Device.Stop();
      THostChl chl = env.Connect().HostChannels[0];
      chl.PutModeFunc(N6148.APIInstrument.TDevModeFunc.CP);
      chl.PutInput(1);
      var slice = (TRXTimeSlice)TestEnv.RunForm(1, () => chl.ReadData(DateTime.Now)).Single().Data;
      Assert.Equal(N6148.APIInstrument.TDevModeFunc.CP, slice.ModeFunc);
      Assert.True(slice.IsON);
      Assert.Equal(100, slice.VValue);
    } finally {
      CPub.G_DebugInfo.DebugTXRun = false;
    }
  }
}
