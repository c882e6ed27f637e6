namespace CPub.Tests;

using System;
using CPub.Host;
using FenveDor;
using Xunit;

/// <summary>
/// The channel-page classes the modules share: register values kept in Option.ini, and the
/// countdown that clears a channel's communication error.
/// </summary>
[Collection("AppPath")]
public class ChlPageTests : IDisposable {
  private readonly TestEnv FEnv = new TestEnv();

  /// <summary>A channel page as 017 and 020 derive it.</summary>
  private class TChlPage : TPubChlPage {
    public int ClearCount;

    public override TDevID DevID {
      get { return TDevID.MakeDevID("LAN_1_7"); }
    }

    public override void ClearTXErr() {
      ClearCount++;
    }
  }

  public void Dispose() {
    FEnv.Dispose();
  }

  [Fact]
  public void INIMgr_WritesRegisterValues_UnderTheChannelNID_AndReadsThemBack() {
    TPubChlPageINI_V2 ini = new TPubChlPageINI_V2();
    ini.PutChlPage(new TChlPage());

    ini.WriteRegValue(10010, 1);
    ini.WriteRegValue(20, 1.25m);
    ini.WriteRegValue(21, "12.5");
    ini.WriteRegValue(22, 0.75);

    Assert.Equal(1, ini.ReadRegValueInt(10010, 0));
    Assert.Equal(1.25m, ini.ReadRegValue(20, 0m));
    Assert.Equal("12.5", ini.ReadRegValue(21, "0"));
    Assert.Equal(0.75, ini.ReadRegValueFloat(22, 0));
    Assert.Equal("1", PublicSys.ReadIniStr("LAN_1_7", "10010", ""));
    // A register never written gives the caller's default.
    Assert.Equal("10", ini.ReadRegValue(23, "10"));
    Assert.Equal(2, ini.ReadRegValueInt(23, 2));
  }

  [Fact]
  public void INIMgr_OwnerWithoutDevID_Throws() {
    TPubChlPageINI_V2 ini = new TPubChlPageINI_V2();
    ini.PutChlPage(new object());

    Assert.ThrowsAny<Exception>(() => ini.ReadRegValueInt(1, 0));
  }

  [Fact]
  public void TXErr_CountsDownWhileTheChannelWarns_ThenClearsTheError() {
    TChlPage chl = new TChlPage();
    TPubChlPageTXErr err = new TPubChlPageTXErr();
    err.PutOwner(chl);
    chl.AddZTOption(TPubChlPageZTOptions.ZT_WARNING);
    Assert.True(chl.IsTXError);

    for (int i = 0; i < 8; i++) {
      err.Listener();
    }
    Assert.True(err.Enabled);
    Assert.Equal("等待自动连接 2", err.ShowWaitTime());
    Assert.Equal(0, chl.ClearCount);

    err.Listener();
    Assert.Equal(1, chl.ClearCount);

    // Still warning: the countdown starts again from the top.
    for (int i = 0; i < 8; i++) {
      err.Listener();
    }
    Assert.Equal(1, chl.ClearCount);
  }

  [Fact]
  public void TXErr_WarningGoneBeforeTheEnd_StopsTheCountdown() {
    TChlPage chl = new TChlPage();
    TPubChlPageTXErr err = new TPubChlPageTXErr();
    err.PutOwner(chl);
    chl.AddZTOption(TPubChlPageZTOptions.czTXError);
    err.Listener();
    err.Listener();

    // Data arriving again removes the error flag under the other module's name.
    chl.RemoveZTOption(TPubChlPageZTOptions.ZT_WARNING);
    for (int i = 0; i < 12; i++) {
      err.Listener();
    }

    Assert.False(chl.IsWarning);
    Assert.False(err.Enabled);
    Assert.Equal("", err.ShowWaitTime());
    Assert.Equal(0, chl.ClearCount);
  }
}
