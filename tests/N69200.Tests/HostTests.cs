using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenveDor;
using N69200.Host;
using N69200.UIHost;
using Xunit;

// The tests share the program folder's files, the global databases and the main window handle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N69200.Tests;

/// <summary>
/// Connect and poll: the host frame connects THostObj to the device tables' port, builds a page for
/// the enabled channel and starts the port's thread, which reads the block 4..13 (and Ah/Wh
/// 407/408) and posts a TRXTimeSlice to the main window; the frame routes it to its page and the
/// 1 s tick shows it in the overview list and on the detail page.
/// </summary>
public class HostTests {
  private static void Tick(TFrameHost AFrame) {
    typeof(TFrameHost).GetMethod("tmrRefrash_Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
      .Invoke(AFrame, new object[] { new Timer(), EventArgs.Empty });
  }

  [Fact]
  public void Connect_FrameHostShowsPolledValuesOfTheChannel() {
    using var env = new TestEnv();
    env.Configure();
    env.Device.Registers.Put(1, 4, 1);
    env.Device.Registers.Put(1, 12, 0x10);
    var frame = new TFrameHost();
    using var form = new Form() { ShowInTaskbar = false };
    frame.Parent = form;
    form.Show();
    string hint;
    Assert.True(frame.PutConnect(out hint), hint);

    var got = TestEnv.RunForm(2, () => { });
    Assert.Equal(2, got.Count);
    foreach (TMyWMDataTransfer msg in got) frame.ReceiveData(msg);
    Tick(frame);

    // One channel: its detail page is shown, with the values and the Ah read (407) of firmware 2.20.
    var page = Assert.Single(TestEnv.Field<System.Collections.Generic.List<FrameHostPage>>(frame, "FFraPageList"));
    var dt = TestEnv.Field<FrameHostDT>(page, "FFraDT");
    Assert.Equal("12.000", TestEnv.Field<Label>(dt, "lblDTVValue").Text);
    Assert.True(page.Chl.CapData.EnabledCapAhV2);
    Assert.Equal("1.234", TestEnv.Field<Label>(dt, "lblDTAhValue").Text);
    // The overview list refreshes while its tab is shown.
    var tabs = TestEnv.Field<DevExpress.XtraTab.XtraTabControl>(frame, "pgcMain");
    tabs.SelectedTabPage = TestEnv.Field<DevExpress.XtraTab.XtraTabPage>(frame, "tbsMain");
    Tick(frame);
    var main = TestEnv.Field<FrameHostPageMain>(frame, "FFraMainPage");
    var list = TestEnv.Field<FrameHostListView>(main, "FFraViewList");
    DataRow row = Assert.Single(((DataTable)list.Grid.DataSource).Rows.Cast<DataRow>());
    Assert.Equal(new object[] { "CH1", "12.000", "1.5000", "18.00", "OCP" },
      new[] { "CCol_ChlName", "CCol_V", "CCol_A", "CCol_P", "CCol_ZTExp" }.Select(c => row[c]));
    frame.PutDisconnect();
    Assert.False(frame.IsConnected);
    frame.Free();
  }

  /// <summary>
  /// Ah/Wh (407/408) are read on 69100 always and on 69200 from firmware 2.18; otherwise Ah comes
  /// from the capacity in A·s (register 9).
  /// </summary>
  [Theory]
  [InlineData(69100, 2.10f, true, 1.234)]
  [InlineData(69200, 2.18f, true, 1.234)]
  [InlineData(69200, 2.10f, false, 2.0)]
  public void Poll_AhWhReadByDeviceKindAndFirmware(int ADevLX, float AFirmware, bool ARead, double AAh) {
    using var env = new TestEnv();
    CPub.TAppPublic.DevLX = ADevLX;
    env.PutFloat(1, 0xF9F0, AFirmware);
    env.PutFloat(1, 9, 7200f);
    THostChl chl = env.Connect().ChlList[0];
    var slice = (TRXTimeSlice)TestEnv.RunForm(1, () => chl.ReadData(DateTime.Now)).Single().Data;
    Assert.Equal(ARead, slice.EnabledCapAhV2);
    Assert.Equal(AAh, slice.Ah, 3);
  }

  /// <summary>
  /// A failed poll latches the channel's error and posts the error object; the page then refuses
  /// ON and OFF until a new reading arrives, and the channel reads nothing until the error is
  /// cleared. Clear error writes 1 to 128 and 0 to the event word 12.
  /// </summary>
  [Fact]
  public void PollFailure_LatchesError_PageRefusesOnOff_ClearDevErrResetsEvents() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    THostChl chl = host.ChlList[0];
    TChlPage page = TestEnv.Pages(host)[0];

    CPub.G_DebugInfo.MNTXError = true;
    var got = TestEnv.RunForm(2, () => chl.ReadData(DateTime.Now));
    page.DoError(got.Select(m => m.Data).OfType<TWMErrorObj>().Single());
    Assert.True(chl.IsTXError);
    Assert.True(page.IsWarning);
    page.StartTest();
    Assert.Equal(0u, env.Device.Registers.Get(1, 14));
    Assert.False(chl.PutInput(1));

    page.ClearTXErr();
    env.Device.Registers.Put(1, 12, 0xFF);
    page.ClearDevErr();
    Assert.Equal(1u, env.Device.Registers.Get(1, 128));
    Assert.Equal(0u, env.Device.Registers.Get(1, 12));
    page.DoTestCapData((TRXTimeSlice)TestEnv.RunForm(1, () => chl.ReadData(DateTime.Now)).Single().Data);
    Assert.False(page.IsWarning);
    page.StartTest();
    Assert.Equal(1u, env.Device.Registers.Get(1, 14));
  }

  /// <summary>
  /// The block's words: status 1 ON, 4 short, 8 sense; the event word's bits become the state
  /// text; with the input off, current and power show as 0.
  /// </summary>
  [Fact]
  public void Poll_StatusAndEventWords_OffZeroesCurrentAndPower() {
    using var env = new TestEnv();
    THostChl chl = env.Connect().ChlList[0];
    env.Device.Registers.Put(1, 4, 4 | 8);
    env.Device.Registers.Put(1, 12, 1 | 8 | 128);
    var slice = (TRXTimeSlice)TestEnv.RunForm(1, () => chl.ReadData(DateTime.Now)).Single().Data;
    Assert.False(slice.IsON);
    Assert.Equal(0, slice.AValue);
    Assert.Equal(0, slice.PValue);
    Assert.Equal(12.0, slice.VValue);
    var page = TestEnv.Pages(G_AppGlobal.AfxHostObj)[0];
    page.DoTestCapData(slice);
    Assert.True(page.IsShort);
    Assert.True(page.IsSense);
    Assert.Equal("OV,OT,RV", page.DTDevState());
  }

  /// <summary>No port rows: connect fails with the hint and opens nothing.</summary>
  [Fact]
  public void Connect_WithoutDeviceTables_Fails() {
    using var env = new TestEnv();
    string hint;
    G_AppGlobal.AfxHostObj.Connect(out hint);
    Assert.False(G_AppGlobal.AfxHostObj.Connected);
    Assert.Equal(CPub.LangV2.CommonRs.FrameHostConnFailed, hint);
  }
}
