namespace N6148.Tests;

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FenveDor;
using N6148.APIInstrument;
using N6148.Host;
using N6148.UIHost;
using Xunit;

/// <summary>
/// The settings the module's dialogs write into the device registers, opened as the main page's
/// buttons open them (THostPageOP).
/// </summary>
public class UIHostTests {
  private static void SetRows(Form AFrm, params string[] AValues) {
    for (int i = 0; i < AValues.Length; i++) AFrm.Controls.Find("edtSet" + (i + 1), true)[0].Text = AValues[i];
  }

  private static void ClickOK(Form AFrm) {
    TestEnv.Field<SimpleButton>(AFrm, "btnOK").PerformClick();
  }

  /// <summary>CC mode: the set value goes to register 11 and the saved settings, CC (1) to register 3, ON to 2.</summary>
  [Fact]
  public void ModeCC_WritesSetValueModeAndOn() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect());
    var op = new THostPageOP();
    op.PutChl(pages[1]);
    TestEnv.OnDialog<FormMFCC>(frm => { SetRows(frm, "2.5"); ClickOK(frm); });
    op.PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.CC));

    Assert.Equal(2.5f, env.RegFloat(2, 11));
    Assert.Equal(1u, env.Device.Registers.Get(2, 3));
    Assert.Equal(1u, env.Device.Registers.Get(2, 2));
    Assert.Equal("2.5", pages[1].ReadRegValue(11, ""));
    Assert.Equal(0u, env.Device.Registers.Get(1, 2));
  }

  /// <summary>
  /// OCP: the five settings go to 820..824 and OCP (100) to register 3; a poll in OCP mode reads
  /// the result (825..830) and the page shows it.
  /// </summary>
  [Fact]
  public void ModeOCP_WritesSettings_PolledResultIsShown() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPageList pages = TestEnv.Pages(host);
    var op = new THostPageOP();
    op.PutChl(pages[0]);
    TestEnv.OnDialog<FormMFOCP>(frm => { SetRows(frm, "1", "5", "100", "2", "0.5"); ClickOK(frm); });
    op.PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.OCP));
    Assert.Equal(new[] { 1f, 5f, 100f, 2f, 0.5f }, new[] { 820, 821, 822, 823, 824 }.Select(r => env.RegFloat(1, r)));
    Assert.Equal(100u, env.Device.Registers.Get(1, 3));

    env.Device.Registers.Put(1, 830, THostDevOCPState.CI);
    env.PutFloat(1, 825, 36.5f);
    env.PutFloat(1, 828, 250f);
    var got = TestEnv.RunForm(1, () => host.HostChannels[0].ReadData(DateTime.Now));
    pages[0].DoTestData((TRXTimeSlice)got[0].Data);
    string s1, s2;
    pages[0].DTRet(0, out s1, out s2);
    Assert.Equal("Cut-CUR", s2);
    pages[0].DTRet(1, out s1, out s2);
    Assert.Equal("最大功率", s1);
    Assert.StartsWith("36.500", s2);
    Assert.StartsWith("250", pages[0].DTRetToLine(4, false));
  }

  /// <summary>An empty field is refused with its label's name, and the dialog stays open.</summary>
  [Fact]
  public void ModeDialog_EmptyFieldIsRefusedByItsName() {
    string msg = null;
    var frm = new FormMFOCP();
    frm.Shown += (s, e) => {
      SetRows(frm, "1", "");
      var box = new Timer() { Interval = 100 };
      box.Tick += (s2, e2) => {
        Form b = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != frm && f.Visible);
        if (b == null) return;
        box.Stop();
        msg = TestEnv.Field<string>(b, "msgbox_text");
        b.Close();
      };
      box.Start();
      ClickOK(frm);
      Assert.True(frm.Visible);
      frm.Close();
    };
    frm.ShowDialog();
    Assert.Equal("截止电流[A]," + CPub.TAppPublic.C_Error, msg);
  }

  /// <summary>VonVoff: Von, Voff and the current go to 801, 802, 805 and mode 108 to register 3.</summary>
  [Fact]
  public void ModeVon_WritesVonVoffAndMode() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect());
    var op = new THostPageOP();
    op.PutChl(pages[0]);
    TestEnv.OnDialog<FormMFVon>(frm => { SetRows(frm, "10", "8", "3"); ClickOK(frm); });
    op.PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.Von));
    Assert.Equal(new[] { 10f, 8f, 3f }, new[] { 801, 802, 805 }.Select(r => env.RegFloat(1, r)));
    Assert.Equal(108u, env.Device.Registers.Get(1, 3));
  }

  /// <summary>Protection: OCP/OVP/OPP go to 152/151/150 of each chosen channel; mode and ON stay.</summary>
  [Fact]
  public void Protection_WritesLimitsToChosenChannels() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect());
    var op = new THostPageOP();
    op.PutChl(pages);
    TestEnv.OnDialog<FormChooseChl>(frm => {
      TestEnv.OnDialog<FormMFDevProtect>(dlg => { SetRows(dlg, "20", "60", "300"); ClickOK(dlg); });
      ClickOK(frm);
    });
    op.PutDevOption(0);
    for (int sys = 1; sys <= 2; sys++) {
      Assert.Equal(new[] { 20f, 60f, 300f }, new[] { 152, 151, 150 }.Select(r => env.RegFloat(sys, r)));
      Assert.Equal(1u, env.Device.Registers.Get(sys, 3));
      Assert.Equal(0u, env.Device.Registers.Get(sys, 2));
    }
  }

  /// <summary>
  /// All ON offers the channels that are off, all OFF those that are on (as last polled); an
  /// unchecked channel is left as it is.
  /// </summary>
  [Fact]
  public void AllOnOff_SwitchesTheChosenChannels() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPageList pages = TestEnv.Pages(host);
    var op = new THostPageOP();
    op.PutChl(pages);
    TestEnv.OnDialog<FormChooseChl>(frm => ClickOK(frm));
    op.PutON();
    Assert.Equal(1u, env.Device.Registers.Get(1, 2));
    Assert.Equal(1u, env.Device.Registers.Get(2, 2));

    var got = TestEnv.RunForm(2, () => { host.HostChannels[0].ReadData(DateTime.Now); host.HostChannels[1].ReadData(DateTime.Now); });
    foreach (var msg in got) pages.FindItem(((TRXTimeSlice)msg.Data).DevID).DoTestData((TRXTimeSlice)msg.Data);
    TestEnv.OnDialog<FormChooseChl>(frm => {
      var lst = TestEnv.Field<CheckedListBox>(frm, "lstList");
      Assert.Equal(2, lst.Items.Count);
      lst.SetItemChecked(0, false);
      ClickOK(frm);
    });
    op.PutOFF();
    Assert.Equal(1u, env.Device.Registers.Get(1, 2));
    Assert.Equal(0u, env.Device.Registers.Get(2, 2));
  }

  /// <summary>
  /// Channel config: a new name and a disabled channel are saved to MCConfigChl; the next connect
  /// builds the disabled channel without enabling it, and UpdateChlName renames a connected one.
  /// </summary>
  [Fact]
  public void ConfigChl_SavesNamesAndEnabled_HostReadsThem() {
    using var env = new TestEnv();
    env.Configure();
    var frm = new N6148.Config.FormConfigChl();
    var table = (DataTable)TestEnv.Field<GridControl>(frm, "grdList").DataSource;
    Assert.Equal(2, table.Rows.Count);
    table.Rows[0]["CCol_Enabled"] = false;
    table.Rows[1]["CCol_BName"] = "Load2";
    frm.Show();
    ClickOK(frm);
    Assert.True(frm.IsUpdate);

    string hint;
    THostObj host = G_AppGlobal.AfxHostObj;
    host.Connect(out hint);
    Assert.False(host.HostChannels[0].Enabled);
    Assert.Equal("Load2", host.HostChannels[1].DevID.GetCaption());
    frm = new N6148.Config.FormConfigChl();
    ((DataTable)TestEnv.Field<GridControl>(frm, "grdList").DataSource).Rows[1]["CCol_BName"] = "Bank";
    frm.Show();
    ClickOK(frm);
    host.UpdateChlName();
    Assert.Equal("Bank", host.HostChannels[1].DevID.GetCaption());
  }
}
