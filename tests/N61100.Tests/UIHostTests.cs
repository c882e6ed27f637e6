using System.Linq;
using CPubN611.APIInstrument;
using N61100.Host;
using N61100.UIHost;
using Xunit;

namespace N61100.Tests;

/// <summary>
/// The mode dialogs as THostPageOP.CreateDlgMF opens them: the values shown come from the
/// device's registers, OK writes them back with the mode (register 3).
/// </summary>
public class UIHostTests {
  [Fact]
  public void ModeDialogCC_ReadsDevice_OKWritesSetValueAndMode() {
    using var env = new TestEnv();
    env.Device.Registers.Put(1, 3, 2);
    env.PutFloat(11, 3.25f);
    env.PutFloat(13, 1.0f);
    env.PutFloat(14, 1.0f);
    THostObj host = env.Connect();
    TChlPage page = TestEnv.Pages(host)[0];

    var op = new THostPageOP();
    var dlg = (IFormMF)typeof(THostPageOP).GetMethod("CreateDlgMF", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
      .Invoke(op, new object[] { TDevModeFunc.CC, false });
    var form = Assert.IsType<FormMFCC>(dlg);
    dlg.PutChl(page, null);
    var edtSetVal = TestEnv.Field<DevExpress.XtraEditors.TextEdit>(form, "edtSetVal");
    Assert.Equal(3.25, double.Parse(edtSetVal.Text), 3);
    edtSetVal.Text = "2.5";
    TestEnv.Call(form, "btnOK_Click");

    Assert.True(form.IsUpdate);
    Assert.Equal(2.5f, env.RegFloat(11));
    Assert.Equal(1u, env.Device.Registers.Get(1, 3));
  }

  /// <summary>
  /// A voltage or resistance set value read from the device is shown with that quantity's
  /// decimals (2 and 1 here), not the current's 3: FormMFCC in CV, FormMFCVCC in CRCC.
  /// </summary>
  [Theory]
  [InlineData(TDevModeFunc.CV, 21, "12.35")]
  [InlineData(TDevModeFunc.CRCC, 350, "12.3")]
  public void ModeDialog_SetValueShownWithItsQuantitysDecimals(TDevModeFunc AMF, int ASetReg, string AShown) {
    using var env = new TestEnv();
    env.PutFloat(ASetReg, 12.345f);
    TChlPage page = TestEnv.Pages(env.Connect())[0];
    var dlg = (IFormMF)typeof(THostPageOP).GetMethod("CreateDlgMF", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
      .Invoke(new THostPageOP(), new object[] { AMF, false });
    dlg.PutChl(page, null);
    Assert.Equal(AShown, TestEnv.Field<DevExpress.XtraEditors.TextEdit>(dlg, "edtSetVal").Text);
  }

  /// <summary>The chooser offers the channels by state and hands on the checked ones.</summary>
  [Fact]
  public void ChooseChl_LoadsByState_OKReturnsCheckedChannels() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPageList pages = TestEnv.Pages(host);
    var dlg = new FormChooseChl() { MF = TDevModeFunc.OCP };
    dlg.LoadChl_ON(pages);
    Assert.Empty(dlg.SrcChannel);
    dlg.LoadChl_OFF(pages);
    Assert.Single(dlg.SrcChannel);
    TestEnv.Call(dlg, "btnOK_Click");
    Assert.True(dlg.IsUpdate);
    var dest = new TChlPageList();
    dlg.GetDestChl(dest);
    Assert.Same(pages[0], dest.Single());
    Assert.False(dlg.IndependentSetValue());
  }

  /// <summary>List mode start: the chosen file number goes to register 518, the mode to 3.</summary>
  [Fact]
  public void ListModeStart_OK_WritesFileNumberAndListMode() {
    using var env = new TestEnv();
    TChlPage page = TestEnv.Pages(env.Connect())[0];
    var dlg = new N61100.UIHost.SEQ_CC.FormListMStart();
    dlg.PutChl(page, null);
    TestEnv.Call(dlg, "btnOK_Click");
    Assert.True(dlg.IsUpdate);
    Assert.Equal(1u, env.Device.Registers.Get(1, 518));
    Assert.Equal((uint)NAPIConst.DevFuncToInt(TDevModeFunc.List), env.Device.Registers.Get(1, 3));
  }
}
