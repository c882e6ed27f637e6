using System;
using System.Linq;
using System.Windows.Forms;
using CPub.Host;
using CPubBattery.APIInstrument;
using CPubBattery.Host;
using FenveDor;
using N8352.Host;
using N8352.UIHost;
using Xunit;

// The tests share the program folder's files, the global databases and the main window handle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N8352.Tests;

/// <summary>
/// Connect and poll: the host frame connects THostObj to the device stand-in, the port's thread
/// reads the channel (capture block 2079..2087, mode, ON, test delay) and posts a TRXTimeSlice to
/// the main window, which the frame hands to the channel page and the channel list shows.
/// </summary>
public class HostTests {
  [Fact]
  public void FrameHost_Connects_ListShowsPolledValues() {
    using var env = new TestEnv();
    env.AddCard();
    var frame = new TFrameHost();
    env.Host = G_AppGlobal.AfxHostObj;
    string hint;
    Assert.True(frame.PutConnect(out hint), hint);
    var got = TestEnv.RunForm(1, () => { });
    frame.PutDisconnect();
    TRXTimeSlice slice = Assert.IsType<TRXTimeSlice>(got.Single());
    frame.ReceiveData(new TMyWMDataTransfer() { Data = slice });

    var list = TestEnv.Field<FrameHostListView>(frame, "FFraListView");
    list.DoRefrashData();
    ListViewItem row = TestEnv.Field<ListView>(list, "lvChl").Items.Cast<ListViewItem>().Single();
    Assert.Equal(new[] { "CH1", "OFF", "Power", "12.5", "0.00", "0.000", "0.50", "00:00:10" },
      row.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(8).Select(s => s.Text));

    // The channel page's live-value frame (the page's plot, an ActiveX control, is not created).
    var page = new FrameHostPage();
    page.PutChl(TestEnv.Field<TChlPageList>(frame, "FChlList").Single());
    var dt = new FrameHostDT() { FOwner = page };
    dt.ShowDisplay();
    Assert.Equal("12.5", dt.Controls["lblDTVValue"].Text);
    Assert.Equal("OFF", dt.Controls["lblDTOnOff"].Text);
    Assert.Equal("量程   0~100", dt.Controls["lblDTARange"].Text);
    frame.Free();
  }

  /// <summary>
  /// The capture block's state bits and, in SOC mode, the SOC block (1256/1257, with OCV from
  /// firmware 1.05 on the N83524) reach the page's state and result texts.
  /// </summary>
  [Fact]
  public void ReadData_StateBitsAndSOCBlock_ShowOnPage() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    env.Device.Registers.Put(1, 2080, (uint)(NAPIConst_CC | NAPIConst_OCP | NAPIConst_HRBL));
    env.Device.Registers.Put(1, 2002, 3);
    env.Device.Registers.Put(1, 2001, 1);
    TChlPage page = env.Page();

    var got = TestEnv.RunForm(1, () => host.ChlList[0].ReadData(DateTime.Now));
    TRXTimeSlice slice = Assert.IsType<TRXTimeSlice>(got.Single());
    page.DoCapData(slice);

    Assert.True(slice.InChlStates(TDevChlStates.CC | TDevChlStates.OCP | TDevChlStates.HRBL));
    Assert.False(slice.InChlStates(TDevChlStates.CV));
    Assert.Equal("OCP,HRBL", page.DTDevState());
    Assert.Equal("2.00", page.DTAValue());
    page.DTRet(0, out string s1, out string s2);
    Assert.Equal("SOC", s2);
    page.DTRet(1, out s1, out s2);
    Assert.Equal(("SOC", "80%"), (s1, s2));
    page.DTRet(3, out s1, out s2);
    Assert.Equal("", s2);
  }

  /// <summary>
  /// In SEQ mode the SEQ block (1262, 1273 in seconds, 1274) is read instead.
  /// </summary>
  [Fact]
  public void ReadData_SEQMode_ShowsSEQBlock() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    env.Device.Registers.Put(1, 2002, 4);
    TChlPage page = env.Page();
    page.DoCapData((TRXTimeSlice)TestEnv.RunForm(1, () => host.ChlList[0].ReadData(DateTime.Now))[0]);
    page.DTRet(1, out string s1, out string s2);
    Assert.Equal(("EQC", "3"), (s1, s2));
    page.DTRet(2, out s1, out s2);
    Assert.StartsWith("2500.000", s2);
  }

  /// <summary>
  /// The mode register's number is the mode's own value both ways; an unknown number reads None.
  /// </summary>
  [Fact]
  public void ModeNumbers_RoundTrip_UnknownIsNone() {
    foreach (TDevModeFunc mf in new[] { TDevModeFunc.Power, TDevModeFunc.Charge, TDevModeFunc.SOC, TDevModeFunc.SEQ, TDevModeFunc.Battery }) {
      Assert.Equal(mf, N8352.APIInstrument.NAPIConst.IntToDevFunc(N8352.APIInstrument.NAPIConst.DevFuncToInt(mf)));
    }
    Assert.Equal(TDevModeFunc.None, N8352.APIInstrument.NAPIConst.IntToDevFunc(7));
    Assert.Equal(0, N8352.APIInstrument.NAPIConst.DevFuncToInt(TDevModeFunc.Sweep));
  }

  private const int NAPIConst_CC = N8352.APIInstrument.NAPIConst.DEV_CHL_STATE_CC;
  private const int NAPIConst_OCP = N8352.APIInstrument.NAPIConst.DEV_CHL_STATE_OCP;
  private const int NAPIConst_HRBL = N8352.APIInstrument.NAPIConst.DEV_CHL_STATE_HRBL;

  /// <summary>
  /// A failed poll latches the channel's error and posts a communications error; the page then
  /// warns, and its countdown clears the error on the ninth tick.
  /// </summary>
  [Fact]
  public void PollFailure_PostsError_PageWarnsUntilCountdownClearsIt() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    THostChl chl = host.ChlList[0];
    TChlPage page = env.Page();

    CPub.G_DebugInfo.MNTXError = true;
    var got = TestEnv.RunForm(2, () => chl.ReadData(DateTime.Now));
    page.DoError(got.OfType<TPubWMErrorObj>().Single());

    Assert.True(chl.IsTXError);
    Assert.True(page.IsWarning);
    Assert.False(chl.WriteInt(2001, 1));
    for (int i = 0; i < 8; i++) page.TXErrObj.Listener();
    Assert.True(chl.IsTXError);
    page.TXErrObj.Listener();
    Assert.False(chl.IsTXError);
  }

  /// <summary>
  /// On the N83524 the port reads the board's test-delay flag (register 2, firmware 1.12 on) into
  /// its channels, and the current ranges leave out code 1; other models keep test delay on.
  /// </summary>
  [Fact]
  public void N83524_TestDelayFlagFromBoard_RangeListWithoutCode1() {
    using var env = new TestEnv();
    CPub.TAppPublic.DevLX = G_AppGlobal.CDevLX_N83524;
    env.Device.Registers.Put(1, 2, 0);
    THostChl chl = env.Connect().ChlList[0];
    Assert.False(chl.EnabledTestDelay());
    Assert.True(chl.EnabledOCV());
    var codes = new System.Collections.Generic.List<int>();
    chl.LoadDLRangeTwo(new TStringList(), codes, false);
    Assert.Equal(new[] { 0, 2, 3 }, codes);
    env.Device.Registers.Put(1, 2205, 1);
    Assert.Equal(2, chl.NTXPort.ReadARange());

    CPub.TAppPublic.DevLX = G_AppGlobal.CDevLX_N8352;
    Assert.True(chl.EnabledTestDelay());
    Assert.False(chl.EnabledOCV());
    codes.Clear();
    chl.LoadDLRangeTwo(new TStringList(), codes, false);
    Assert.Equal(new[] { 0, 1, 2, 3 }, codes);
  }
}
