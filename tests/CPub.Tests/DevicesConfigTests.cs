/*
 * Checks how TCustomDevicesConfig saves cards to MgrMeasure.db and how TFuncDevicesConfig reads
 * program versions. Each test gets its own TestEnv, disposed after it. The save test builds bare
 * device tables that already hold rows, connects the shared G_DBMain database to them, saves three
 * cards and reads back what remains.
 */
namespace CPub.Tests;

using System;
using System.Data;
using System.Linq;
using FenveDor;
using Xunit;

/// <summary>
/// Device setup: TCustomDevicesConfig replaces MC8K/MC8KChl/MC8KIP as a whole, each address once.
/// </summary>
[Collection("AppPath")]
public class DevicesConfigTests : IDisposable {
  private readonly TestEnv FEnv = new TestEnv();

  public void Dispose() {
    FEnv.Dispose();
  }

  /// <summary>
  /// Builds a card from its link settings and calls AddNode on it once before it is saved.
  /// </summary>
  private static TN8KCard Card(int ATXMode, string AHost, int APort, string ACom, int ABoud, int ASysID) {
    TN8KCard card = new TN8KCard { TXMode = ATXMode, LanIP = AHost, LanPort = APort, ComName = ACom, ComBoudrate = ABoud, SysID = ASysID };
    card.AddNode();
    return card;
  }

  [Fact]
  public void SaveDBList_WritesEachPortOnce() {
    // Both pre-filled rows must be gone after the save, which shows that saving replaces the
    // tables rather than adding to them.
    TestEnv.CreateDB(FEnv.PathOf("MgrMeasure.db"),
      "CREATE TABLE [MC8K] ([NID] VARCHAR(50))",
      "CREATE TABLE [MC8KChl] ([ChlNID] VARCHAR(50))",
      "CREATE TABLE [MC8KIP] ([LanHost] VARCHAR(50), [LanPort] INTEGER, [DevLX] VARCHAR(50), [DevLXID] INTEGER)",
      "insert into MC8K default values",
      "insert into MC8KIP default values");
    Assert.True(G_DBMain.AfxdmDBMain.ConnDB(FEnv.PathOf("MgrMeasure.db")));

    TCustomDevicesConfig cfg = new TCustomDevicesConfig();
    cfg.CardList.Add(Card(0, "127.0.0.1", 7000, "", 0, 1));
    cfg.CardList.Add(Card(0, "127.0.0.1", 7000, "", 0, 2));
    cfg.CardList.Add(Card(1, "", 0, "COM3", 9600, 3));
    cfg.SaveDBList();

    TDmDBMain db = G_DBMain.AfxdmDBMain;
    Assert.Equal(0, db.QueryRecordCount("select * from MC8K"));
    Assert.Equal(new[] { "127.0.0.1:7000", "COM3:9600" }, db.OpenQrySQLDataTable("select * from MC8KIP").Rows.Cast<DataRow>().Select(r => r["LanHost"] + ":" + r["LanPort"]));
  }

  [Fact]
  public void ParseProgVer_ReadsTheThreeVersionLayouts() {
    // A version comes from the number after S: "S1.500" gives 1.5, and "S2.1.7" gives 2.1 (major
    // and minor only). A string with no version gives 0.
    Assert.Equal(1.5, TFuncDevicesConfig.ParseProgVer("N8000_H1.000S1.500D"));
    Assert.Equal(2.1, TFuncDevicesConfig.ParseProgVer("#N8000_S2.1.7#"));
    Assert.Equal(0, TFuncDevicesConfig.ParseProgVer(""));
    Assert.Equal(0, TFuncDevicesConfig.ParseProgVer("nothing"));
  }
}
