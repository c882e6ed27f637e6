namespace SOLNONEX.Tests;

using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using CPub;
using CPub.DB;
using FenveDor;
using Xunit;

/// <summary>
/// The start (AfxNTS.UpDBFile, run by FormMain before any module) on the databases that ship beside
/// the program, the modules' reads and writes on them afterwards, and the main window's log page.
/// </summary>
public class StartTests : IDisposable {
  private readonly string FDir = Path.Combine(Path.GetTempPath(), "SOLNONEX" + Guid.NewGuid().ToString("N"));
  // The shipped files come beside this assembly through the SOLNONEX reference. The data-file
  // template is always read beside the running program (here the test host): the shipped one is put
  // there for the test and whatever stood there before is put back afterwards.
  private readonly string FShipped = Path.GetDirectoryName(typeof(StartTests).Assembly.Location);
  private readonly string FTemplate = TDmDBFileNDAT.GetTemplateFile();
  private readonly byte[] FTemplateBytes;

  public StartTests() {
    Directory.CreateDirectory(FDir);
    if (File.Exists(FTemplate)) {
      FTemplateBytes = File.ReadAllBytes(FTemplate);
    }
    File.Copy(Path.Combine(FShipped, "Data.fmdb"), FTemplate, true);
    foreach (string f in new[] { "MgrMeasure.db", "MgrWork.db" }) {
      File.Copy(Path.Combine(FShipped, f), Path.Combine(FDir, f));
    }
    Assert.True(G_DBMain.AfxdmDBMain.ConnDB(Path.Combine(FDir, "MgrMeasure.db")));
    Assert.True(G_DBWork.AfxdmDB.ConnDB(Path.Combine(FDir, "MgrWork.db")));
  }

  public void Dispose() {
    SQLiteConnection.ClearAllPools();
    File.Delete(FTemplate);
    if (FTemplateBytes != null) {
      File.WriteAllBytes(FTemplate, FTemplateBytes);
    }
    Directory.Delete(FDir, true);
  }

  private static object AfxNTS(string AMethod, params object[] AParams) {
    return typeof(FormMain).Assembly.GetType("SOLNONEX.AfxNTS").GetMethod(AMethod).Invoke(null, AParams);
  }

  private static void UpDBFile() {
    AfxNTS("UpDBFile");
  }

  private static T Find<T>(Control AParent) where T : Control {
    foreach (Control c in AParent.Controls) {
      T found = c as T ?? Find<T>(c);
      if (found != null) {
        return found;
      }
    }
    return null;
  }

  /// <summary>
  /// The main window of the module the shipped Option.ini names takes the log items that reach it
  /// as message 3025 (TWXLogItem.PostMainLog from any thread) onto its log page.
  /// </summary>
  [Fact]
  public void MainWindow_ShowsPostedLogItems_OnTheLogPage() {
    TAppPublic.DevLX = 1200;
    AfxNTS("SetLanguageMan", CPub.Lang.TNLangV2Func.CreateLanObjDefault());
    using (FormMain form = new FormMain()) {
      form.Show();
      Application.DoEvents();
      ListView log = Find<ListView>(Find<FrameLog>(form));
      TWXLogItem.PostMainLog("Connected", "127.0.0.1:7000");
      TWXLogItem.PostMainLog("Frame dump", "", TWXLogTypes.wltHint, true);
      for (int i = 0; i < 100 && log.Items.Count == 0; i++) {
        System.Threading.Thread.Sleep(20);
        Application.DoEvents();
      }
      Application.DoEvents();

      // The debug-only item stays off the page outside debug mode.
      Assert.Single(log.Items);
      Assert.Equal("Connected", log.Items[0].SubItems[2].Text);
      Assert.Equal("127.0.0.1:7000", log.Items[0].SubItems[3].Text);
    }
  }

  [Fact]
  public void UpDBFile_UpgradesTheShippedDatabases() {
    TDmDBMain main = G_DBMain.AfxdmDBMain;
    Assert.False(main.FieldIsExist("MC8K", "DevLX"));

    UpDBFile();
    // A second start finds everything in place and changes nothing.
    UpDBFile();

    foreach (string f in new[] { "M_V_xsw", "M_I_xsw", "DevBB", "DevLX", "DevLXID" }) {
      Assert.True(main.FieldIsExist("MC8K", f), f);
    }
    Assert.True(main.FieldIsExist("MC8KChl", "M_U"));
    Assert.True(main.FieldIsExist("MC8KIP", "DevLXID"));
    Assert.True(G_DBWork.AfxdmDB.TableIsExist("WorkChlZHRet"));
    Assert.True(TDmDBFileNDAT.GetDefaultDBFile().FieldIsExist("work_list", "Whxsw"));
  }

  /// <summary>
  /// After the start, a module's device configuration (N6900's) saves its card and channels, the
  /// channel dialog (FormPubConfigChl) renames and disables one of them, and the tables read back.
  /// </summary>
  [Fact]
  public void DevicesConfig_SavesAndReadsBack_OnTheUpgradedDatabase() {
    UpDBFile();
    TDmDBMain db = G_DBMain.AfxdmDBMain;
    var cfg = new N6900.Config.TDevicesConfig();
    TN8KCard card = new TN8KCard() { TXMode = 0, LanIP = "127.0.0.1", LanPort = 7000, SysID = 1, ProgVer = "1.5", DevLXName = "N1200", M_V = 60 };
    card.AddNode().DevAddr = 2;
    card.AddNode().DevAddr = 3;
    cfg.CardList.Add(card);
    cfg.SaveDBList();
    var form = new CPub.Config.FormPubConfigChl();
    form.Show();
    DataTable grid = (DataTable)((DevExpress.XtraGrid.GridControl)form.Controls.Find("grdList", true)[0]).DataSource;
    grid.Rows[0]["CCol_BName"] = "Bat1";
    grid.Rows[0]["CCol_Enabled"] = false;
    ((DevExpress.XtraEditors.SimpleButton)form.Controls.Find("btnOK", true)[0]).PerformClick();

    DataRow card1 = db.OpenQrySQLDataTable("select * from MC8K where LanHost=@LanHost and LanPort=@LanPort", new SQLiteParameter("@LanHost", "127.0.0.1"), new SQLiteParameter("@LanPort", 7000)).Rows[0];
    Assert.Equal("127.0.0.1_1", Convert.ToString(card1["NID"]));
    Assert.Equal(1, Convert.ToInt32(card1["SystemID"]));
    Assert.Equal(2, Convert.ToInt32(card1["ChlCount"]));
    Assert.Equal(60, PublicSys.ToFloatDef(card1["M_V"], 0));
    Assert.Equal(0, PublicSys.ToFloatDef(card1["M_VMin"], 0));
    Assert.Equal("N1200", Convert.ToString(card1["DevLX"]));
    Assert.Equal(2, Convert.ToInt32(db.OpenQrySQLDataTable("select * from MC8KChl where CardID=@CardID", new SQLiteParameter("@CardID", "127.0.0.1_1")).Rows[0]["Address"]));
    DataRow conf = db.OpenQrySQLDataTable("select * from MCConfigChl where ChlNID=@ChlNID", new SQLiteParameter("@ChlNID", "127.0.0.1_1_2")).Rows[0];
    Assert.Equal("Bat1", Convert.ToString(conf["Caption"]));
    Assert.Equal(0, Convert.ToInt32(conf["Enabled"]));
  }

  /// <summary>
  /// A recording starts a data file from the upgraded template, lists it in Work, and writes the
  /// samples in the recorders' insert, which the history and the viewer read back.
  /// </summary>
  [Fact]
  public void Recording_WritesIntoAFileMadeFromTheTemplate() {
    UpDBFile();
    string file = Path.Combine(FDir, "N01240305140709_09250.ndat");
    Assert.True(TDmDBFileNDAT.CreateFile(file));
    G_DBWork.AfxdmDB.ExecSQL("Insert into Work(ChlNID,ChlCaption,DH,sDataFile,KSDate)Values(@ChlNID,@ChlCaption,@DH,@File,@KSDate)", new SQLiteParameter("@ChlNID", "127.0.0.1_1_2"),
      new SQLiteParameter("@ChlCaption", "CH1"), new SQLiteParameter("@DH", "N01240305140709"), new SQLiteParameter("@File", file), new SQLiteParameter("@KSDate", "2024-03-05 14:07:09"));
    TDmDBFileNDAT data = new TDmDBFileNDAT();
    Assert.True(data.ConnFile(file));
    data.VisibleP_WL = true;
    data.ExecSQL("insert into Work_list (DetailRunTime,VValue,AValue,PValue,Vxsw,Axsw,Pxsw,RValue,Rxsw,QValue,Qxsw,Ah,Ahxsw,SysTime,SysTimeF) "
      + "Values(@DetailRunTime,@VValue,@AValue,@PValue,@Vxsw,@Axsw,@Pxsw,@RValue,@Rxsw,@QValue,@Qxsw,@Ah,@Ahxsw,@SysTime,@SysTimeF)",
      new SQLiteParameter("@DetailRunTime", 1), new SQLiteParameter("@VValue", 12.5), new SQLiteParameter("@AValue", 0.25), new SQLiteParameter("@PValue", 3.125),
      new SQLiteParameter("@Vxsw", 3), new SQLiteParameter("@Axsw", 2), new SQLiteParameter("@Pxsw", 1), new SQLiteParameter("@RValue", 50), new SQLiteParameter("@Rxsw", 1),
      new SQLiteParameter("@QValue", 0.0), new SQLiteParameter("@Qxsw", 3), new SQLiteParameter("@Ah", 0.5), new SQLiteParameter("@Ahxsw", 3),
      new SQLiteParameter("@SysTime", "2024-03-05 14:07:10.250"), new SQLiteParameter("@SysTimeF", 45356.5));

    DataRow work = G_DBWork.AfxdmDB.OpenQrySQLDataTable("select * from Work where KSDate<=@KSDate order by KSDate desc", new SQLiteParameter("@KSDate", "2024-03-05 23:59:59")).Rows[0];
    Assert.Equal(file, Convert.ToString(work["sDataFile"]));
    DataRow sample = data.OpenQrySQLDataTable("select * from work_list").Rows[0];
    Assert.Equal(12.5, Convert.ToDouble(sample["VValue"]));
    Assert.Equal(0.5, Convert.ToDouble(sample["Ah"]));
    Assert.Equal(-99, Convert.ToDouble(sample["Wh"]));
    Assert.Equal(-99, Convert.ToDouble(sample["TValue"]));
    Assert.True(data.VisibleP_WL);
    Assert.Equal("NGIProject", data.GetXTCS("M_System"));
  }
}
