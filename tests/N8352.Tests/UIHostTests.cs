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
  private static void Set(Form AForm, string AName, string AText) {
    AForm.Controls.Find(AName, true)[0].Text = AText;
  }

  private static void ClickOK(Form AForm) {
    typeof(FormCustomMF).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(AForm, new object[] { null, EventArgs.Empty });
  }

  [Fact]
  public void PowerDialog_WritesSettingsModeAndOutput() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPage page = env.Page();
    env.Device.Registers.Put(1, 2002, 2);
    var op = new THostPageOP();
    FormCustomMF dlg = op.CreateDlgMF(NAPIConst_IntToDevFunc(1));
    Assert.IsType<FormMFPower>(dlg);
    dlg.PutChl(page, null);
    var range = (DevExpress.XtraEditors.ComboBoxEdit)dlg.Controls.Find("edtSet1", true)[0];
    Assert.Equal(new object[] { "0~100", "0~200", "0~1", "Auto" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<object>(range.Properties.Items)));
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
    Assert.Equal(0u, env.Device.Registers.Get(1, 2001));
    host.ChlList[0].ThreadFastOnOff();
    Assert.Equal(1u, env.Device.Registers.Get(1, 2001));
  }

  private static TDevModeFunc NAPIConst_IntToDevFunc(int AValue) {
    return N8352.APIInstrument.NAPIConst.IntToDevFunc(AValue);
  }

  [Fact]
  public void TestDelayAndProtect_WriteTheirRegisters_KeepMode() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Page();
    env.Device.Registers.Put(1, 2002, 5);
    var op = new THostPageOP();
    op.PutChl(page);

    var delay = new FormMFTestDelay();
    delay.PutChl(page, null);
    Set(delay, "edtSet1", "4");
    ClickOK(delay);
    Assert.Equal(4u, env.Device.Registers.Get(1, 2009));

    Assert.Null(op.CreateDlgDevOption(TDevPropFunc.Onther));
    FormMFDevProtect prot = op.CreateDlgDevOption(TDevPropFunc.Prop);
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
}
