using System;
using System.Data;
using System.Linq;
using N6900.Host;
using N6900.UIHost;
using Xunit;

// The tests share the program folder's files, the global databases and the main window handle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N6900.Tests;

/// <summary>
/// Connect and poll: THostObj builds the port and its channel from the device tables, reads the
/// limits (525..576), and the port's thread reads the data block 4..13 and posts a TRXTimeSlice to
/// the main window, which the channel page buffers and the list view shows.
/// </summary>
public class HostTests {
  [Fact]
  public void Connect_PollsChannel_ListViewShowsPolledValues() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    THostChl chl = Assert.Single(host.ChlList);
    Assert.Equal(150, chl.RangeConfig.GetMaxV());
    Assert.Equal(40, chl.RangeConfig.GetMaxA());
    TChlPageList pages = env.Poll();
    Assert.Single(pages[0].CapDataBuffer);

    var view = new FrameHostListView();
    view.InitList(pages);
    view.RefrashList();
    var table = (DataTable)view.Grid.DataSource;
    Assert.Equal("CH1", table.Rows[0]["CCol_ChlName"]);
    Assert.Equal("12.000", table.Rows[0]["CCol_V"]);
    Assert.Equal("1.5000", table.Rows[0]["CCol_A"]);
    Assert.Equal("18.00", table.Rows[0]["CCol_P"]);
    Assert.True(pages[0].IsON);

    // The antipole test is offered only when register 231 reads 21930.
    Assert.False(pages[0].IsAntipoleTest());
    env.Device.Registers.Put(1, 231, 21930);
    Assert.True(pages[0].IsAntipoleTest());
  }

  /// <summary>
  /// Firmware below 2.533 refuses the connect with the version hint and closes the port, unless
  /// [Config] IgnoreVerCheck is set.
  /// </summary>
  [Fact]
  public void Connect_OldFirmware_RefusedUnlessIgnoreVerCheck() {
    using var env = new TestEnv();
    string hint = env.TryConnect("2.5");
    Assert.False(env.Host.Connected);
    Assert.Contains("2.533", hint);

    Config.AfxAppConfig.IgnoreVerCheck = true;
    try {
      env.Host.Connect(out hint);
      Assert.True(env.Host.Connected);
    } finally {
      Config.AfxAppConfig.IgnoreVerCheck = false;
    }
  }

  /// <summary>
  /// A failed poll latches the channel's error: the page warns and sends no OFF (register 14
  /// stays 1) until new data comes in; ON/OFF/short/trigger and clearing the device error write
  /// 14, 19, 136, 128 and 12.
  /// </summary>
  [Fact]
  public void PollFailure_PageWarns_ThenCommandsWriteTheirRegisters() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    var r = env.Device.Registers;
    page.StartTest();
    Assert.Equal(1u, r.Get(1, 14));
    CPub.G_DebugInfo.MNTXError = true;
    var got = TestEnv.RunForm(2, () => page.HostChl.ReadData(DateTime.Now));
    page.DoError(got.OfType<TWMErrorObj>().Single());
    Assert.True(page.IsWarning);
    page.StopTest(true);
    Assert.Equal(1u, r.Get(1, 14));

    page.ClearTXErr();
    TestEnv.ReadOnce(page);
    Assert.False(page.IsWarning);
    page.StopTest(true);
    Assert.Equal(0u, r.Get(1, 14));

    page.PutShort();
    Assert.Equal(1u, r.Get(1, 19));
    page.PutShort();
    Assert.Equal(0u, r.Get(1, 19));
    page.PutTrigger();
    Assert.Equal(1u, r.Get(1, 136));
    r.Put(1, 12, 5);
    page.ClearDevErr();
    Assert.Equal(1u, r.Get(1, 128));
    Assert.Equal(0u, r.Get(1, 12));
  }
}
