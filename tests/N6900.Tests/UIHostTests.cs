using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using N6900.APIInstrument;
using N6900.Host;
using N6900.UIHost;
using N6900.UIHost.SEQ;
using Xunit;

namespace N6900.Tests;

/// <summary>
/// The overview's buttons as FrameHostPageMain hands them to THostPageOP: each opens its dialog
/// on the target channels, and the dialog writes the registers it names.
/// </summary>
public class UIHostTests {
  private static THostPageOP OP(TChlPage APage) {
    var LOP = new THostPageOP();
    LOP.PutChl(APage);
    return LOP;
  }

  /// <summary>
  /// On connect the overview's list drops its focused row; a disconnect keeps it. The overview
  /// creates the WPF card view, which Mono cannot load, so it runs with only its list view.
  /// </summary>
  [Fact]
  public void OverviewConnect_ClearsListFocus() {
    using var env = new TestEnv();
    env.Connect();
    var main = (FrameHostPageMain)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FrameHostPageMain));
    GC.SuppressFinalize(main);
    var list = new FrameHostListView();
    typeof(FrameHostPageMain).GetField("FFraViewList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(main, list);
    list.InitList(env.Pages());
    list.Grid.FocusedNode = list.Grid.Nodes[0];
    main.UpdateConnectZT(false);
    Assert.NotNull(list.Grid.FocusedNode);
    main.UpdateConnectZT(true);
    Assert.Null(list.Grid.FocusedNode);
  }

  /// <summary>CC in FormMF: mode 0 to register 13, range 22, set value 20, slopes 23/24, ON 14.</summary>
  [Fact]
  public void ModeCC_WritesModeRegistersAndTurnsOn() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    env.Device.Registers.Put(1, 13, 3);
    var check = TestEnv.OnDialog<FormMF>(f => {
      var fra = TestEnv.Field<FrameCustomMF>(f, "FFraMF");
      TestEnv.Field<ComboBoxEdit>(fra, "cbbRange").SelectedIndex = 0;
      TestEnv.Field<TextEdit>(fra, "edtSetVal").Text = "2.5";
      TestEnv.Field<TextEdit>(fra, "edtRate1Val").Text = "0.5";
      TestEnv.Field<TextEdit>(fra, "edtRate2Val").Text = "0.25";
      TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick();
    });
    OP(page).PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.CC));
    check();

    Assert.Equal(0u, env.Device.Registers.Get(1, 13));
    Assert.Equal(0u, env.Device.Registers.Get(1, 22));
    Assert.Equal(2.5f, env.RegFloat(20));
    Assert.Equal(0.5f, env.RegFloat(23));
    Assert.Equal(0.25f, env.RegFloat(24));
    Assert.Equal(1u, env.Device.Registers.Get(1, 14));
  }

  /// <summary>CCD: the pulse times are shown and entered in ms; registers 45/46 hold seconds.</summary>
  [Fact]
  public void ModeCCD_TimesInMilliseconds_RegistersInSeconds() {
    using var env = new TestEnv();
    env.Connect();
    env.Device.Registers.Put(1, 45, BitConverter.ToUInt32(BitConverter.GetBytes(1.5f), 0));
    string shown = null;
    var check = TestEnv.OnDialog<FormMF>(f => {
      var fra = TestEnv.Field<FrameCustomMF>(f, "FFraMF");
      shown = TestEnv.Field<TextEdit>(fra, "edtT1").Text;
      TestEnv.Field<ComboBoxEdit>(fra, "cbbRange").SelectedIndex = 0;
      TestEnv.Field<ComboBoxEdit>(fra, "cbbRunMode").SelectedIndex = 1;
      TestEnv.Field<TextEdit>(fra, "edtSetVal1").Text = "1";
      TestEnv.Field<TextEdit>(fra, "edtSetVal2").Text = "2";
      TestEnv.Field<TextEdit>(fra, "edtT1").Text = "1500";
      TestEnv.Field<TextEdit>(fra, "edtT2").Text = "2000";
      TestEnv.Field<TextEdit>(fra, "edtRate1Val").Text = "0.5";
      TestEnv.Field<TextEdit>(fra, "edtRate2Val").Text = "0.5";
      TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick();
    });
    OP(env.Pages()[0]).PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.CCD));
    check();
    Assert.Equal("1500", shown);
    Assert.Equal(1.5f, env.RegFloat(45));
    Assert.Equal(2f, env.RegFloat(46));
    Assert.Equal(2f, env.RegFloat(42));
  }

  /// <summary>A set value beyond the channel's limit (40 A) is refused: nothing is written.</summary>
  [Fact]
  public void ModeCC_OutOfRange_NothingWritten() {
    using var env = new TestEnv();
    env.Connect();
    var check = TestEnv.OnDialog<FormMF>(f => {
      var fra = TestEnv.Field<FrameCustomMF>(f, "FFraMF");
      TestEnv.Field<ComboBoxEdit>(fra, "cbbRange").SelectedIndex = 0;
      TestEnv.Field<TextEdit>(fra, "edtSetVal").Text = "45";
      string hint = "";
      Assert.False(fra.TryCheckTJ(ref hint));
      Assert.NotEqual("", hint);
      f.Close();
    });
    OP(env.Pages()[0]).PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.CC));
    check();
    Assert.Equal(0f, env.RegFloat(20));
    Assert.Equal(0u, env.Device.Registers.Get(1, 14));
  }

  /// <summary>
  /// Device options: protection to 53/54/55/17, Von/Voff to 49/50/51 (a value beyond the voltage
  /// limit refused), and the other options' work mode to 176.
  /// </summary>
  [Fact]
  public void DevOptions_WriteTheirRegisters() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    var check = TestEnv.OnDialog<FormMFDevProtect>(f => {
      TestEnv.Field<TextEdit>(f, "edtOVP").Text = "100";
      TestEnv.Field<TextEdit>(f, "edtOCP").Text = "30";
      TestEnv.Field<TextEdit>(f, "edtOPP").Text = "200";
      TestEnv.Field<TextEdit>(f, "edtDLXD").Text = "20";
      TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick();
    });
    OP(page).PutDevOption(TDevPropFunc.Prop);
    check();
    Assert.Equal(100f, env.RegFloat(53));
    Assert.Equal(30f, env.RegFloat(54));
    Assert.Equal(200f, env.RegFloat(55));
    Assert.Equal(20f, env.RegFloat(17));

    check = TestEnv.OnDialog<FormMFDevVOnOff>(f => {
      TestEnv.Field<TextEdit>(f, "edtVON").Text = "200";
      string hint = "";
      Assert.False(f.TryCheckTJ(ref hint));
      TestEnv.Field<TextEdit>(f, "edtVON").Text = "2";
      TestEnv.Field<ComboBoxEdit>(f, "cbbVONLock").SelectedIndex = 1;
      TestEnv.Field<TextEdit>(f, "edtVOFF").Text = "1";
      TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick();
    });
    OP(page).PutDevOption(TDevPropFunc.VOnOff);
    check();
    Assert.Equal(2f, env.RegFloat(49));
    Assert.Equal(1u, env.Device.Registers.Get(1, 50));
    Assert.Equal(1f, env.RegFloat(51));

    check = TestEnv.OnDialog<FormMFDevOnther>(f => {
      TestEnv.Field<ComboBoxEdit>(f, "cbbWorkMode").SelectedIndex = 1;
      TestEnv.Field<SimpleButton>(f, "btnWorkMode").PerformClick();
      f.Close();
    });
    OP(page).PutDevOption(TDevPropFunc.Onther);
    check();
    Assert.Equal(1u, env.Device.Registers.Get(1, 176));
  }

  /// <summary>
  /// SEQ edit: FormMgrSEQ keeps the files in the channel's XML (four by default, FormSEQFileConfig
  /// changes the count) and writes a file's steps to 91..134, saved with 114; SEQ run: mode 6 to
  /// 13, the file number to 116, ON.
  /// </summary>
  [Fact]
  public void SEQ_EditWritesFileToDevice_RunSetsModeFileAndOn() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    var r = env.Device.Registers;
    var check = TestEnv.OnDialog<FormMgrSEQ>(f => {
      TSEQMgr mgr = TestEnv.Field<TSEQMgr>(f, "FMgr");
      Assert.Equal(4, mgr.FileCount);
      var cfg = new FormSEQFileConfig();
      cfg.MgrData(true, mgr);
      TestEnv.Field<SpinEdit>(cfg, "edtFileCount").Text = "2";
      cfg.MgrData(false, mgr);
      Assert.Equal(2, mgr.FileCount);
      TSEQStepItem step = mgr.List[1].AddItem(-1);
      step.ModeFunc = TSEQ_MF.CCH;
      step.SetValue = 1.5;
      step.OnTime = 10;
      mgr.List[1].Config.RunCount = 3;
      Assert.True(f.WriteSEQ(page, out string err), err);
      mgr.SaveToChl(page.DevID.GetCaption());
      f.Close();
    });
    OP(page).EditSEQ(2);
    check();
    Assert.Equal(1u, r.Get(1, 92));
    Assert.Equal(3u, r.Get(1, 134));
    Assert.Equal(1.5f, env.RegFloat(97));
    Assert.Equal(1u, r.Get(1, 114));
    Assert.Equal(1u, r.Get(1, 91));
    var back = new TSEQMgr();
    back.LoadFormChl(page.DevID.GetCaption());
    Assert.Equal(2, back.FileCount);
    Assert.Equal(1.5, back.List[1].Steps[0].SetValue);

    check = TestEnv.OnDialog<FormSEQStart>(f => TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick());
    OP(page).RunSEQ();
    check();
    Assert.Equal((uint)TDevModeFunc.SEQ, r.Get(1, 13));
    Assert.Equal(1u, r.Get(1, 116));
    Assert.Equal(1u, r.Get(1, 14));
  }
}
