using System;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid;
using N6140.Host;
using N6140.UIHost;
using Xunit;

// The tests share the program folder's files, the global databases and the main window handle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N6140.Tests;

/// <summary>
/// Connect and poll: THostObj builds one port and a channel per card from the device tables; the
/// port's thread reads each channel under its SysID (CapData 0x266..0x26B, decimals 0x265, mode 3,
/// ON 2, T 629, AH 715, on-time 636, the SEQ result 355/356) and posts a TRXTimeSlice to the main
/// window, which the channel pages and the list view show.
/// </summary>
public class HostTests {
  [Fact]
  public void Connect_PollsEachCard_ListViewShowsPolledValues() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    THostPort port = Assert.Single(host.PortList);
    Assert.Equal(new[] { 1, 2 }, port.ChlList.Select(c => c.FSysID));
    TChlPageList pages = env.Poll();

    var view = new FrameHostListView();
    view.InitList(pages);
    view.RefrashList();
    var table = (DataTable)TestEnv.Field<GridControl>(view, "grdList").DataSource;
    Assert.Equal("CC", table.Rows[0]["CCol_FunMode"]);
    Assert.Equal("12.000", table.Rows[0]["CCol_V"]);
    Assert.Equal("1.500", table.Rows[0]["CCol_A"]);
    Assert.Equal("25.5", table.Rows[0]["CCol_T"]);
    Assert.Equal("0.12500", table.Rows[0]["CCol_AH"]);
    Assert.Equal("", table.Rows[0]["CCol_ZTExp"]);
    Assert.Equal("SEQ", table.Rows[1]["CCol_FunMode"]);
    Assert.Equal("24.000", table.Rows[1]["CCol_V"]);
    Assert.Equal("OCP", table.Rows[1]["CCol_ZTExp"]);
    Assert.Equal("(2/3)正在运行", table.Rows[1]["CCol_ZHRet"]);
    Assert.Equal(FenveDor.TjcFuncDateTime.MyIntToStrTime_Sec(3725), table.Rows[1]["CCol_OnTime"]);
  }

  /// <summary>
  /// A failed poll latches the channel's error and posts a stop error: the page warns, sends no
  /// OFF (register 2 stays 1) and polls nothing more until the error is cleared.
  /// </summary>
  [Fact]
  public void PollFailure_PageWarns_NoOffSent_UntilErrorCleared() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    CPub.G_DebugInfo.MNTXError = true;
    var got = TestEnv.RunForm(2, () => page.HostChl.ReadData(DateTime.Now));
    page.DoError(got.OfType<TWMErrorObj>().Single());
    Assert.True(page.IsWarning);
    page.StopTest(true);
    Assert.Equal(1u, env.Device.Registers.Get(1, 2));
    Assert.False(page.HostChl.PutInput(0));

    page.ClearTXErr();
    got = TestEnv.RunForm(1, () => page.HostChl.ReadData(DateTime.Now));
    page.DoTestData(Assert.IsType<TRXTimeSlice>(Assert.Single(got)));
    Assert.False(page.IsWarning);
    page.StopTest(true);
    Assert.Equal(0u, env.Device.Registers.Get(1, 2));
  }
}
