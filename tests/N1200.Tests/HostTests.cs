/*
 * Tests the host layer on the loopback device and on bare in-memory objects. THostForm stands in
 * for the main window: poll threads post WM_TransferData, and the form turns each message back
 * into its object, keeps log texts, and hands the object to TFrameHost. The test that needs a
 * message loop runs the form on its own STA thread and asserts only after Join. The others call
 * ReadData, Listener or DoMinMax directly on the test thread, and three of them need no TestEnv at
 * all.
 */
namespace N1200.Tests;

using System;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using FenveDor;
using N1200.Host;
using N1200.UIHost;
using Xunit;

/// <summary>
/// The host: device setup, connect and polling on the loopback device, the pages that show the
/// samples, and the rules of low voltage, communication errors and min/avg/max.
/// </summary>
public class HostTests {
  /// <summary>The main window's part: WM 3025 from the poll threads goes to the host.</summary>
  private class THostForm : Form {
    public TFrameHost Host;
    public readonly System.Collections.Generic.List<string> Logs = new System.Collections.Generic.List<string>();

    protected override void WndProc(ref Message m) {
      // The message carries only an int in WParam, and GetData turns it back into the posted
      // object.
      if (m.Msg == TMyWMTransferDataHelper.WM_TransferData) {
        TMyWMDataTransfer data = TMyWMTransferDataHelper.GetData(m.WParam.ToInt32());
        if (data.Data is TWXLogItem log) Logs.Add(log.Msg);
        Host?.ReceiveData(data);
      }
      // All other messages, and this one after it is handled, still go through the normal window
      // procedure.
      base.WndProc(ref m);
    }
  }

  [Fact]
  public void DevicesConfig_ReadsChannelsFromDevice_KeepsCaptionsOnSave() {
    using TestEnv env = new TestEnv();
    TDmDBMain db = G_DBMain.AfxdmDBMain;
    // TestEnv's setup saved eight channel rows for this card and read the firmware version from
    // the device.
    Assert.Equal(8, db.OpenQrySQLDataTable("select * from MC8KChl where CardID=@CardID", new SQLiteParameter("@CardID", "127.0.0.1_1")).Rows.Count);
    Assert.Equal("1.52", db.GetFieldValue("select M_version from MC8K", "M_version"));
    // A lambda, so each call queries again and sees later saves.
    Func<object> caption = () => db.OpenQrySQLDataTable("select Caption from MCConfigChl where ChlNID=@ChlNID", new SQLiteParameter("@ChlNID", "127.0.0.1_1_2")).Rows[0]["Caption"];
    Assert.Equal("CH2", caption());

    // Channel 2's caption is first changed through FormConfigChl, so the save below has a custom
    // caption to keep.
    var form = new Config.FormConfigChl();
    var frame = TestEnv.Find<DevExpress.XtraEditors.GroupControl>(form, "grpWork").Controls.OfType<Config.FrameConfigChl>().Single();
    ((System.Data.DataTable)((DevExpress.XtraGrid.GridControl)frame.Controls[0]).DataSource).Rows[1]["CCol_Caption"] = "Cell-2";
    TestEnv.Click(form, "btnOK_Click");
    Config.TDevicesConfig cfg = new Config.TDevicesConfig();
    // A config with one card holding one node (address 2) replaces the channel rows, leaving one.
    // MCConfigChl still keeps all eight rows and the edited caption.
    CPub.TN8KCard card = new CPub.TN8KCard { LanIP = "127.0.0.1", LanPort = 1, SysID = 1 };
    card.AddNode().DevAddr = 2;
    cfg.CardList.Add(card);
    cfg.SaveDBList();
    Assert.Equal(1, db.QueryRecordCount("select * from MC8KChl"));
    Assert.Equal("Cell-2", caption());
    Assert.Equal(8, db.QueryRecordCount("select * from MCConfigChl"));
  }

  [Fact]
  public void Connect_PollsDevice_PagesShowValues_ViewsSwitch_ClearErrorWritesDevice() {
    using TestEnv env = new TestEnv();
    // Set to 1 before connecting; DoClearError at the end must write it back to 0, which the last
    // assert checks.
    env.Device.Registers.Put(1, 1219, 1);
    THostForm form = null;
    string hint = "", maxText = "", cardText = "";
    int tabs = 0;
    bool cardShown = false;
    // WinForms controls and posted messages need an STA thread with its own message loop. The
    // results are captured in locals and asserted after Join.
    Thread ui = new Thread(() => {
      form = new THostForm { ShowInTaskbar = false };
      form.Host = new TFrameHost { Dock = DockStyle.Fill };
      form.Controls.Add(form.Host);
      System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 200 };
      // The timer checks every 200 ms until the max label shows 3408 or 15 s pass. In the timeout
      // case the asserts after Join then fail.
      DateTime until = DateTime.Now.AddSeconds(15);
      tmr.Tick += (s, e) => {
        Control page = form.Host.Controls.Find("FrameHostPage_0", true)[0];
        maxText = TestEnv.Find<Label>(page, "lblChlMaxValue").Text;
        if (maxText.Contains("3408") || DateTime.Now > until) {
          tmr.Stop();
          tabs = TestEnv.Find<XtraTabControl>(form.Host, "pgcMain").TabPages.Count;
          TestEnv.Find<Button>(page, "btnView1").PerformClick();
          cardShown = TestEnv.Find<Panel>(page, "pnlViewCard").Visible;
          // Follows a fixed nesting of the card panel's controls and joins their texts with ';'.
          foreach (Control c in page.Controls.Find("pnlViewCard", true)[0].Controls[0].Controls[0].Controls) cardText += c.Text + ";";
          form.Host.DoClearError();
          form.Close();
        }
      };
      // The handle exists only once the form is shown. The poll threads post to
      // G_MainMessageHandle, so it is set before PutConnect.
      form.Shown += (s, e) => {
        PublicSys.G_MainMessageHandle = form.Handle;
        if (form.Host.PutConnect(out hint)) {
          form.Host.UpdateConnectZT(true);
          tmr.Start();
        } else {
          form.Close();
        }
      };
      Application.Run(form);
      // Once the loop ends, the handle is cleared and the host is disconnected and freed on the
      // thread that created its controls.
      PublicSys.G_MainMessageHandle = IntPtr.Zero;
      form.Host.PutDisconnect();
      form.Host.Free();
    });
    ui.SetApartmentState(ApartmentState.STA);
    ui.Start();
    ui.Join();

    Assert.Equal("", hint);
    Assert.Equal(1, tabs);
    Assert.Contains("3408", maxText);
    Assert.True(cardShown);
    Assert.Contains("CH1\n3201", cardText);
    Assert.Equal(0u, env.Device.Registers.Get(1, 1219));
  }

  [Fact]
  public void LowVoltageBits_AreReadOnlyAboveFirmware151() {
    using TestEnv env = new TestEnv();
    THostObj host = new THostObj();
    host.Connect(out string hint);
    try {
      THostPort port = host.HostPorts[0];
      // Reads directly on the test thread; the channel values and the OV flags come from the
      // register file.
      port.RCore.ReadData(DateTime.Now);
      Assert.Equal(3201.0, port.ChlList[0].CapData.VValue);
      Assert.Equal(new[] { true, false, true, false }, new[] { port.ChlList[0].OV, port.ChlList[1].OV, port.ChlList[2].OV, port.ChlList[3].OV });

      // With the version forced to 1.51, ClearChlOV followed by a fresh read leaves channel 0's OV
      // false.
      port.FPropVer = 1.51;
      port.ClearChlOV();
      port.RCore.ReadData(DateTime.Now);
      Assert.False(port.ChlList[0].OV);
    } finally {
      host.Disconnect();
    }
  }

  [Fact]
  public void FailedRead_LatchesPortError_UntilCleared() {
    // A bare port with a made-up channel and no device: ReadData fails and IsTXError stays latched
    // until ClearTXError.
    THostPort port = new THostPort();
    port.ChlList.Add(new THostChl { DevID = TDevID.MakeDevID("x_1_1") });
    try {
      port.RCore.ReadData(DateTime.Now);
      Assert.True(port.RCore.IsTXError);
      port.RCore.ClearTXError();
      Assert.False(port.RCore.IsTXError);
    } finally {
      port.Free();
    }
  }

  /// <summary>
  /// The debug page: 通讯断开调试 fails the next poll once (the port's error latches and is logged),
  /// and 发送LOG posts its text to the main window's log.
  /// </summary>
  [Fact]
  public void DebugPage_TXErrFailsOneRead_SendLogReachesMainLog() {
    using TestEnv env = new TestEnv();
    THostObj host = new THostObj();
    host.Connect(out string hint);
    THostForm form = new THostForm();
    // The form never runs a loop; reading Handle creates the window, and DoEvents below pumps its
    // messages.
    PublicSys.G_MainMessageHandle = form.Handle;
    try {
      TFrameDebug dbg = new TFrameDebug();
      TestEnv.Click(dbg, "btnSendLOG_Click");
      TestEnv.Click(dbg, "btnDebugTXErr_Click");
      THostPort port = host.HostPorts[0];
      // Only this first read fails: after clearing, the next read succeeds.
      port.RCore.ReadData(DateTime.Now);
      Assert.True(port.RCore.IsTXError);
      port.RCore.ClearTXError();
      port.RCore.ReadData(DateTime.Now);
      Assert.False(port.RCore.IsTXError);
      // Pumps messages for up to 5 s until both log texts have arrived.
      for (DateTime until = DateTime.Now.AddSeconds(5); form.Logs.Count < 2 && DateTime.Now < until;) Application.DoEvents();
      Assert.Equal(new[] { "Test", port.PortName + ",(模拟)通讯失败" }, form.Logs);
    } finally {
      PublicSys.G_MainMessageHandle = IntPtr.Zero;
      form.Dispose();
      host.Disconnect();
    }
  }

  [Fact]
  public void TXError_CountsDownTenTicks_ThenClearsThePage() {
    THostPort port = new THostPort();
    TModPage mod = new TModPage();
    mod.PutHost(port);
    TChlPage chl = new TChlPage { HostChl = new THostChl() };
    mod.ChlList.Add(chl);
    // A stop error makes the page warn and starts the port's countdown.
    chl.DoError(new TWMErrorObj { ErrorFlag = THostErrorFlag.eofStop });
    try {
      // After eight ticks the page still warns and the wait text ends in " 2"; the ninth tick
      // clears the warning.
      for (int i = 0; i < 8; i++) mod.TXErrObj.Listener();
      Assert.True(chl.IsWarning());
      Assert.EndsWith(" 2", mod.TXErrObj.ShowWaitTime());
      mod.TXErrObj.Listener();
      Assert.False(chl.IsWarning());
    } finally {
      port.Free();
    }
  }

  [Fact]
  public void MinMaxAvg_SkipDisabledChannels() {
    TChlPageList list = new TChlPageList();
    // Channels 0 and 1 are enabled and channel 2 (2000) is not. That gives min 3100, max 3500 and
    // average (3100 + 3500) / 2 = 3300, and the disabled channel shows an empty value.
    double[] values = { 3100, 3500, 2000 };
    for (int i = 0; i < values.Length; i++) {
      TChlPage page = new TChlPage { HostChl = new THostChl { FEnabled = i < 2 } };
      page.DoCapData(new TRXTimeSlice { VValue = values[i] });
      list.Add(page);
    }
    list.DoMinMax();
    Assert.Same(list[0], list.MinChl);
    Assert.Same(list[1], list.MaxChl);
    Assert.Equal(3300, list.AvgV);
    Assert.Equal("", list[2].DTVValue());

    // With no channel enabled, MinChl is null and AvgV is 0.
    list[0].HostChl.FEnabled = false;
    list[1].HostChl.FEnabled = false;
    list.DoMinMax();
    Assert.Null(list.MinChl);
    Assert.Equal(0, list.AvgV);
  }
}
