/*
 * Drives TFrameHost the way the main program uses it, against the loopback device that TestEnv
 * fills with two channels, CH1 on SysID 1 and CH2 on SysID 2. Each test passes a script to
 * RunHost, which runs it on the host window's own UI thread. The script connects, focuses a grid
 * row with Select, queues a handler for any dialog with OnDialog before the click that opens it,
 * and then checks device registers, grid cells, INI values or SQLite rows. Polling and recording
 * run asynchronously, so most checks go through WaitFor. The "AppPath" collection keeps these
 * tests from running in parallel, because they share the program folder and the global databases.
 */
namespace N3918.Tests;

using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CPub;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using FenveDor;
using N3918;
using N3918.Host;
using N3918.UIHost;
using Xunit;
using static N3918.Tests.TestEnv;

/// <summary>
/// The module as the main program joins it: TFrameHost connected to the device stand-in, its
/// channel grid, right-click menu, buttons and dialogs.
/// </summary>
[Collection("AppPath")]
public class HostTests : IDisposable {
  private readonly TestEnv FEnv = new TestEnv();

  public void Dispose() {
    FEnv.Dispose();
  }

  /// <summary>
  /// Find takes the first control named grdList and throws if there is none; the grid's MainView is
  /// cast to GridView.
  /// </summary>
  private static GridView Grid(TFrameHost AHost) {
    return (GridView)Find<GridControl>(AHost, "grdList").MainView;
  }

  /// <summary>
  /// Convert.ToString returns an empty string for a null cell, so the recording checks compare
  /// against "" when no data file is shown.
  /// </summary>
  private static string Cell(TFrameHost AHost, int ARow, string AField) {
    return Convert.ToString(Grid(AHost).GetRowCellValue(ARow, AField));
  }

  /// <summary>Focuses a grid row as a click does and returns the channel the grid reports.</summary>
  private static TChlPage Select(TFrameHost AHost, int ARow) {
    // Stays null if OnMySelectedItem never fires; callers then get null back.
    TChlPage page = null;
    GridControl grid = Find<GridControl>(AHost, "grdList");
    // The handler only captures the channel that the list view reports; it is removed again before
    // returning.
    EventHVSelectedItem evt = (s, e) => page = (TChlPage)e.Selected;
    ((FrameHostListView)grid.Parent).OnMySelectedItem += evt;
    // Focuses a different row first so the row change always fires, even when ARow is already
    // focused. For example, ARow 0 focuses row 1 and then row 0, and ARow 1 focuses row 0 and then
    // row 1.
    Grid(AHost).FocusedRowHandle = ARow == 0 ? 1 : 0;
    Grid(AHost).FocusedRowHandle = ARow;
    ((FrameHostListView)grid.Parent).OnMySelectedItem -= evt;
    return page;
  }

  /// <summary>
  /// The context menu acts on the focused row, so tests call Select before Menu.
  /// </summary>
  private static void Menu(TFrameHost AHost, string AItem) {
    Find<GridControl>(AHost, "grdList").ContextMenuStrip.Items[AItem].PerformClick();
  }

  /// <summary>
  /// Only queues the handler, so it must be called before the menu item or button that opens
  /// FormMFPower.
  /// </summary>
  private static void OnPowerDialog(string AV, string AA) {
    OnDialog("FormMFPower", f => {
      Find<TextEdit>(f, "edtSetV").Text = AV;
      Find<TextEdit>(f, "edtSetA").Text = AA;
      Find<SimpleButton>(f, "btnOK").PerformClick();
    });
  }

  /// <summary>
  /// DTOnColor gives both a colour and a text; the tests compare only the text: "ON", "OFF" or
  /// "Error".
  /// </summary>
  private static string OnText(TChlPage APage) {
    Color color;
    string text;
    APage.DTOnColor(out color, out text);
    return text;
  }

  [Fact]
  public void Connect_ShowsOneTabWithEachChannelsPolledValues() {
    RunHost(host => {
      Connect(host);
      XtraTabControl tabs = Find<XtraTabControl>(host, "pgcMain");
      Assert.Equal("全部设备", Assert.Single(tabs.TabPages.Cast<XtraTabPage>()).Text);
      Assert.Equal(2, Grid(host).RowCount);

      // Voltages arrive by polling, so the test waits for them. V and A are shown with three
      // decimals and P with two; CH2 shows 0.500 A × 24.000 V = 12.00.
      Assert.True(WaitFor(() => Cell(host, 0, "CCol_V") == "12.500" && Cell(host, 1, "CCol_V") == "24.000"));
      Assert.Equal("CH1", Cell(host, 0, "CCol_ChlName"));
      Assert.Equal("CH2", Cell(host, 1, "CCol_ChlName"));
      // CH2's output is on: its current and power are shown; CH1's is off, so they read 0.
      Assert.Equal("0.500", Cell(host, 1, "CCol_A"));
      Assert.Equal("12.00", Cell(host, 1, "CCol_P"));
      Assert.Equal("0.000", Cell(host, 0, "CCol_A"));
      Assert.Equal("OFF", OnText(Select(host, 0)));
      Assert.Equal("ON", OnText(Select(host, 1)));
    });
  }

  /// <summary>
  /// Register 4 holds the V setpoint, register 6 the A setpoint and register 2 the output state (1
  /// means on).
  /// </summary>
  [Fact]
  public void OutputControl_WritesVToRegister4AndAToRegister6_SwitchesTheInputOn_AndOffAgain() {
    RunHost(host => {
      Connect(host);
      TChlPage ch1 = Select(host, 0);
      OnPowerDialog("10", "1.5");
      // The menu item opens FormMFPower, and the handler queued just above fills in the values and
      // presses OK.
      Menu(host, "mIDOP0");

      Assert.Equal(10f, FEnv.RegFloat(1, 4));
      Assert.Equal(1.5f, FEnv.RegFloat(1, 6));
      Assert.Equal(1u, FEnv.Device.Registers.Get(1, 2));
      Assert.True(WaitFor(() => OnText(ch1) == "ON"));
      // The settings are kept for the channel and shown the next time.
      Assert.Equal("10", ch1.ReadRegValue(4, ""));

      Menu(host, "mIDStop");
      Assert.Equal(0u, FEnv.Device.Registers.Get(1, 2));
    });
  }

  /// <summary>
  /// An out-of-range value makes OK show a message box, which RunHost's timer closes and counts in
  /// Hints. Cancel then closes the dialog, so register 4 keeps 12.5 and the output stays off.
  /// </summary>
  [Fact]
  public void OutputControl_ValueOutsideTheChannelRange_IsRefusedAndNothingIsWritten() {
    RunHost(host => {
      Connect(host);
      Select(host, 0);
      OnDialog("FormMFPower", f => {
        Find<TextEdit>(f, "edtSetV").Text = "100";
        Find<SimpleButton>(f, "btnOK").PerformClick();
        Find<SimpleButton>(f, "btnCancel").PerformClick();
      });
      Menu(host, "mIDOP0");

      Assert.Single(Hints);
      Assert.Equal(12.5f, FEnv.RegFloat(1, 4));
      Assert.Equal(0u, FEnv.Device.Registers.Get(1, 2));
    });
  }

  /// <summary>
  /// By the time btnBatStop is pressed, CH2 is on. The chooser for batch-off lists only CH2, and
  /// pressing OK writes 0 to its register 2.
  /// </summary>
  [Fact]
  public void BatchOutput_SetsEachChosenChannel_AndBatchOffListsOnlyChannelsThatAreOn() {
    RunHost(host => {
      Connect(host);
      Assert.True(WaitFor(() => OnText(Select(host, 1)) == "ON"));
      string[] listed = null;
      OnDialog("FormChooseChl", f => {
        listed = Find<CheckedListBox>(f, "lstList").Items.Cast<string>().ToArray();
        Find<SimpleButton>(f, "btnOK").PerformClick();
      });
      Find<SimpleButton>(host, "btnBatStop").PerformClick();
      Assert.Equal(new[] { "CH2" }, listed);
      Assert.Equal(0u, FEnv.Device.Registers.Get(2, 2));

      // Two handlers are queued at once: the chooser is answered with its default choice (both
      // channels in this run) and then the power dialog. Each timer looks only for its own form
      // name.
      OnDialog("FormChooseChl", f => Find<SimpleButton>(f, "btnOK").PerformClick());
      OnPowerDialog("5", "1");
      Find<SimpleButton>(host, "btnOP0").PerformClick();
      foreach (int sysID in new[] { 1, 2 }) {
        Assert.Equal(5f, FEnv.RegFloat(sysID, 4));
        Assert.Equal(1f, FEnv.RegFloat(sysID, 6));
        Assert.Equal(1u, FEnv.Device.Registers.Get(sysID, 2));
      }
    });
  }

  /// <summary>
  /// A missing table gives a null DataTable here, which counts as 0, so WaitFor can poll before the
  /// recorder has written anything.
  /// </summary>
  private int CountRows(string AFile, string ASQL, params SQLiteParameter[] AParams) {
    TDmDB db = new TDmDB();
    db.ConnDB(AFile);
    DataTable dt = db.OpenQrySQLDataTable(ASQL, AParams);
    return dt == null ? 0 : dt.Rows.Count;
  }

  [Fact]
  public void Recording_WritesPolledRowsToANdat_AndItsWorkRow_UntilStopped() {
    RunHost(host => {
      Connect(host);
      Select(host, 0);
      Menu(host, "mIDRDStart");

      string file = null;
      Assert.True(WaitFor(() => (file = Directory.GetFiles(FEnv.Dir, "*.ndat").FirstOrDefault()) != null));
      Assert.True(WaitFor(() => CountRows(file, "select * from Work_list where VValue=@VValue", new SQLiteParameter("@VValue", 12.5)) > 0));
      Assert.True(WaitFor(() => CountRows(FEnv.PathOf("MgrWork.db"), "select * from Work where ChlNID=@ChlNID and ChlCaption=@ChlCaption",
        new SQLiteParameter("@ChlNID", "127.0.0.1_1_1"), new SQLiteParameter("@ChlCaption", "CH1")) == 1));
      Assert.True(WaitFor(() => Cell(host, 0, "CCol_DataFile") == Path.GetFileName(file)));

      Menu(host, "mIDRDStop");
      Assert.True(WaitFor(() => Cell(host, 0, "CCol_DataFile") == ""));
    });
  }

  [Fact]
  public void BatchRecording_StartsAndStopsEachChosenChannel() {
    RunHost(host => {
      Connect(host);
      OnDialog("FormChooseChl", f => Find<SimpleButton>(f, "btnOK").PerformClick());
      Find<SimpleButton>(host, "btnBatRDStart").PerformClick();
      Assert.True(WaitFor(() => Cell(host, 0, "CCol_DataFile") != "" && Cell(host, 1, "CCol_DataFile") != ""));

      OnDialog("FormChooseChl", f => Find<SimpleButton>(f, "btnOK").PerformClick());
      Find<SimpleButton>(host, "btnBatRDStop").PerformClick();
      Assert.True(WaitFor(() => Cell(host, 0, "CCol_DataFile") == "" && Cell(host, 1, "CCol_DataFile") == ""));
    });
  }

  /// <summary>
  /// Before recording starts, the export item only shows a message box, counted in Hints.
  /// </summary>
  [Fact]
  public void ExportDataFile_CopiesTheRecordingToTemp_OnlyWhileRecording() {
    RunHost(host => {
      Connect(host);
      Select(host, 0);
      Menu(host, "mIDDataFile");
      Assert.Single(Hints);

      Menu(host, "mIDRDStart");
      string file = null;
      Assert.True(WaitFor(() => (file = Directory.GetFiles(FEnv.Dir, "*.ndat").FirstOrDefault()) != null));
      Assert.True(WaitFor(() => CountRows(file, "select * from Work_list") > 0));
      // The copy lands under the program folder's Temp, outside FEnv.Dir, so Dispose would not
      // remove it; the finally block deletes it.
      string copy = Path.Combine(PublicSys.afxGetAppPath(), "Temp", Path.GetFileName(file));
      try {
        bool shown = false;
        OnDialog("FormExportNDAT", f => shown = true);
        Menu(host, "mIDDataFile");
        Assert.True(shown);
        Assert.True(CountRows(copy, "select * from Work_list") > 0);
      } finally {
        File.Delete(copy);
      }
    });
  }

  /// <summary>
  /// Written before RunHost so the host reads the 1-second length at start; at least two files must
  /// then appear within WaitFor's default 10 s.
  /// </summary>
  [Fact]
  public void Recording_StartsANewFileAfterRecordDATTimeLenSeconds() {
    PublicSys.WriteIniInt("Config", "RecordDATTimeLen", 1);
    RunHost(host => {
      Connect(host);
      Select(host, 1);
      Menu(host, "mIDRDStart");
      Assert.True(WaitFor(() => Directory.GetFiles(FEnv.Dir, "*.ndat").Length >= 2));
    });
  }

  /// <summary>
  /// TestEnv sets TXErrChlON to 1. CH2's output is on, so after the disconnect its register 2 must
  /// read 0 and its recording must be stopped.
  /// </summary>
  [Fact]
  public void Disconnect_SwitchesOutputsOffAndStopsRecording_WhenTXErrChlONIs1() {
    RunHost(host => {
      Connect(host);
      TChlPage ch2 = Select(host, 1);
      Menu(host, "mIDRDStart");
      host.PutDisconnect();

      Assert.False(host.IsConnected);
      Assert.Equal(0u, FEnv.Device.Registers.Get(2, 2));
      Assert.False(ch2.RecordDAT.IsRun());
    });
  }

  [Fact]
  public void Disconnect_LeavesOutputsOn_WhenTXErrChlONIs0() {
    PublicSys.WriteIniInt("Config", "TXErrChlON", 0);
    RunHost(host => {
      Connect(host);
      host.PutDisconnect();
      Assert.Equal(1u, FEnv.Device.Registers.Get(2, 2));
    });
  }

  /// <summary>
  /// Register 2 of SysID 1 is set to 1 so both outputs are on; whichever channel shows "Error",
  /// StopTest on it must leave its register 2 at 1.
  /// </summary>
  [Fact]
  public void CommunicationError_MarksTheChannel_RefusesItsStop_ThenReconnectsByItself() {
    RunHost(host => {
      Connect(host);
      TChlPage[] pages = { Select(host, 0), Select(host, 1) };
      Assert.True(WaitFor(() => pages.All(p => p.CapData.VValue > 0)));
      FEnv.Device.Registers.Put(1, 2, 1);
      G_DebugInfo.MNTXError = true;
      TChlPage failed = null;
      Assert.True(WaitFor(() => (failed = pages.FirstOrDefault(p => OnText(p) == "Error")) != null));

      failed.StopTest(true);
      Assert.Equal(1u, FEnv.Device.Registers.Get(failed.HostChl.FSysID, 2));
      // The refresh counts the failed channel down and clears its error, so it polls again.
      FEnv.PutRegFloat(failed.HostChl.FSysID, 3, 7f);
      Assert.True(WaitFor(() => failed.CapData.VValue == 7 && OnText(failed) == "ON", 20000));
    });
  }

  /// <summary>
  /// With DataSaveDay at 7, only the row dated 30 days back is purged, and its file with it. That
  /// leaves 2 rows, and the CH2 filter leaves 1.
  /// </summary>
  [Fact]
  public void History_PurgesRecordsOlderThanDataSaveDay_AndFiltersByChannel() {
    PublicSys.WriteIniInt("Config", "DataSaveDay", 7);
    string oldFile = FEnv.PathOf("old.ndat");
    File.WriteAllText(oldFile, "");
    string fmt = "yyyy-MM-dd HH:mm:ss";
    TDmDB work = new TDmDB();
    work.ConnDB(FEnv.PathOf("MgrWork.db"));
    // KSDate is the current time shifted by the given number of days, in the fmt format.
    Action<string, string, string, string, int> add = (nid, caption, dh, file, days) => work.ExecSQL(
      "insert into Work (ChlNID,ChlCaption,DH,sDataFile,KSDate) values (@ChlNID,@ChlCaption,@DH,@sDataFile,@KSDate)",
      new SQLiteParameter("@ChlNID", nid), new SQLiteParameter("@ChlCaption", caption), new SQLiteParameter("@DH", dh),
      new SQLiteParameter("@sDataFile", file), new SQLiteParameter("@KSDate", DateTime.Now.AddDays(days).ToString(fmt)));
    add("C1_1", "CH1", "D1", "a.ndat", 0);
    add("C2_1", "CH2", "D2", "b.ndat", -1);
    add("C1_1", "CH1", "D3", oldFile, -30);
    RunHost(host => {
      int all = -1, filtered = -1;
      OnDialog("FormHistory", f => {
        GridControl grid = Find<GridControl>(f, "grdList");
        all = ((DataTable)grid.DataSource).Rows.Count;
        Find<TextEdit>(f, "edtTJ1Chl").Text = "CH2";
        Find<SimpleButton>(f, "btnSearch").PerformClick();
        filtered = ((DataTable)grid.DataSource).Rows.Count;
        // Closing the form ends ShowdlgHistory's modal loop, so the asserts can run.
        f.Close();
      });
      host.ShowdlgHistory();
      Assert.Equal(2, all);
      Assert.Equal(1, filtered);
      Assert.False(File.Exists(oldFile));
    });
  }

  [Fact]
  public void ChannelConfig_IsEditableOnlyWhileDisconnected() {
    RunHost(host => {
      bool[] editable = new bool[2];
      OnDialog("FormPubConfigChl", f => { editable[0] = ((CPub.Config.FormPubConfigChl)f).EnabledEdit; f.Close(); });
      host.ShowdlgConfigChl();
      Connect(host);
      OnDialog("FormPubConfigChl", f => { editable[1] = ((CPub.Config.FormPubConfigChl)f).EnabledEdit; f.Close(); });
      host.ShowdlgConfigChl();
      Assert.Equal(new[] { true, false }, editable);
    });
  }

  [Fact]
  public void SoftwareAndAdvancedConfig_SaveTheirSettings_AndTheSpeedIsLockedWhileConnected() {
    RunHost(host => {
      OnDialog("FormConfigSoftware", f => {
        Find<SpinEdit>(f, "edtDataSaveDay").Value = 30;
        // Choosing index 0 is saved as TXErrChlON 0, as the check below reads it.
        Find<ComboBoxEdit>(f, "cbbTXErrChlON").SelectedIndex = 0;
        Find<SimpleButton>(f, "btnOK").PerformClick();
      });
      host.ShowdlgConfigSoftware();
      Assert.Equal(30, PublicSys.ReadIniInt("Config", "DataSaveDay", 0));
      Assert.Equal(0, PublicSys.ReadIniInt("Config", "TXErrChlON", -1));

      OnDialog("FormConfigAdv", f => {
        Find<SpinEdit>(f, "edtSleepCLK").Value = 200;
        Find<SimpleButton>(f, "btnOK").PerformClick();
      });
      host.ShowdlgConfigAdv();
      Assert.Equal(200, TAppPublic.GetSpeedCLK());

      Connect(host);
      bool enabled = true;
      OnDialog("FormConfigAdv", f => { enabled = Find<SpinEdit>(f, "edtSleepCLK").Enabled; f.Close(); });
      host.ShowdlgConfigAdv();
      Assert.False(enabled);
    });
  }

  [Fact]
  public void DeviceConfig_ReadsTheCardFromTheDevice_AndConnectUsesIt() {
    RunHost(host => {
      OnDialog("FormDeviceConfig", f => {
        // Adds the card straight to the grid's DataView and accepts the dialog. The module then
        // reads the card from the device (M_V 60), and MC8K is left holding this one card.
        DataView view = (DataView)f.Controls.OfType<DataGridView>().First().DataSource;
        DataRowView row = view.AddNew();
        row["SystemID"] = 2;
        row["LanIP"] = "127.0.0.1";
        row["LanPort"] = FEnv.Port;
        row["Version"] = "N3918_H1.000S1.000D";
        row.EndEdit();
        ((Form)f).AcceptButton.PerformClick();
      });
      host.ShowDlgConfigDevices();

      DataTable card = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8K");
      Assert.Equal(60d, Convert.ToDouble(Assert.Single(card.Rows.Cast<DataRow>())["M_V"]));
      Connect(host);
      Assert.Equal(1, Grid(host).RowCount);
      // With only SysID 2 configured, the single row shows CH2's 24.000 V.
      Assert.True(WaitFor(() => Cell(host, 0, "CCol_V") == "24.000"));
    });
  }
}
