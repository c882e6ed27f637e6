using System;
using System.Reflection;
using System.Windows.Forms;
using CPubBattery.APIInstrument;
using N9000.Host;
using N9000.UIHost;
using N9000.UIHost.NB101;
using Xunit;

namespace N9000.Tests;

/// <summary>
/// The NB101 page's dialogs as THostPageOP creates them: OK switches the mode (2002), writes the
/// rows' registers and, with "ON" ticked, the output (2001 through the polling side's fast switch).
/// </summary>
public class UIHostTests {
  private static void Set(Form AForm, string AName, string AText) {
    AForm.Controls.Find(AName, true)[0].Text = AText;
  }

  private static void ClickOK(Form AForm) {
    typeof(FormCustomMF).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(AForm, new object[] { null, EventArgs.Empty });
  }

  /// <summary>
  /// The side buttons switch the main page's tabs; NB103's, shown when an NB103 channel is
  /// connected, has no host page, so its tab opens empty. The NB101 page creates the WPF card
  /// view, which Mono cannot load, so the frame holds its tabs and two pages only.
  /// </summary>
  [Fact]
  public void PageButtons_NB103OpensItsTab() {
    var fra = (FrameMPage)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FrameMPage));
    GC.SuppressFinalize(fra);
    var tabs = new DevExpress.XtraTab.XtraTabControl();
    for (int i = 0; i < 3; i++) tabs.TabPages.Add();
    typeof(FrameMPage).GetField("pgcPages", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fra, tabs);
    typeof(FrameMPage).GetField("FFraPageList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fra, new System.Collections.Generic.List<FrameCustomHostPageMain> { null, null });
    typeof(FrameMPage).GetMethod("btnPageNB101_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fra, new object[] { new DevExpress.XtraEditors.SimpleButton() { Tag = 2 }, EventArgs.Empty });
    Assert.Equal(2, tabs.SelectedTabPageIndex);
  }

  [Fact]
  public void PowerDialog_WritesSettingsModeAndOutput() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPageNB101 page = env.Page();
    env.Device.Registers.Put(1, 2002, 2);
    var dlg = new FormMFPower();
    dlg.PutMF(N8352.APIInstrument.NAPIConst.IntToDevFunc(1));
    dlg.PutChl(page, null);
    dlg.Show();
    var range = (DevExpress.XtraEditors.ComboBoxEdit)dlg.Controls.Find("cbbRange", true)[0];
    Assert.Equal(new object[] { "0~30", "0~1", "Auto" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<object>(range.Properties.Items)));
    range.SelectedIndex = 1;
    Set(dlg, "edtSetV", "4.2");
    Set(dlg, "edtSetAOut", "3");
    Set(dlg, "edtSetAIn", "2");
    ((DevExpress.XtraEditors.CheckEdit)dlg.Controls.Find("chkON", true)[0]).Checked = true;
    ClickOK(dlg);

    Assert.Equal(4.2f, env.RegFloat(2004));
    Assert.Equal(2u, env.Device.Registers.Get(1, 2204));
    Assert.Equal(3f, env.RegFloat(2005));
    Assert.Equal(2f, env.RegFloat(2006));
    Assert.Equal(1u, env.Device.Registers.Get(1, 2002));
    Assert.Equal("4.2", page.INIMgr.ReadRegValue(2004, ""));
    env.Device.Registers.Put(1, 2001, 0);
    ((THostChlNB101)host.ChlList[0]).ThreadFastOnOff();
    Assert.Equal(1u, env.Device.Registers.Get(1, 2001));
  }

  /// <summary>
  /// Quick start of SEQ on one channel: the mode (2002) and the SEQ run flag (1277) are written at
  /// once, the output goes on through the fast switch; batch OFF switches it off the same way.
  /// </summary>
  [Fact]
  public void QuickStartSEQ_WritesModeAndRunFlag_BatchOffStops() {
    using var env = new TestEnv();
    THostChlNB101 chl = (THostChlNB101)env.Connect().ChlList[0];
    TChlPageNB101 page = env.Page();
    env.Device.Registers.Put(1, 2001, 0);
    var op = new THostPageOP();
    op.PutChl(page);
    op.PutQSStart((int)TDevModeFunc.SEQ);
    Assert.Equal(4u, env.Device.Registers.Get(1, 2002));
    Assert.Equal(1u, env.Device.Registers.Get(1, 1277));
    chl.ThreadFastOnOff();
    Assert.Equal(1u, env.Device.Registers.Get(1, 2001));

    op.PutOFF();
    chl.ThreadFastOnOff();
    Assert.Equal(0u, env.Device.Registers.Get(1, 2001));
  }

  /// <summary>
  /// The SEQ dialog writes the step count and each step's number and values to the SEQ block.
  /// </summary>
  [Fact]
  public void SEQDialog_WritesSteps() {
    using var env = new TestEnv();
    env.Connect();
    TChlPageNB101 page = env.Page();
    var dlg = new UIHost.NB101.SEQ.FormMgrSEQ();
    dlg.PutChl(page, null);
    dlg.Steps.Add(new UIHost.NB101.SEQ.TSEQStepItem() { SetV = 3.6, SetA = 1, SetA2 = 0.5, SetR = 20, OnTime = 2 });
    dlg.Steps.Add(new UIHost.NB101.SEQ.TSEQStepItem() { SetV = 4.1, SetA = 2, SetA2 = 1, SetR = 10, OnTime = 5 });
    Assert.True(dlg.WriteSEQ(page, out string err), err);
    Assert.Equal(2u, env.Device.Registers.Get(1, 1263));
    Assert.Equal(2u, env.Device.Registers.Get(1, 1265));
    Assert.Equal(4.1f, env.RegFloat(1266));
    Assert.Equal(5f, env.RegFloat(1269));
  }
}
