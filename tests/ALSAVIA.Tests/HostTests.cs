using System;
using System.Data;
using System.Linq;
using ALSAVIA.APIInstrument;
using ALSAVIA.Host;
using ALSAVIA.UIHost;
using DevExpress.XtraGrid;
using Xunit;

// The tests share the program folder's files, the global databases and the main window handle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ALSAVIA.Tests;

/// <summary>
/// Connect and poll: THostObj builds the port and its loads from the device tables and opens the
/// port; the port's thread reads each load (CapData 300..312, mode 3, ON 2) and posts a
/// TRXTimeSlice to the main window, which the channel pages and the list view show.
/// </summary>
public class HostTests {
  [Fact]
  public void Connect_PollsLoad_ListViewShowsPolledValues() {
    using var env = new TestEnv();
    env.Device.Registers.Put(1, 2, 1);
    THostObj host = env.Connect();
    Assert.Equal("CH1", Assert.Single(host.ChlList).DevID.GetCaption());
    TChlPageList pages = env.Pages();

    var got = TestEnv.RunForm(1, () => host.StartProcess());
    host.StopProcess();
    TRXTimeSlice slice = Assert.IsType<TRXTimeSlice>(Assert.Single(got));
    pages.FindItem(slice.DevID).DoTestData(slice);

    var view = new FrameHostListView();
    view.InitList(pages);
    view.RefrashList();
    DataRow row = ((DataTable)TestEnv.Field<GridControl>(view, "grdList").DataSource).Rows[0];
    Assert.Equal("CH1", row["CCol_ChlName"]);
    Assert.Equal("CC", row["CCol_FunMode"]);
    Assert.Equal("12.000", row["CCol_V"]);
    Assert.Equal("1.500", row["CCol_A"]);
    Assert.Equal("18.000", row["CCol_P"]);
    Assert.True(pages[0].IsON);
  }

  /// <summary>
  /// In OCP mode (code 100) the poll also reads the result block 825..830; the page's six result
  /// rows (DTRet, shown beside the main page and in the list view) come from it.
  /// </summary>
  [Fact]
  public void OcpMode_PollReadsResultBlock_ResultRowsShowIt() {
    using var env = new TestEnv();
    env.Device.Registers.Put(1, 3, NAPIConst.C_MFunc_OCP);
    env.Device.Registers.Put(1, 830, 2);
    env.Device.Registers.Put(1, 825, BitConverter.ToUInt32(BitConverter.GetBytes(120.5f), 0));
    env.Device.Registers.Put(1, 826, BitConverter.ToUInt32(BitConverter.GetBytes(11.25f), 0));
    env.Device.Registers.Put(1, 827, BitConverter.ToUInt32(BitConverter.GetBytes(10.5f), 0));
    THostObj host = env.Connect();
    TChlPage page = env.Pages()[0];

    var got = TestEnv.RunForm(1, () => host.ChlList[0].ReadData(DateTime.Now));
    page.DoTestData((TRXTimeSlice)got.Single());

    Assert.Equal("OCP", page.DTModeFunc());
    page.DTRet(0, out string s1, out string s2);
    Assert.Equal("Cut-CUR", s2);
    page.DTRet(1, out s1, out s2);
    Assert.Equal("最大功率", s1);
    Assert.StartsWith("120.500", s2);
    page.DTRet(3, out s1, out s2);
    Assert.Equal("最大电流", s1);
    Assert.StartsWith("10.500", s2);
    Assert.StartsWith("最大电压:11.250", page.DTRetToLine(2, true));
  }

  /// <summary>
  /// A failed poll latches the load's error and posts a stop error: the page warns and is left
  /// ON; a new reading ends the warning. Clear error writes 0 to the event register 304.
  /// </summary>
  [Fact]
  public void PollFailure_PageWarnsUntilNextReading_ClearErrorResetsEventRegister() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPage page = env.Pages()[0];
    env.Device.Registers.Put(1, 2, 1);
    env.Device.Registers.Put(1, 304, 5);

    CPub.G_DebugInfo.MNTXError = true;
    var got = TestEnv.RunForm(2, () => host.ChlList[0].ReadData(DateTime.Now));
    page.DoError(got.OfType<TWMErrorObj>().Single());
    Assert.True(page.IsWarning);
    Assert.True(page.HostChl.IsTXError);
    page.StopTest(true);
    Assert.Equal(1u, env.Reg(2));

    page.ClearTXErr();
    page.ClearDevErr();
    Assert.Equal(0u, env.Reg(304));
    got = TestEnv.RunForm(1, () => host.ChlList[0].ReadData(DateTime.Now));
    page.DoTestData((TRXTimeSlice)got.Single());
    Assert.False(page.IsWarning);
  }

  /// <summary>
  /// 低电压提示: only a load that is ON and reads strictly below the set voltage shows the hint
  /// in its state text, and it stays until clear error.
  /// </summary>
  [Fact]
  public void LowVoltageHint_OnlyWhenOnAndBelowLimit_KeptUntilClearError() {
    using var env = new TestEnv();
    ALSAVIA.Config.AfxAppConfig.EnabledLowUHint = true;
    ALSAVIA.Config.AfxAppConfig.LowUHintValue = 12;
    try {
      env.Connect();
      TChlPage page = env.Pages()[0];
      page.DoTestData(new TRXTimeSlice() { IsON = false, VValue = 1 });
      Assert.Equal("", page.DTDevState());
      page.DoTestData(new TRXTimeSlice() { IsON = true, VValue = 12 });
      Assert.Equal("", page.DTDevState());
      page.DoTestData(new TRXTimeSlice() { IsON = true, VValue = 11.9 });
      Assert.Equal("无电压", page.DTDevState());
      page.DoTestData(new TRXTimeSlice() { IsON = false, VValue = 20 });
      Assert.Equal("无电压", page.DTDevState());
      page.ClearDevErr();
      Assert.Equal("", page.DTDevState());
    } finally {
      ALSAVIA.Config.AfxAppConfig.EnabledLowUHint = false;
    }
  }
}
