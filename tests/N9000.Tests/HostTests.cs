using System;
using System.Data;
using System.Linq;
using CPub.Host;
using CPubBattery.Host;
using N9000.Host;
using N9000.UIHost.NB101;
using Xunit;

// The tests share the program folder's files, the global databases and the main window handle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N9000.Tests;

/// <summary>
/// Connect and poll: THostObj builds the port from MC8KIP (DevLX NB101) and a channel per MC8KChl
/// row; the channel reads the capture block 2079..2087, mode, ON and test delay and posts a
/// TRXTimeSlice to the main window, which the NB101 page hands to its channel page and list view.
/// </summary>
public class HostTests {
  [Fact]
  public void Connect_PollsChannel_ListViewShowsPolledValues() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    THostChlNB101 chl = Assert.IsType<THostChlNB101>(Assert.Single(host.ChlList));
    Assert.True(host.HasDevLX("NB101"));
    Assert.True(chl.EnabledTestDelay());
    TChlPageNB101 page = env.Page();
    var got = TestEnv.RunForm(1, () => chl.ReadData(DateTime.Now));
    page.DoCapData(Assert.IsType<TRXTimeSlice>(Assert.Single(got)));

    var list = new FrameHostListView();
    var pages = new TChlPageList { page };
    list.InitList(pages);
    list.RefrashList();
    DataRow row = ((DataTable)list.Grid.DataSource).Rows[0];
    Assert.Equal("CH1", row["CCol_ChlName"]);
    Assert.Equal("Power", row["CCol_FunMode"]);
    Assert.Equal("3.7", row["CCol_V"]);
    Assert.Equal("1.5", row["CCol_A"]);
    Assert.Equal("5.550", row["CCol_P"]);
    Assert.Equal("0.25", row["CCol_Ah"]);
    Assert.Equal("0~30", row["CCol_ARangeTwo"]);
    Assert.Equal("", row["CCol_ZTExp"]);
    Assert.True(page.IsON);
  }

  /// <summary>
  /// The state bits reach the page's state text; SOC mode reads the SOC block (1256/1257, OCV
  /// 1246/1248 from firmware 1.05), SEQ mode the SEQ block (1262, 1273 in ms, 1274), and charge
  /// mode shows the capacity; with the output off, current and power read 0.
  /// </summary>
  [Fact]
  public void ReadData_ModeBlocksAndStates_ShowInResultRows() {
    using var env = new TestEnv();
    THostChlNB101 chl = (THostChlNB101)env.Connect().ChlList[0];
    TChlPageNB101 page = env.Page();
    env.Device.Registers.Put(1, 2080, 0x2 | 0x20);
    env.Device.Registers.Put(1, 2002, 3);
    page.DoCapData((TRXTimeSlice)TestEnv.RunForm(1, () => chl.ReadData(DateTime.Now))[0]);
    Assert.Equal("OCP,REV", page.DTDevState());
    page.DTRet(1, out string s1, out string s2);
    Assert.Equal((LangMRs.RetSOC_Step, "2"), (s1, s2));
    page.DTRet(3, out s1, out s2);
    Assert.Equal(LangMRs.RetSOC_Voc, s1);
    Assert.StartsWith("3.5", s2);

    env.Device.Registers.Put(1, 2002, 4);
    env.Device.Registers.Put(1, 2001, 0);
    page.DoCapData((TRXTimeSlice)TestEnv.RunForm(1, () => chl.ReadData(DateTime.Now))[0]);
    Assert.Equal("SEQ", page.DTModeFunc());
    Assert.Equal("3", page.DTRetToLine(1));
    Assert.StartsWith("2.500", page.DTRetToLine(2));
    Assert.Equal(LangMRs.RetSEQ_Step_Cycle + ":5", page.DTRetToLine(3, true));
    Assert.Equal("0.0", page.DTAValue());

    env.Device.Registers.Put(1, 2002, 2);
    page.DoCapData((TRXTimeSlice)TestEnv.RunForm(1, () => chl.ReadData(DateTime.Now))[0]);
    page.DTRet(1, out s1, out s2);
    Assert.Equal(LangMRs.RetDisCharge_Capa, s1);
    Assert.StartsWith("0.25", s2);
    Assert.Equal("", page.DTRetToLine(2));
  }

  /// <summary>
  /// A failed poll latches the channel's error and posts a communications error; the page then
  /// warns, writes are refused, and the countdown clears the error on its ninth tick.
  /// </summary>
  [Fact]
  public void PollFailure_PostsError_PageWarnsUntilCountdownClearsIt() {
    using var env = new TestEnv();
    THostChlNB101 chl = (THostChlNB101)env.Connect().ChlList[0];
    TChlPageNB101 page = env.Page();

    CPub.G_DebugInfo.MNTXError = true;
    var got = TestEnv.RunForm(2, () => chl.ReadData(DateTime.Now));
    page.DoError(got.OfType<TPubWMErrorObj>().Single());

    Assert.True(chl.IsTXError);
    Assert.True(page.IsWarning);
    Assert.False(chl.WriteInt(2001, 0));
    for (int i = 0; i < 8; i++) page.TXErrObj.Listener();
    Assert.True(chl.IsTXError);
    page.TXErrObj.Listener();
    Assert.False(chl.IsTXError);
  }
}
