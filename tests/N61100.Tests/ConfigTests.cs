/*
 * Drives the module's settings dialogs and SEQ manager through private fields and handlers reached
 * by reflection, then checks where their data lands. Each test builds a TestEnv, which sets aside
 * Option.ini and Data.fmdb and starts the loopback device. The settings tests read Option.ini back
 * through PublicSys or AfxAppConfig, while the SEQ and device tests read the device's registers or
 * connect the host.
 */
using DevExpress.XtraEditors;
using FenveDor;
using N61100.Config;
using N61100.Host;
using N61100.UIHost;
using N61100.UIHost.SEQ;
using Xunit;

namespace N61100.Tests;

/// <summary>
/// The software and advanced configuration dialogs save to Option.ini, read back by AfxAppConfig;
/// the SEQ manager writes its files to the device's SEQ registers.
/// </summary>
public class ConfigTests {
  [Fact]
  public void ConfigSoftware_OK_SavesSettingsToIni() {
    using var env = new TestEnv();
    G_AppGlobal.LoadObj();
    var dlg = new FormConfigSoftware();
    TestEnv.Field<SpinEdit>(dlg, "edtDataSaveDay").Value = 30;
    TestEnv.Field<ComboBoxEdit>(dlg, "cbbTXErrChlON").SelectedIndex = 1;
    TestEnv.Field<TextEdit>(dlg, "edtDirDataFile").Text = env.Dir;
    // Call invokes the private handler with the dialog as sender and EventArgs.Empty, as a button
    // click would.
    TestEnv.Call(dlg, "btnOK_Click");
    Assert.True(dlg.IsUpdate);
    Assert.Equal(1, PublicSys.ReadIniInt("Config", "TXErrChlON", 0));
    // DataSaveDay and CustomDirData are only checked after LoadObj re-reads the saved file.
    AfxAppConfig.LoadObj();
    Assert.Equal(30, AfxAppConfig.DataSaveDay);
    Assert.Equal(env.Dir, AfxAppConfig.CustomDirData);
  }

  /// <summary>One-key ON/OFF and multi-port are kept in Option.ini for the next start.</summary>
  [Fact]
  public void ConfigAdv_OK_SavesOneKeyAndMultiPort() {
    using var env = new TestEnv();
    G_AppGlobal.LoadObj();
    var dlg = new FormConfigAdv();
    TestEnv.Field<CheckEdit>(dlg, "chkOnekeyONOFF").Checked = true;
    TestEnv.Field<CheckEdit>(dlg, "chkEnabledMultiPort").Checked = true;
    TestEnv.Call(dlg, "btnOK_Click");
    Assert.True(AfxAppConfig.GetOneKeyON());
    Assert.Equal(1, PublicSys.ReadIniInt("Common", "MultiPort", 0));
    AfxAppConfig.PutOneKeyON(false);
    Assert.False(AfxAppConfig.GetOneKeyON());
  }

  [Fact]
  public void MgrSEQ_WritesFilesAndStepsToDevice() {
    using var env = new TestEnv();
    TChlPage page = TestEnv.Pages(env.Connect())[0];
    var dlg = new FormMgrSEQ();
    dlg.PutChl(page, null);
    TSEQMgr mgr = TestEnv.Field<TSEQMgr>(dlg, "FMgr");
    TSEQStepItem step = mgr.List[9].AddItem();
    step.ModeFunc = TSEQ_MF.CVH;
    step.SetValue = 6.5;
    mgr.List[9].Config.RunCount = 3;
    var args = new object[] { page, null };
    // WriteSEQ is private, so reflection invokes it with the page and a null second argument; it
    // must return true.
    Assert.True((bool)typeof(FormMgrSEQ).GetMethod("WriteSEQ", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dlg, args));
    Assert.Equal(3u, env.Device.Registers.Get(1, 204));
    Assert.Equal((uint)TSEQ_MF.CVH, env.Device.Registers.Get(1, 208));
    // RegFloat reinterprets the register's 32 bits as a float, so 6.5 must come back exactly.
    Assert.Equal(6.5f, env.RegFloat(210));
    Assert.Equal(1u, env.Device.Registers.Get(1, 202));
  }

  /// <summary>Device configuration reads the card's limits (751..761) and saves the tables Connect reads.</summary>
  [Fact]
  public void DevicesConfig_ReadsLimits_SavesTablesHostConnects() {
    using var env = new TestEnv();
    var card = new CPub.TN8KCard() { TXMode = 0, LanIP = "127.0.0.1", LanPort = env.Port, SysID = 1 };
    var cfg = new TDevicesConfig();
    // ReadInfoV2 queries the loopback device, whose register file yields 150, 40 and 600 for the
    // card.
    cfg.ReadInfoV2(card);
    Assert.Equal(150, card.M_V);
    Assert.Equal(40, card.M_I);
    Assert.Equal(600, card.RatedP);
    cfg.CardList.Add(card);
    cfg.SaveDBList();
    // Storing the host in env lets Dispose stop, disconnect and free it.
    env.Host = G_AppGlobal.AfxHostObj;
    string hint;
    env.Host.Connect(out hint);
    Assert.True(env.Host.Connected, hint);
    Assert.Single(env.Host.ChlList);
  }
}
