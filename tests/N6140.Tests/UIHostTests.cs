/*
 * Tests of THostPageOP's page actions (PutStart, PutDevOption, EditSEQ, RunSEQ, RunSipple, PutON
 * and PutOFF) against TestEnv's loopback device, each checked by the registers it leaves behind.
 * These actions show modal dialogs and do not return until the dialog closes. So each test arms
 * TestEnv.OnDialog before the call: its timer fills private fields by reflection and clicks the
 * buttons from inside the modal loop. The returned check is called afterwards to rethrow a failed
 * action or report a dialog that never appeared. Process-wide settings (EnabledMaxP, DevLX) are
 * changed only inside try/finally so later tests see them as before.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FenveDor;
using N6140.APIInstrument;
using N6140.Host;
using N6140.UIHost;
using N6140.UIHost.SEQ;
using Xunit;

namespace N6140.Tests;

/// <summary>
/// The page's buttons as FrameHostPageMain hands them to THostPageOP: each opens its dialog on
/// the target channels, and the dialog writes the registers it names.
/// </summary>
public class UIHostTests {
  /// <summary>
  /// Binds a fresh THostPageOP to a single page; the chooser test instead hands PutChl the whole
  /// page list.
  /// </summary>
  private static THostPageOP OP(TChlPage APage) {
    var LOP = new THostPageOP();
    LOP.PutChl(APage);
    return LOP;
  }

  /// <summary>CC: mode 2 to register 3, range 30, set value 31, slopes 33/34, range two 39, ON.</summary>
  [Fact]
  public void ModeCC_WritesModeRegistersAndTurnsOn() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    // Register 2 is cleared first, so the final value 1 can only come from the ON that the
    // dialog's OK sends.
    env.Device.Registers.Put(1, 2, 0);
    // Must be armed before PutStart, because PutStart blocks in the dialog's modal loop and the
    // timer acts only while that loop runs.
    var check = TestEnv.OnDialog<FormMFCC>(f => {
      TestEnv.Field<ComboBoxEdit>(f, "cbbRange").SelectedIndex = 1;
      TestEnv.Field<TextEdit>(f, "edtSetValue").Text = "2.5";
      TestEnv.Field<TextEdit>(f, "edtSlope1").Text = "0.5";
      TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick();
    });
    OP(page).PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.CC));
    // Rethrows any exception from the action above, or fails if FormMFCC never became visible.
    check();

    Assert.Equal(2u, env.Device.Registers.Get(1, 3));
    Assert.Equal(1u, env.Device.Registers.Get(1, 30));
    Assert.Equal(2.5f, env.RegFloat(31));
    Assert.Equal(0.5f, env.RegFloat(33));
    Assert.Equal(2u, env.Device.Registers.Get(1, 39));
    Assert.Equal(1u, env.Device.Registers.Get(1, 2));
    // The page's INIMgr also keeps the set value as text under register number 31.
    Assert.Equal("2.5", page.INIMgr.ReadRegValue(31, ""));
  }

  /// <summary>With the power check on, CP is not compared with the limit: its settings are written and the channel is turned ON.</summary>
  [Fact]
  public void ModeCP_WithPowerCheckOn_WritesSettingsAndTurnsOn() {
    using var env = new TestEnv();
    env.Connect();
    env.Device.Registers.Put(1, 2, 0);
    // A shared static flag; the finally below resets it whether or not the test passes.
    N6140.Config.AfxAppConfig.EnabledMaxP = true;
    try {
      var check = TestEnv.OnDialog<FormMFCC>(f => {
        TestEnv.Field<TextEdit>(f, "edtSetValue").Text = "50";
        bool refused = false;
        // If OK shows any other form (a refusal message box), that form's modal loop would stall
        // the test. This second timer closes it and records the refusal, so the test fails with
        // "refused" instead of hanging.
        var box = new Timer() { Interval = 100 };
        box.Tick += (s, e) => { foreach (Form b in Application.OpenForms) if (b != f && b.Visible) { box.Stop(); refused = true; b.Close(); break; } };
        box.Start();
        TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick();
        // Disposed once the click returns, so it cannot close forms opened later.
        box.Dispose();
        if (refused) throw new InvalidOperationException("refused");
      });
      OP(env.Pages()[0]).PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.CP));
      check();
    } finally {
      N6140.Config.AfxAppConfig.EnabledMaxP = false;
    }
    Assert.Equal((uint)NAPIConst.C_MFunc_CP, env.Device.Registers.Get(1, 3));
    Assert.Equal(1u, env.Device.Registers.Get(1, 2));
  }

  /// <summary>CCD: dynamic levels and times to 113..116, pulse mode 111, count 117, mode 5, ON.</summary>
  [Fact]
  public void ModeCCD_WritesDynamicRegistersAndTurnsOn() {
    using var env = new TestEnv();
    env.Connect();
    env.Device.Registers.Put(1, 2, 0);
    var check = TestEnv.OnDialog<FormMFCCD>(f => {
      string[] edits = { "edtSet11", "edtSet12", "edtSet21", "edtSet22", "edtSlope1", "edtSlope2" };
      // The six edits get 1..6 in array order, so edtSet11=1 lands in 113, edtSet12=2 in 114 and
      // edtSet22=4 in 116.
      for (int i = 0; i < edits.Length; i++) TestEnv.Field<TextEdit>(f, edits[i]).Text = (i + 1).ToString();
      TestEnv.Field<ComboBoxEdit>(f, "cbbDCMode").SelectedIndex = 1;
      TestEnv.Field<TextEdit>(f, "edtDCCount").Text = "7";
      TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick();
    });
    OP(env.Pages()[0]).PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.CCD));
    check();
    Assert.Equal(1f, env.RegFloat(113));
    Assert.Equal(2f, env.RegFloat(114));
    Assert.Equal(4f, env.RegFloat(116));
    Assert.Equal(1u, env.Device.Registers.Get(1, 111));
    Assert.Equal(7u, env.Device.Registers.Get(1, 117));
    Assert.Equal(5u, env.Device.Registers.Get(1, 3));
    Assert.Equal(1u, env.Device.Registers.Get(1, 2));
  }

  /// <summary>OCP: its rows to 800..804, then mode 9 and ON; a mode the module hides opens nothing.</summary>
  [Fact]
  public void ModeOCP_WritesRowsModeAndOn_HiddenModeOpensNothing() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    env.Device.Registers.Put(1, 2, 0);
    var check = TestEnv.OnDialog<FormMFOCP>(f => {
      // The set fields live inside pnlWork, so they are found through its Controls; edtSet1..5 get
      // 10..50, checked at 800 and 804.
      for (int i = 1; i <= 5; i++) TestEnv.Field<Control>(f, "pnlWork").Controls["edtSet" + i].Text = (i * 10).ToString();
      f.Show();
      TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick();
    });
    OP(page).PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.OCP));
    check();
    Assert.Equal(10f, env.RegFloat(800));
    Assert.Equal(50f, env.RegFloat(804));
    Assert.Equal(9u, env.Device.Registers.Get(1, 3));
    Assert.Equal(1u, env.Device.Registers.Get(1, 2));

    // No dialog is armed here, and a modal dialog would block this call. So its return, together
    // with register 3 still at 9, shows that OPP opened nothing.
    OP(page).PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.OPP));
    Assert.Equal(9u, env.Device.Registers.Get(1, 3));
  }

  /// <summary>
  /// Device options: 0 protection to 714/713/712 with the mode left alone; 2 FormDevOption's
  /// sampling (register 4, index) and speed (register 6, index + 1).
  /// </summary>
  [Fact]
  public void DevOptions_ProtectAndDevOption_WriteTheirRegisters() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    var check = TestEnv.OnDialog<FormMFDevProtect>(f => {
      var pnl = TestEnv.Field<Control>(f, "pnlWork");
      pnl.Controls["edtSet1"].Text = "5";
      pnl.Controls["edtSet2"].Text = "60";
      pnl.Controls["edtSet3"].Text = "300";
      TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick();
    });
    // Option 0 opens FormMFDevProtect; the three edits map in reverse order, edtSet1 to 714 and
    // edtSet3 to 712.
    OP(page).PutDevOption(0);
    check();
    Assert.Equal(5f, env.RegFloat(714));
    Assert.Equal(60f, env.RegFloat(713));
    Assert.Equal(300f, env.RegFloat(712));
    // Register 3 keeps the mode 2 it already held, so the protection dialog writes no mode.
    Assert.Equal(2u, env.Device.Registers.Get(1, 3));

    // A new OnDialog is needed for each dialog, because the timer stops after its first match.
    check = TestEnv.OnDialog<FormDevOption>(f => {
      TestEnv.Field<ComboBoxEdit>(f, "cbbReg4").SelectedIndex = 1;
      // FormDevOption writes each register from its own button rather than from an OK, and the
      // action then closes the dialog itself to end the modal loop.
      TestEnv.Field<SimpleButton>(f, "btnReg4").PerformClick();
      TestEnv.Field<ComboBoxEdit>(f, "cbbReg6").SelectedIndex = 0;
      TestEnv.Field<SimpleButton>(f, "btnReg6").PerformClick();
      f.Close();
    });
    OP(page).PutDevOption(2);
    check();
    Assert.Equal(1u, env.Device.Registers.Get(1, 4));
    // Speed index 0 is written as index + 1, so register 6 reads 1.
    Assert.Equal(1u, env.Device.Registers.Get(1, 6));
    // The page's INIMgr keeps the selected index 0 for register 6, not the written 1.
    Assert.Equal(0, page.INIMgr.ReadRegValueInt(6, -1));
  }

  /// <summary>
  /// SEQ: the editor saves two steps and the run count for the channel; the start form sends
  /// them to 302..353, sets mode 129 and turns the channel ON.
  /// </summary>
  [Fact]
  public void SEQ_EditSavesSteps_RunWritesSEQRegistersModeAndOn() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    env.Device.Registers.Put(1, 2, 0);
    var check = TestEnv.OnDialog<FormMgrSEQ>(f => {
      // Steps are added straight to the dialog's private sequence file rather than typed into its
      // grid.
      TSEQFile file = TestEnv.Field<TSEQFile>(f, "FFile");
      TSEQStepItem step = file.AddItem();
      step.ModeFunc = TSEQ_MF.C_CC; step.SetValue = 1.5; step.Rate1 = 0.1; step.Rate2 = 0.2; step.OnTime = 10;
      step = file.AddItem();
      step.ModeFunc = TSEQ_MF.C_CR; step.Range = 1; step.SetValue = 20; step.OnTime = 5;
      step.ChkLB = TSEQ_CheckLB.ChkV; step.ChkMin = 11; step.ChkMax = 13; step.CheckErrDo = 1;
      var editor = TestEnv.Field<FrameSEQStepEditor>(f, "FFraStepEditor");
      // The run count 3 is what appears in register 304 below.
      TestEnv.Field<TextEdit>(editor, "edtSEQRunCount").Text = "3";
      TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick();
    });
    OP(page).EditSEQ();
    check();

    check = TestEnv.OnDialog<FormSEQStart>(f => TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick());
    OP(page).RunSEQ();
    check();
    // These asserts pin the exact SEQ register layout; step two's mode, range and set value sit at
    // 308, 309 and 310.
    Assert.Equal(1u, env.Device.Registers.Get(1, 302));
    Assert.Equal(2u, env.Device.Registers.Get(1, 303));
    Assert.Equal(3u, env.Device.Registers.Get(1, 304));
    Assert.Equal(0.1f, env.RegFloat(312));
    Assert.Equal(2u, env.Device.Registers.Get(1, 307));
    Assert.Equal((uint)TSEQ_MF.C_CR, env.Device.Registers.Get(1, 308));
    Assert.Equal(1u, env.Device.Registers.Get(1, 309));
    Assert.Equal(20f, env.RegFloat(310));
    Assert.Equal(1u, env.Device.Registers.Get(1, 350));
    Assert.Equal(1u, env.Device.Registers.Get(1, 351));
    Assert.Equal(13f, env.RegFloat(353));
    Assert.Equal(129u, env.Device.Registers.Get(1, 3));
    Assert.Equal(1u, env.Device.Registers.Get(1, 2));
  }

  /// <summary>Ripple: the time to 711, then the ripple values 630..633 shown in the dialog.</summary>
  [Fact]
  public void Ripple_WritesTime_ShowsRippleValues() {
    using var env = new TestEnv();
    env.Connect();
    string shown = null;
    var check = TestEnv.OnDialog<FormMFRipple>(f => {
      var pnl = TestEnv.Field<Control>(f, "pnlWork");
      pnl.Controls["edtSet1"].Text = "100";
      TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick();
      // OK fills lblRet with the ripple results and leaves the dialog open, so the text is taken
      // before the action closes it.
      shown = pnl.Controls["lblRet"].Text;
      f.Close();
    });
    OP(env.Pages()[0]).RunSipple();
    check();
    Assert.Equal(100f, env.RegFloat(711));
    Assert.Contains("电压纹波=0.012", shown);
    Assert.Contains("电流纹波最大值=0.009", shown);
  }

  /// <summary>
  /// ON/OFF: one channel directly, several through the chooser; the page's state at unload
  /// (638/639) and clearing the device error (615).
  /// </summary>
  [Fact]
  public void OnOff_Chooser_UnloadState_ClearError() {
    using var env = new TestEnv();
    env.Connect();
    TChlPageList pages = env.Pages();
    // A single bound page is switched directly; no chooser is armed, and register 2 drops to 0.
    OP(pages[0]).PutOFF();
    Assert.Equal(0u, env.Device.Registers.Get(1, 2));
    var op = new THostPageOP();
    op.PutChl(pages);
    var check = TestEnv.OnDialog<FormChooseChl>(f => TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick());
    // With two pages bound, PutON opens FormChooseChl. Confirming its default selection turns on
    // both cards, SysID 1 and 2.
    op.PutON();
    check();
    Assert.Equal(1u, env.Device.Registers.Get(1, 2));
    Assert.Equal(1u, env.Device.Registers.Get(2, 2));

    // The unload voltage and current come from the register file's values in 638/639: 11.8 and 0.
    Assert.True(pages[0].DTWhenUnload(out double v, out double a));
    Assert.Equal(11.8, v, 3);
    Assert.Equal(0, a);
    // Any nonzero error code is enough here; ClearDevErr must write register 615 back to 0.
    env.Device.Registers.Put(1, 615, 5);
    pages[0].ClearDevErr();
    Assert.Equal(0u, env.Device.Registers.Get(1, 615));
  }

  /// <summary>
  /// DevLX 8091: the state at unload is not read (zeros), and the CC dialog hides range and
  /// slopes, so only the set value and the read-back range are written.
  /// </summary>
  [Fact]
  public void N8091_SkipsUnloadRead_CCWithoutRangeAndSlopes() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    // DevLX is a process-wide static; it is saved here and restored in the finally block.
    int devLX = CPub.TAppPublic.DevLX;
    CPub.TAppPublic.DevLX = 8091;
    try {
      // Under 8091 the call still returns true but reports zeros without reading the device.
      Assert.True(page.DTWhenUnload(out double v, out double a));
      Assert.Equal(0, v);
      var check = TestEnv.OnDialog<FormMFCC>(f => {
        TestEnv.Field<TextEdit>(f, "edtSetValue").Text = "3";
        TestEnv.Field<SimpleButton>(f, "btnOK").PerformClick();
      });
      OP(page).PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.CC));
      check();
    } finally {
      CPub.TAppPublic.DevLX = devLX;
    }
    Assert.Equal(3f, env.RegFloat(31));
    // Range (30) and slope (33) stay at 0, so the hidden fields wrote nothing.
    Assert.Equal(0u, env.Device.Registers.Get(1, 30));
    Assert.Equal(0u, env.Device.Registers.Get(1, 33));
  }

  /// <summary>Channel config (FormPubConfigChl, as TFrameHost.ShowdlgConfigChl shows it): a changed caption reaches the connected channels.</summary>
  [Fact]
  public void ChannelCaption_UpdatedFromConfig() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    using (var form = new CPub.Config.FormPubConfigChl()) {
      // The form is shown so that its grid is bound before the row is edited. Row 1 is the second
      // channel, matched by ChlList[1] below.
      form.Show();
      ((DataTable)TestEnv.Field<GridControl>(form, "grdList").DataSource).Rows[1]["CCol_BName"] = "Load A";
      TestEnv.Field<SimpleButton>(form, "btnOK").PerformClick();
    }
    // The caption is only saved by the dialog; UpdateChlName is what carries it into the connected
    // host's channels.
    host.UpdateChlName();
    Assert.Equal("Load A", host.ChlList[1].DevID.GetCaption());
  }
}
