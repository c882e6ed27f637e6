using System;
using System.Data;
using System.Linq;
using CPubN611;
using CPubN611.APIInstrument;
using N61100.Host;
using N61100.UIHost;
using Xunit;

// NXI3200.Tests runs the same code with DevLX 3200 and IsNXI=1 and uses this TestEnv.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("NXI3200.Tests")]

// The tests share the program folder's files, the global databases and the main window handle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N61100.Tests;

/// <summary>
/// Connect and poll: THostObj builds the port and channel from the device tables, reads the
/// channel's ranges and opens the port; the port's thread reads 303..310, the mode (3), the input
/// (2) and the short state (455) and posts a TRXTimeSlice to the main window, which the channel
/// page takes and the list view shows.
/// </summary>
public class HostTests {
  [Fact]
  public void Connect_PollsChannel_ListViewShowsPolledValues() {
    using var env = new TestEnv();
    env.Device.Registers.Put(1, 2, 1);
    THostObj host = env.Connect();
    THostChl chl = Assert.Single(host.ChlList);
    Assert.Equal(40, chl.RangeConfig.GetMaxA());
    TChlPageList pages = TestEnv.Pages(host);

    var got = TestEnv.RunForm(1, () => host.StartProcess());
    host.StopProcess();
    TRXTimeSlice slice = Assert.IsType<TRXTimeSlice>(Assert.Single(got));
    TChlPage page = pages.FindItem(slice.DevID);
    page.DoTestData(slice);

    Assert.True(page.IsON);
    Assert.Equal(TDevModeFunc.CC, slice.ModeFunc);
    Assert.Equal(12.0, page.CapData.VValue, 3);
    Assert.Equal(1.5, page.CapData.AValue, 3);
    Assert.Equal(18.0, page.CapData.PValue, 3);
    Assert.False(slice.VisibleVpp);
    var view = new FrameHostListView();
    view.InitList(pages);
    view.RefrashList();
    DataRow row = ((DataTable)view.Grid.DataSource).Rows[0];
    Assert.Equal("CH1", row["CCol_ChlName"]);
    Assert.Equal(page.DTVValue(false), row["CCol_V"]);
    Assert.StartsWith("12", (string)row["CCol_V"]);
  }

  /// <summary>On 62100 the poll also reads the Vpp block 313..320.</summary>
  [Fact]
  public void Poll_On62100_ReadsVppBlock() {
    using var env = new TestEnv(62100);
    THostObj host = env.Connect();
    var got = TestEnv.RunForm(1, () => host.ChlList[0].ReadData(DateTime.Now));
    TRXTimeSlice slice = Assert.IsType<TRXTimeSlice>(Assert.Single(got));
    Assert.True(slice.VisibleVpp);
    Assert.Equal(0.5, slice.Vpp1, 3);
  }

  /// <summary>A channel in SEQ or List mode shows empty result fields until its first result comes.</summary>
  [Fact]
  public void ResultDisplay_SEQAndListBeforeFirstResult_ShowsNothing() {
    using var env = new TestEnv();
    TChlPage page = TestEnv.Pages(env.Connect())[0];
    foreach (TDevModeFunc mf in new[] { TDevModeFunc.SEQ, TDevModeFunc.List }) {
      page.DoTestData(new TRXTimeSlice() { ModeFunc = mf });
      page.DTRet(1, out string s1, out string s2);
      Assert.Equal("", s2);
    }
  }

  /// <summary>
  /// The channel commands: clear error (304 = 0), trigger (462), short (455 toggles), off (2 = 0),
  /// and the one-key ON/OFF to every device (SysID 255, register 2).
  /// </summary>
  [Fact]
  public void ChannelCommands_WriteTheirRegisters() {
    using var env = new TestEnv();
    env.Device.Registers.Put(1, 304, 5);
    env.Device.Registers.Put(1, 2, 1);
    THostObj host = env.Connect();
    TChlPage page = TestEnv.Pages(host)[0];

    page.ClearDevErr();
    Assert.Equal(0u, env.Device.Registers.Get(1, 304));
    page.PutTrigger();
    Assert.Equal(1u, env.Device.Registers.Get(1, 462));
    page.PutShort();
    Assert.Equal(1u, env.Device.Registers.Get(1, 455));
    page.PutShort();
    Assert.Equal(0u, env.Device.Registers.Get(1, 455));
    page.PutDevOFF();
    Assert.Equal(0u, env.Device.Registers.Get(1, 2));
    host.PutOneKeyON(1);
    // A broadcast write gets no reply; the device applies it when the datagram arrives.
    Assert.True(System.Threading.SpinWait.SpinUntil(() => env.Device.Registers.Get(1, 2) == 1, 3000));
  }

  /// <summary>
  /// A failed poll posts a stop error; the page then ignores commands until data comes and the
  /// channel's latched error is cleared.
  /// </summary>
  [Fact]
  public void PollFailure_PostsStopError_PageIgnoresCommands() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPage page = TestEnv.Pages(host)[0];
    CPub.G_DebugInfo.MNTXError = true;
    var got = TestEnv.RunForm(2, () => host.ChlList[0].ReadData(DateTime.Now));
    TWMErrorObj err = got.OfType<TWMErrorObj>().Single();
    page.DoError(err);
    page.PutTrigger();
    Assert.Equal(0u, env.Device.Registers.Get(1, 462));
    page.DoTestData(new TRXTimeSlice());
    page.ClearTXErr();
    page.PutTrigger();
    Assert.Equal(1u, env.Device.Registers.Get(1, 462));
  }
}
