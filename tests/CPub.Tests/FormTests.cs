/*
 * Opens the shared setting and history dialogs, drives their controls and checks what they save.
 * Each test gets its own TestEnv. A test first seeds the settings or a fresh database, then
 * connects the shared G_DBMain or G_DBWork database and shows the form. It reads the DataTable
 * bound to the form's grid and checks the settings or rows left after OK, Cancel or Search.
 */
namespace CPub.Tests;

using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CPub.Config;
using CPub.DataHistory;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FenveDor;
using Xunit;

/// <summary>
/// The setting and history dialogs, opened as the modules open them and driven through their
/// controls.
/// </summary>
[Collection("AppPath")]
public class FormTests : IDisposable {
  private readonly TestEnv FEnv = new TestEnv();

  public void Dispose() {
    FEnv.Dispose();
  }

  /// <summary>
  /// Searches nested controls and takes the first match. A missing name fails with an index error.
  /// </summary>
  private static T Find<T>(Control AForm, string AName) where T : Control {
    return (T)AForm.Controls.Find(AName, true)[0];
  }

  [Fact]
  public void ConfigAdv_ShowsTheSavedSpeed_AndOKSavesTheNewOne() {
    // Stored before the form is built, so the values seen after Show come from the form's own
    // loading.
    TAppPublic.PutSpeedCLK(300);
    TAppPublic.PutEnabledTimeAlign(true);
    FormPubConfigAdv form = new FormPubConfigAdv();
    form.VisibleTimeAlign = true;
    form.EnabledEdit = true;
    form.Show();

    SpinEdit edt = Find<SpinEdit>(form, "edtSleepCLK");
    Assert.Equal(300m, edt.Value);
    Assert.True(Find<CheckEdit>(form, "chkTimeAlign").Checked);

    edt.Value = 1000;
    Find<CheckEdit>(form, "chkTimeAlign").Checked = false;
    Find<SimpleButton>(form, "btnOK").PerformClick();

    Assert.True(form.IsUpdate);
    Assert.Equal(1000, TAppPublic.GetSpeedCLK());
    Assert.False(TAppPublic.GetEnabledTimeAlign());
  }

  [Fact]
  public void ConfigAdv_Cancel_LeavesTheSettings() {
    TAppPublic.PutSpeedCLK(300);
    FormPubConfigAdv form = new FormPubConfigAdv();
    form.Show();
    Find<SpinEdit>(form, "edtSleepCLK").Value = 500;
    // Cancel must not write the 500 back: the stored speed stays 300 and IsUpdate stays false.
    Find<SimpleButton>(form, "btnCancel").PerformClick();

    Assert.False(form.IsUpdate);
    Assert.Equal(300, TAppPublic.GetSpeedCLK());
  }

  [Fact]
  public void History_PurgesOldRecords_ThenSearchesByChannelAndDate() {
    // A real file is needed so its deletion by the purge can be seen. The other records name files
    // that do not exist.
    string oldFile = FEnv.PathOf("old.ndat");
    File.WriteAllText(oldFile, "");
    // KSDate is written as text in this format.
    string fmt = "yyyy-MM-dd HH:mm:ss";
    DateTime today = DateTime.Today;
    TDmDB work = TestEnv.CreateDB(FEnv.PathOf("MgrWork.db"), TestEnv.C_Work);
    Action<string, string, string, string, DateTime> add = (nid, caption, dh, file, date) => work.ExecSQL(
      "insert into Work (ChlNID,ChlCaption,DH,sDataFile,KSDate) values (@ChlNID,@ChlCaption,@DH,@sDataFile,@KSDate)",
      new SQLiteParameter("@ChlNID", nid), new SQLiteParameter("@ChlCaption", caption), new SQLiteParameter("@DH", dh),
      new SQLiteParameter("@sDataFile", file), new SQLiteParameter("@KSDate", date.ToString(fmt)));
    // Three records: today plus one second, so the newest; twelve hours before today, so
    // yesterday; thirty days back, older than DataSaveDay (7), so it is purged.
    add("LAN_1_0", "CH1", "D1", "a.ndat", today.AddSeconds(1));
    add("LAN_1_1", "CH2", "D2", "b.ndat", today.AddHours(-12));
    add("LAN_1_0", "CH1", "D3", oldFile, today.AddDays(-30));
    Assert.True(G_DBWork.AfxdmDB.ConnDB(FEnv.PathOf("MgrWork.db")));

    FormPubHistory form = new FormPubHistory();
    form.DataSaveDay = 7;
    form.VisibleCH = true;
    form.Show();
    try {
      // The purge has already happened by the time the form is shown, so the grid lists only the
      // two recent records.
      DataTable dt = (DataTable)Find<GridControl>(form, "grdList").DataSource;
      // The record older than DataSaveDay days is gone with its file; the newest comes first.
      Assert.False(File.Exists(oldFile));
      Assert.Equal(2, dt.Rows.Count);
      Assert.Equal("D1", dt.Rows[0]["DH"]);

      Find<TextEdit>(form, "edtTJCH").Text = "CH2";
      Find<SimpleButton>(form, "btnSearch").PerformClick();
      dt = (DataTable)Find<GridControl>(form, "grdList").DataSource;
      Assert.Equal("D2", Assert.Single(dt.Rows.Cast<DataRow>())["DH"]);

      Find<TextEdit>(form, "edtTJCH").Text = "";
      // With the channel filter cleared and date choice 1, only D1 remains. D2, twelve hours
      // before midnight, falls on yesterday and is left out.
      form.PutDateFS(1);
      Find<SimpleButton>(form, "btnSearch").PerformClick();
      dt = (DataTable)Find<GridControl>(form, "grdList").DataSource;
      Assert.Equal("D1", Assert.Single(dt.Rows.Cast<DataRow>())["DH"]);
    } finally {
      form.Close();
    }
    // After the form closes, two rows remain: the purge is permanent, and searching deletes
    // nothing.
    Assert.Equal(2, G_DBWork.AfxdmDB.QueryRecordCount("select * from Work"));
  }

  [Fact]
  public void ConfigChl_LoadsTheChannels_AndOKSavesNameAndEnabled() {
    // Only channel 0 has a stored MCConfigChl row. Channel 1 has none, so saving must insert one
    // for it.
    TDmDB db = TestEnv.CreateDB(FEnv.PathOf("MgrMeasure.db"),
      "CREATE TABLE [MC8K] ([NID] VARCHAR(50), [TXMode] INTEGER, [LanHost] VARCHAR(50), [LanMAC] VARCHAR(50), [SystemID] INTEGER, [ComName] VARCHAR(20), [ComBoudrate] INTEGER, [ComCheck] INTEGER, [M_version] VARCHAR(50))",
      "CREATE TABLE [MC8KChl] ([ChlNID] VARCHAR(50), [CardID] VARCHAR(50), [Address] INTEGER)",
      "CREATE TABLE [MCConfigChl] ([ID] INTEGER PRIMARY KEY, [ChlNID] VARCHAR(50), [Caption] VARCHAR(100), [Enabled] INTEGER)");
    db.ExecSQL("insert into MC8K (LanHost,SystemID) values (@LanHost,@SystemID)", new SQLiteParameter("@LanHost", "127.0.0.1"), new SQLiteParameter("@SystemID", 1));
    for (int i = 0; i < 2; i++) {
      db.ExecSQL("insert into MC8KChl (CardID,Address) values (@CardID,@Address)", new SQLiteParameter("@CardID", "127.0.0.1_1"), new SQLiteParameter("@Address", i));
    }
    db.ExecSQL("insert into MCConfigChl (ChlNID,Caption,Enabled) values (@ChlNID,@Caption,@Enabled)",
      new SQLiteParameter("@ChlNID", "127.0.0.1_1_0"), new SQLiteParameter("@Caption", "old"), new SQLiteParameter("@Enabled", 1));
    Assert.True(G_DBMain.AfxdmDBMain.ConnDB(FEnv.PathOf("MgrMeasure.db")));

    FormPubConfigChl form = new FormPubConfigChl();
    form.Show();
    GridControl grid = Find<GridControl>(form, "grdList");
    DataTable dt = (DataTable)grid.DataSource;
    Assert.Equal(2, dt.Rows.Count);
    Assert.Equal("127.0.0.1_1_0", dt.Rows[0]["CCol_ChlNID"]);
    Assert.Equal("old", dt.Rows[0]["CCol_BName"]);

    // The menu's numbering names the channels CH1, CH2 in list order.
    grid.ContextMenuStrip.Items["mID_DefaultChlName0"].PerformClick();
    Assert.Equal("CH2", dt.Rows[1]["CCol_BName"]);
    // Turns the first channel off and the second on. Enabled is read back through Convert.ToString
    // because the column is an integer.
    dt.Rows[0]["CCol_Enabled"] = false;
    dt.Rows[1]["CCol_Enabled"] = true;
    Find<SimpleButton>(form, "btnOK").PerformClick();

    Assert.True(form.IsUpdate);
    DataRow conf = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MCConfigChl where ChlNID=@ChlNID", new SQLiteParameter("@ChlNID", "127.0.0.1_1_0")).Rows[0];
    Assert.Equal("CH1", conf["Caption"]);
    Assert.Equal("0", Convert.ToString(conf["Enabled"]));
    // The second channel had no stored row: saving adds one.
    conf = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MCConfigChl where ChlNID=@ChlNID", new SQLiteParameter("@ChlNID", "127.0.0.1_1_1")).Rows[0];
    Assert.Equal("CH2", conf["Caption"]);
  }

  /// <summary>The module's device dialog supplies the device manager.</summary>
  private class TFormDevices : FormPubConfigDevV2 {
    /// <summary>
    /// The subclass supplies the manager the dialog works on. Mgr exposes it so the test can
    /// inspect the cards after OK.
    /// </summary>
    protected override void CreateDevMgr() {
      FDevMgr = new TCustomDevicesConfig();
    }
    public TCustomDevicesConfig Mgr => FDevMgr;
  }

  [Fact]
  public void ConfigDevices_ListsTheCards_DeleteThenOKSavesTheRest() {
    TDmDB db = TestEnv.CreateDB(FEnv.PathOf("MgrMeasure.db"),
      "CREATE TABLE [MC8K] ([NID] VARCHAR(50), [TXMode] INTEGER, [LanHost] VARCHAR(50), [LanMAC] VARCHAR(50), [SystemID] INTEGER, [ComName] VARCHAR(20), [ComBoudrate] INTEGER, [ComCheck] INTEGER, [LanPort] INTEGER, [M_version] VARCHAR(50))",
      "CREATE TABLE [MC8KChl] ([ChlNID] VARCHAR(50), [CardID] VARCHAR(50), [Address] INTEGER)",
      "CREATE TABLE [MC8KIP] ([LanHost] VARCHAR(50), [LanPort] INTEGER, [DevLX] VARCHAR(50), [DevLXID] INTEGER)");
    db.ExecSQL("insert into MC8K (LanHost,SystemID) values (@LanHost,@SystemID)", new SQLiteParameter("@LanHost", "127.0.0.1"), new SQLiteParameter("@SystemID", 1));
    db.ExecSQL("insert into MC8K (LanHost,SystemID,LanPort,M_version) values (@LanHost,@SystemID,@LanPort,@M_version)",
      new SQLiteParameter("@LanHost", "127.0.0.2"), new SQLiteParameter("@SystemID", 2), new SQLiteParameter("@LanPort", 7000), new SQLiteParameter("@M_version", "V1.05"));
    Assert.True(G_DBMain.AfxdmDBMain.ConnDB(FEnv.PathOf("MgrMeasure.db")));

    TFormDevices form = new TFormDevices();
    form.TXMode = 0;
    form.Show();
    // Processes pending window messages after Show, before the grid's data is read.
    Application.DoEvents();
    GridControl grid = Find<GridControl>(form, "grdList");
    DataTable dt = (DataTable)grid.DataSource;
    Assert.Equal(2, dt.Rows.Count);
    Assert.Equal("127.0.0.1", dt.Rows[0]["CCol_LanName"]);
    // A card loaded without a serial port falls back to COM1 at 115200.
    Assert.Equal("115200", dt.Rows[0]["CCol_Comboudrate"]);

    ((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).FocusedRowHandle = 0;
    Find<SimpleButton>(form, "btnDeleteItem").PerformClick();
    Assert.Equal("127.0.0.2", Assert.Single(dt.Rows.Cast<DataRow>())["CCol_LanName"]);
    Find<SimpleButton>(form, "btnOK").PerformClick();

    Assert.True(form.IsUpdate);
    // The card keeps its stored port and version through load and OK.
    Assert.Equal("V1.05", Assert.Single(form.Mgr.CardList).ProgVer);
    // After the save, MC8K has no rows and MC8KIP holds the remaining card's stored port 7000.
    Assert.Equal(0, G_DBMain.AfxdmDBMain.QueryRecordCount("select * from MC8K"));
    Assert.Equal("127.0.0.2:7000", Assert.Single(G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8KIP").Rows.Cast<DataRow>().Select(r => r["LanHost"] + ":" + r["LanPort"])));
  }
}
