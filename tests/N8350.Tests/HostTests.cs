using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FenveDor;
using N8350.Host;
using N8350.UIHost;
using Xunit;

// The tests share the program folder's files, the global databases and the main window handle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N8350.Tests;

/// <summary>
/// Connect and poll: the host frame connects THostObj to the device tables' port, builds a page per
/// enabled channel and starts the port's thread, which reads each card (CapData 300..312, mode 3)
/// and posts a TRXTimeSlice to the main window; the frame routes it to its page and the 1 s tick
/// shows it in the list view.
/// </summary>
public class HostTests {
  private static DataTable ListTable(TFrameHost AFrame) {
    var LPage = TestEnv.Field<FrameHostPageMain>(AFrame, "FFraMainPage");
    var LList = TestEnv.Field<FrameHostListView>(LPage, "FFraViewList");
    return (DataTable)LList.Grid.DataSource;
  }

  [Fact]
  public void Connect_FrameHostListShowsPolledValuesOfEachChannel() {
    using var env = new TestEnv();
    env.Configure();
    env.Device.Registers.Put(1, 302, 1);
    env.Device.Registers.Put(1, 303, 0x41);
    var frame = new TFrameHost();
    string hint;
    Assert.True(frame.PutConnect(out hint), hint);

    var got = TestEnv.RunForm(4, () => { });
    Assert.Equal(4, got.Count);
    foreach (TMyWMDataTransfer msg in got) frame.ReceiveData(msg);
    typeof(TFrameHost).GetMethod("tmrRefrash_Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
      .Invoke(frame, new object[] { new System.Windows.Forms.Timer(), EventArgs.Empty });

    DataTable table = ListTable(frame);
    Assert.Equal(2, table.Rows.Count);
    Assert.Equal(new object[] { "CH1", "CC", "12.000", "1.500", "18.000", "OV,OVP" },
      new[] { "CCol_ChlName", "CCol_FunMode", "CCol_V", "CCol_A", "CCol_P", "CCol_ZTExp" }.Select(c => table.Rows[0][c]));
    // Channel 2 is off: its current and power show as zero.
    Assert.Equal(new object[] { "CH2", "24.000", "0.000", "0.000", "" },
      new[] { "CCol_ChlName", "CCol_V", "CCol_A", "CCol_P", "CCol_ZTExp" }.Select(c => table.Rows[1][c]));
    frame.PutDisconnect();
    Assert.False(frame.IsConnected);
  }

  /// <summary>
  /// Stopping the port threads and starting them again resumes polling.
  /// </summary>
  [Fact]
  public void StopThenStartProcess_PollingResumes() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    host.StartProcess();
    host.StopProcess();
    var got = TestEnv.RunForm(1, () => host.StartProcess());
    host.StopProcess();
    Assert.IsType<TRXTimeSlice>(Assert.Single(got).Data);
  }

  /// <summary>
  /// [Common] MultiPort=1: one port per card, numbered 7000 + SystemID, each holding its card's
  /// channel; without it both cards share the configured port.
  /// </summary>
  [Fact]
  public void MultiPort_OnePortPerCardOn7000PlusSysID() {
    using var env = new TestEnv();
    env.Configure();
    PublicSys.WriteIniInt("Common", "MultiPort", 1);
    G_AppGlobal.LoadObj();
    try {
      THostObj host = G_AppGlobal.AfxHostObj;
      string hint;
      host.Connect(out hint);
      var ports = TestEnv.Field<THostPortList>(host, "FPortList");
      Assert.Equal(new[] { 7001, 7002 }, ports.Select(p => p.FLPOrBoudrate));
      Assert.Equal(new[] { 1, 2 }, ports.Select(p => p.ChlList.Single().FSysID));
      host.Disconnect();

      PublicSys.WriteIniInt("Common", "MultiPort", 0);
      G_AppGlobal.LoadObj();
      host.Connect(out hint);
      Assert.True(host.Connected, hint);
      Assert.Equal(env.Port, Assert.Single(TestEnv.Field<THostPortList>(host, "FPortList")).FLPOrBoudrate);
    } finally {
      G_AppGlobal.MultiPort = false;
    }
  }

  /// <summary>
  /// A failed poll latches the channel's error and posts a stop error; the page then warns, sends
  /// no off command, and its countdown (TChlPageTXErr, about 10 s of 1 s ticks) clears the error on
  /// the ninth tick. Clear error writes 0 to the event register 304.
  /// </summary>
  [Fact]
  public void PollFailure_PostsStopError_PageWarnsUntilCountdownClearsIt() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    THostChl chl = host.ChlList[0];
    TChlPage page = TestEnv.Pages(host)[0];
    env.Device.Registers.Put(1, 2, 1);
    env.Device.Registers.Put(1, 304, 0x80);

    CPub.G_DebugInfo.MNTXError = true;
    var got = TestEnv.RunForm(2, () => chl.ReadData(DateTime.Now));
    page.DoError(got.Select(m => m.Data).OfType<TWMErrorObj>().Single());

    Assert.True(chl.IsTXError);
    Assert.True(page.IsWarning);
    page.StopTest(true);
    Assert.Equal(1u, env.Device.Registers.Get(1, 2));
    for (int i = 0; i < 8; i++) page.TXErrObj.Listener();
    Assert.True(chl.IsTXError);
    page.TXErrObj.Listener();
    Assert.False(chl.IsTXError);

    page.ClearDevErr();
    Assert.Equal(0u, env.Device.Registers.Get(1, 304));
  }
}
