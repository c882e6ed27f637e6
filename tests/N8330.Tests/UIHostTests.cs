using System;
using System.Linq;
using CPubBattery.APIInstrument;
using CPubBattery.Host;
using DevExpress.XtraEditors;
using FenveDor;
using N8330.Host;
using N8330.UIHost;
using Xunit;

namespace N8330.Tests;

/// <summary>
/// The settings the module's dialogs write into the device registers. Queued commands (set V/I,
/// ON, OFF) run when the port's poll thread calls DoCmd; the tests call it in its place.
/// </summary>
public class UIHostTests {
  /// <summary>Power: mode 0 (6), then the queue writes range (44), V (8), I (9) and ON (7); kept per channel.</summary>
  [Fact]
  public void PowerDialog_WritesModeSetpointsRange_ThenStarts() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    env.Device.Registers.Put(1, 6, 1);
    var frm = new FormMFPower();
    ((IFormMF)frm).PutMF(TDevModeFunc.Power);
    frm.PutChl(page, null);
    TestEnv.Field<TextEdit>(frm, "edtSetV").Text = "5.5";
    TestEnv.Field<TextEdit>(frm, "edtSetA").Text = "200";
    TestEnv.Field<ComboBoxEdit>(frm, "cbbARange").SelectedIndex = 2;
    frm.Show();
    TestEnv.Field<SimpleButton>(frm, "btnOK").PerformClick();

    Assert.Equal(0u, env.Device.Registers.Get(1, 6));
    Assert.True(page.HostChl.FOwnerPort.DoCmd());
    Assert.Equal(5.5f, env.RegFloat(1, 8));
    Assert.Equal(200f, env.RegFloat(1, 9));
    Assert.Equal(3u, env.Device.Registers.Get(1, 44));
    Assert.Equal(1u, env.Device.Registers.Get(1, 7));
    Assert.Equal("5.5", page.INIMgr.ReadRegValue(8, ""));
    Assert.Equal(2, page.INIMgr.ReadRegValueInt(44, 0));
    Assert.Equal(0f, env.RegFloat(2, 8));
  }

  /// <summary>Sweep: mode 1 (6), V/I (8/9), range (44) and the sweep settings 61..65, then ON.</summary>
  [Fact]
  public void SweepDialog_WritesSweepRegisters_ThenStarts() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    var frm = new FormMFSweep();
    ((IFormMF)frm).PutMF(TDevModeFunc.Sweep);
    frm.PutChl(page, null);
    TestEnv.Field<TextEdit>(frm, "edtSetV").Text = "4";
    TestEnv.Field<TextEdit>(frm, "edtSetA").Text = "100";
    TestEnv.Field<ComboBoxEdit>(frm, "cbbARange").SelectedIndex = 1;
    TestEnv.Field<ComboBoxEdit>(frm, "cbbMode").SelectedIndex = 1;
    TestEnv.Field<TextEdit>(frm, "edtStepV").Text = "0.5";
    TestEnv.Field<TextEdit>(frm, "edtStepTime").Text = "100";
    TestEnv.Field<TextEdit>(frm, "edtPropV").Text = "1";
    TestEnv.Field<TextEdit>(frm, "edtStopRelayTime").Text = "200";
    frm.Show();
    TestEnv.Field<SimpleButton>(frm, "btnOK").PerformClick();

    Assert.Equal(1u, env.Device.Registers.Get(1, 6));
    Assert.Equal(4f, env.RegFloat(1, 8));
    Assert.Equal(100f, env.RegFloat(1, 9));
    Assert.Equal(1u, env.Device.Registers.Get(1, 44));
    Assert.Equal(1u, env.Device.Registers.Get(1, 61));
    Assert.Equal(0.5f, env.RegFloat(1, 62));
    Assert.Equal(100f, env.RegFloat(1, 63));
    Assert.Equal(1f, env.RegFloat(1, 64));
    Assert.Equal(200f, env.RegFloat(1, 65));
    page.HostChl.FOwnerPort.DoCmd();
    Assert.Equal(1u, env.Device.Registers.Get(1, 7));
  }

  /// <summary>ON/OFF: the selected channel alone (register 7), and every channel without the chooser.</summary>
  [Fact]
  public void OnOff_SelectedChannelThenAll() {
    using var env = new TestEnv();
    env.Connect();
    TChlPageList pages = env.Pages();
    THostPort port = pages[0].HostChl.FOwnerPort;
    var op = new THostPageOP();
    op.PutChl(pages[0]);
    op.PutON();
    port.DoCmd();
    Assert.Equal(1u, env.Device.Registers.Get(1, 7));

    op.PutChl(pages, false);
    op.PutOFF();
    port.DoCmd();
    Assert.Equal(0u, env.Device.Registers.Get(1, 7));
    Assert.Equal(0u, env.Device.Registers.Get(2, 7));
  }

  /// <summary>The chooser offers only the channels that ON or OFF can act on and returns the ticked ones.</summary>
  [Fact]
  public void ChooseChl_OffersByState_ReturnsTicked() {
    using var env = new TestEnv();
    env.Connect();
    TChlPageList pages = env.Pages();
    var on = new TRXTimeSlice() { IsON = true };
    on.PutDevID(pages[1].DevID);
    pages[1].DoCapData(on);
    var frm = new FormChooseChl();
    frm.LoadChl_OFF(pages, false);
    Assert.Equal(new[] { "CH1" }, frm.SrcChannel.Select(p => p.DevID.GetCaption()));
    frm = new FormChooseChl();
    frm.LoadChl_All(pages);
    TestEnv.Field<System.Windows.Forms.CheckedListBox>(frm, "lstList").SetItemChecked(0, false);
    frm.Show();
    TestEnv.Field<SimpleButton>(frm, "btnOK").PerformClick();
    Assert.True(frm.IsUpdate);
    var dest = new TChlPageList();
    frm.GetDestChl(dest);
    Assert.Equal(new[] { "CH2" }, dest.Select(p => p.DevID.GetCaption()));
  }

  /// <summary>Quick presets: a preset button sends its V/I/range to the selected channel and switches it on.</summary>
  [Fact]
  public void QuickPreset_SendsToSelectedChannel() {
    using var env = new TestEnv();
    env.Connect();
    TChlPageList pages = env.Pages();
    var quick = new FrameQuickMFPower();
    quick.InitList(pages);
    quick.PutSelectedChl("CH1");
    quick.List[0].Enabled = true;
    quick.List[0].SetV = 3;
    quick.List[0].SetA = 250;
    quick.List[0].SetRange = 1;
    TestEnv.Call(quick, "btnItem_Click", TestEnv.Field<SimpleButton[]>(quick, "FBtnList")[0], EventArgs.Empty);
    pages[0].HostChl.FOwnerPort.DoCmd();
    Assert.Equal(3f, env.RegFloat(1, 8));
    Assert.Equal(250f, env.RegFloat(1, 9));
    Assert.Equal(1u, env.Device.Registers.Get(1, 44));
    Assert.Equal(1u, env.Device.Registers.Get(1, 7));
    Assert.Equal(0f, env.RegFloat(2, 8));
  }

  /// <summary>
  /// Preset editing: edits stay in the dialog's copies until SaveList; the panel saves the presets
  /// to QuickMFPower.xml and a new panel reads them back.
  /// </summary>
  [Fact]
  public void QuickPresetConfig_EditsSavedAndReloaded() {
    using var env = new TestEnv();
    env.Connect();
    TChlPageList pages = env.Pages();
    var quick = new FrameQuickMFPower();
    var frm = new FormConfigQuickMFPower();
    frm.LoadRange(pages[0]);
    frm.LoadList(quick.List);
    TestEnv.Field<CheckEdit>(frm, "chkEnabled").Checked = true;
    TestEnv.Field<TextEdit>(frm, "edtSetV").Text = "2.5";
    TestEnv.Field<TextEdit>(frm, "edtSetA").Text = "300";
    TestEnv.Field<ComboBoxEdit>(frm, "cbbARange").SelectedIndex = 1;
    frm.Show();
    TestEnv.Field<SimpleButton>(frm, "btnOK").PerformClick();
    Assert.True(frm.IsUpdate);
    Assert.False(quick.List[0].Enabled);
    frm.SaveList(quick.List);
    TestEnv.Call(quick, "SaveFile");

    TQuickMFConfigItem item = new FrameQuickMFPower().List[0];
    Assert.True(item.Enabled);
    Assert.Equal(2.5, item.SetV);
    Assert.Equal(300, item.SetA);
    Assert.Equal(1, item.SetRange);
    Assert.Equal("---", quick.List[1].DTCaption());
  }

  /// <summary>Software settings: keep days, the ON-on-error choice and the data folder are saved.</summary>
  [Fact]
  public void ConfigSoftware_SavesSettings() {
    using var env = new TestEnv();
    var frm = new N8330.Config.FormConfigSoftware();
    TestEnv.Field<SpinEdit>(frm, "edtDataSaveDay").Value = 30;
    TestEnv.Field<ComboBoxEdit>(frm, "cbbTXErrChlON").SelectedIndex = 1;
    TestEnv.Field<TextEdit>(frm, "edtDirDataFile").Text = env.Dir;
    frm.Show();
    TestEnv.Field<SimpleButton>(frm, "btnOK").PerformClick();
    CPubBattery.Config.AfxAppConfig.LoadObj();
    Assert.Equal(30, CPubBattery.Config.AfxAppConfig.DataSaveDay);
    Assert.Equal(1, CPubBattery.Config.AfxAppConfig.TXErrChlON);
    Assert.Equal(env.Dir, CPubBattery.Config.AfxAppConfig.CustomDirData);
  }

  /// <summary>[Common] SHWX=1 is the build that selects several rows of the list.</summary>
  [Fact]
  public void ShwxSetting_ListTakesMultiSelection() {
    using var env = new TestEnv();
    env.Connect();
    var list = new FrameHostListView();
    list.InitList(env.Pages());
    Assert.False(list.MultiSelect);
    PublicSys.WriteIniStr("Common", "SHWX", "1");
    G_AppGlobal.LoadObj();
    list.InitList(env.Pages());
    Assert.True(list.MultiSelect);
    PublicSys.WriteIniStr("Common", "SHWX", "0");
    G_AppGlobal.LoadObj();
  }
}
