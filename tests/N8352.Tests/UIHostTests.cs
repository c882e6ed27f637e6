/*
 * Tests for the channel page's dialogs. Each test builds its own TestEnv, connects the host and
 * takes the first channel's page. It then gets a dialog from THostPageOP or constructs one
 * directly, fills its controls by name and runs the OK handler through reflection. Finally it
 * reads unit 1's registers on the loopback device, using RegFloat for values stored as float bits.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using CPubBattery.APIInstrument;
using N8352.Host;
using N8352.UIHost;
using Xunit;

namespace N8352.Tests;

/// <summary>
/// The channel page's dialogs as THostPageOP creates them: OK writes the rows' registers, the
/// mode (2002) and, with "ON" ticked, the output (2001 through the polling side's fast switch).
/// </summary>
public class UIHostTests {
  /// <summary>
  /// Searches nested controls too and takes the first match; a missing name throws on the [0]
  /// index.
  /// </summary>
  private static void Set(Form AForm, string AName, string AText) {
    AForm.Controls.Find(AName, true)[0].Text = AText;
  }

  private static void ClickOK(Form AForm) {
    // The handler is looked up on the base FormCustomMF, so this one call serves every derived
    // dialog.
    typeof(FormCustomMF).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(AForm, new object[] { null, EventArgs.Empty });
  }

  [Fact]
  public void PowerDialog_WritesSettingsModeAndOutput() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPage page = env.Page();
    // Mode 2 is put first so that the later check of 1 in 2002 shows OK switched the mode.
    env.Device.Registers.Put(1, 2002, 2);
    var op = new THostPageOP();
    FormCustomMF dlg = op.CreateDlgMF(NAPIConst_IntToDevFunc(1));
    Assert.IsType<FormMFPower>(dlg);
    dlg.PutChl(page, null);
    var range = (DevExpress.XtraEditors.ComboBoxEdit)dlg.Controls.Find("edtSet1", true)[0];
    Assert.Equal(new object[] { "0~100", "0~200", "0~1", "Auto" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<object>(range.Properties.Items)));
    // Index 1 picks "0~200", and the check on 2204 expects 1, the index, not the text.
    range.SelectedIndex = 1;
    Set(dlg, "edtSet2", "24");
    Set(dlg, "edtSet3", "5");
    Set(dlg, "edtSet4", "3");
    ((CheckBox)dlg.Controls.Find("chkON", true)[0]).Checked = true;
    ClickOK(dlg);

    Assert.Equal(1u, env.Device.Registers.Get(1, 2204));
    Assert.Equal(24f, env.RegFloat(2004));
    Assert.Equal(5f, env.RegFloat(2005));
    Assert.Equal(3f, env.RegFloat(2006));
    Assert.Equal(1u, env.Device.Registers.Get(1, 2002));
    Assert.Equal("24", page.INIMgr.ReadRegValue(2004, ""));
    // OK alone leaves the output at 0; it goes on only when the channel's ThreadFastOnOff runs on
    // the next line.
    Assert.Equal(0u, env.Device.Registers.Get(1, 2001));
    host.ChlList[0].ThreadFastOnOff();
    Assert.Equal(1u, env.Device.Registers.Get(1, 2001));
  }

  /// <summary>
  /// Maps the int to TDevModeFunc through N8352's own NAPIConst.
  /// </summary>
  private static TDevModeFunc NAPIConst_IntToDevFunc(int AValue) {
    return N8352.APIInstrument.NAPIConst.IntToDevFunc(AValue);
  }

  [Fact]
  public void TestDelayAndProtect_WriteTheirRegisters_KeepMode() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Page();
    // Mode 5 is put first so the last check can show that neither the delay nor the protection
    // dialog touches 2002.
    env.Device.Registers.Put(1, 2002, 5);
    var op = new THostPageOP();
    // The page is handed to the op before CreateDlgDevOption is called on it.
    op.PutChl(page);

    // This dialog is constructed directly, not through the op.
    var delay = new FormMFTestDelay();
    delay.PutChl(page, null);
    Set(delay, "edtSet1", "4");
    ClickOK(delay);
    Assert.Equal(4u, env.Device.Registers.Get(1, 2009));

    FormCustomMF prot = op.CreateDlgDevOption(TDevPropFunc.Prop);
    Assert.IsType<FormMFDevProtect>(prot);
    prot.PutChl(page, null);
    Set(prot, "edtSet1", "61");
    Set(prot, "edtSet2", "101");
    Set(prot, "edtSet3", "6100");
    ClickOK(prot);
    Assert.Equal(61f, env.RegFloat(100));
    Assert.Equal(101f, env.RegFloat(101));
    Assert.Equal(6100f, env.RegFloat(102));
    Assert.Equal(5u, env.Device.Registers.Get(1, 2002));
  }

  /// <summary>
  /// Each inner array becomes one grid row, with its cells in column order. The mode goes through
  /// int and IntToDevFunc, like the int the page passes.
  /// </summary>
  private static FormCustomMF OpenMF(TestEnv env, TDevModeFunc AMF, params object[][] ASteps) {
    FormCustomMF dlg = new THostPageOP().CreateDlgMF(NAPIConst_IntToDevFunc((int)AMF));
    dlg.PutChl(env.Page(), null);
    var grid = (DataGridView)dlg.Controls.Find("grdSteps", true)[0];
    foreach (object[] LStep in ASteps) grid.Rows.Add(LStep);
    return dlg;
  }

  [Fact]
  public void SEQDialog_WritesStepTableAndMode() {
    using var env = new TestEnv();
    env.Connect();
    // With two rows, 1263 and 1265 both read 2, and 1266 to 1270 end up holding the second row's
    // five values.
    FormCustomMF dlg = OpenMF(env, TDevModeFunc.mfSEQ, new object[] { "12", "2", "50", "10", "1" }, new object[] { "13", "3", "60", "20", "1.5" });
    Assert.IsType<N8352.UIHost.SEQ.FormMgrSEQ>(dlg);
    ClickOK(dlg);
    Assert.Equal(2u, env.Device.Registers.Get(1, 1263));
    Assert.Equal(2u, env.Device.Registers.Get(1, 1265));
    Assert.Equal(new[] { 13f, 3f, 60f, 20f, 1.5f }, new[] { env.RegFloat(1266), env.RegFloat(1267), env.RegFloat(1268), env.RegFloat(1269), env.RegFloat(1270) });
    Assert.Equal(4u, env.Device.Registers.Get(1, 2002));
  }

  [Fact]
  public void SOCDialog_WritesFileInitVStepsAndMode() {
    using var env = new TestEnv();
    env.Connect();
    // The fifth cell "x" is not a number and shows up as 0 in register 1259.
    FormCustomMF dlg = OpenMF(env, TDevModeFunc.mfSOC, new object[] { "10", "3.7", "20", "2", "x" });
    Assert.IsType<N8352.UIHost.SOC.FormMgrSOC>(dlg);
    Set(dlg, "edtSet1", "3");
    Set(dlg, "edtSet2", "3.6");
    ClickOK(dlg);
    Assert.Equal(3u, env.Device.Registers.Get(1, 1249));
    Assert.Equal(1u, env.Device.Registers.Get(1, 1250));
    Assert.Equal(3.6f, env.RegFloat(1284));
    Assert.Equal(1u, env.Device.Registers.Get(1, 1252));
    Assert.Equal(new[] { 10f, 3.7f, 20f, 2f, 0f }, new[] { env.RegFloat(1253), env.RegFloat(1254), env.RegFloat(1255), env.RegFloat(1258), env.RegFloat(1259) });
    Assert.Equal(3u, env.Device.Registers.Get(1, 2002));
  }

  [Fact]
  public void OtherOptionsDialog_ShowsTheChannelsBoardValues() {
    using var env = new TestEnv();
    env.Connect();
    var op = new THostPageOP();
    FormCustomMF dlg = op.CreateDlgDevOption(TDevPropFunc.pfDevOther);
    Assert.IsType<FormMFDevOnther>(dlg);
    dlg.PutChl(env.Page(), null);
    var items = ((ListView)dlg.Controls.Find("lvParams", true)[0]).Items;
    var values = new System.Collections.Generic.List<string>();
    foreach (ListViewItem LItem in items) values.Add(LItem.SubItems[1].Text);
    // Item 0 is skipped. Items 1 to 6 follow the card's SysID and 60 V / 100 A / 6000 W ratings,
    // and end with the range list joined by "; ".
    Assert.Equal(new[] { "1", "1.120", "60", "100", "6000", "0~100; 0~200; 0~1; Auto" }, values.GetRange(1, 6).ToArray());
  }
}
