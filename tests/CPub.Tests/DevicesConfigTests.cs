namespace CPub.Tests;

using System;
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

  private static TN8KCard Card(int ATXMode, string AHost, int APort, string ACom, int ABoud, int ASysID) {
    TN8KCard card = new TN8KCard { TXMode = ATXMode, LanIP = AHost, LanPort = APort, ComName = ACom, ComBoudrate = ABoud, SysID = ASysID };
    card.AddNode();
    return card;
  }

  [Fact]
  public void SaveDBList_WritesEachPortOnce() {
    TestEnv.CreateDB(FEnv.PathOf("MgrMeasure.db"),
      "CREATE TABLE [MC8K] ([NID] VARCHAR(50))",
      "CREATE TABLE [MC8KChl] ([ChlNID] VARCHAR(50))",
      "CREATE TABLE [MC8KIP] ([LanHost] VARCHAR(50), [LanPort] INTEGER, [DevLX] VARCHAR(50), [DevLXID] INTEGER)",
      "insert into MC8K (NID) values ('gone')",
      "insert into MC8KIP (LanHost,LanPort) values ('gone',1)");
    Assert.True(G_DBMain.AfxdmDBMain.ConnDB(FEnv.PathOf("MgrMeasure.db")));

    TCustomDevicesConfig cfg = new TCustomDevicesConfig();
    cfg.CardList.Add(Card(0, "127.0.0.1", 7000, "", 0, 1));
    cfg.CardList.Add(Card(0, "127.0.0.1", 7000, "", 0, 2));
    cfg.CardList.Add(Card(1, "", 0, "COM3", 9600, 3));
    cfg.SaveDBList();

    TDmDBMain db = G_DBMain.AfxdmDBMain;
    Assert.Equal(0, db.QueryRecordCount("select * from MC8K"));
    Assert.Equal(2, db.QueryRecordCount("select * from MC8KIP"));
    Assert.Equal(1, db.QueryRecordCount("select * from MC8KIP where LanHost='127.0.0.1' and LanPort=7000"));
    Assert.Equal(1, db.QueryRecordCount("select * from MC8KIP where LanHost='COM3' and LanPort=9600"));
  }

  [Fact]
  public void ParseProgVer_ReadsTheThreeVersionLayouts() {
    Assert.Equal(1.5, TFuncDevicesConfig.ParseProgVer("N8000_H1.000S1.500D"));
    Assert.Equal(2.1, TFuncDevicesConfig.ParseProgVer("#N8000_S2.1.7#"));
    Assert.Equal(0, TFuncDevicesConfig.ParseProgVer(""));
    Assert.Equal(0, TFuncDevicesConfig.ParseProgVer("nothing"));
  }
}
