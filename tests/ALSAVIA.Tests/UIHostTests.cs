using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALSAVIA.APIInstrument;
using ALSAVIA.Host;
using ALSAVIA.UIHost;
using DevExpress.XtraEditors;
using Xunit;

namespace ALSAVIA.Tests;

/// <summary>
/// The main page's operations (THostPageOP, as its buttons call them): each opens its dialog,
/// whose settings go to the registers of NAPIConst, then the mode (3) and ON (2).
/// </summary>
public class UIHostTests {
  private static Action<Form> Fill(params string[] ANameText) {
    return f => {
      for (int i = 0; i < ANameText.Length; i += 2) TestEnv.SetText(f, ANameText[i], ANameText[i + 1]);
      TestEnv.Click(f, "btnOK_Click");
    };
  }

  [Fact]
  public void ModeCC_DialogWritesSettingsThenModeAndOn() {
    using var env = new TestEnv();
    env.Device.Registers.Put(1, 3, 0);
    env.Connect();
    TChlPage page = env.Pages()[0];
    var op = new THostPageOP();
    op.PutChl(page);

    var shown = TestEnv.Answer(() => op.PutStart(NAPIConst.C_MFunc_CC),
      Fill("edtSet1", "2.5", "edtSet2", "10", "edtSet3", "0.1", "edtSet4", "0.2"));
    Assert.Equal(new[] { typeof(FormMFCC) }, shown);
    Assert.Equal(2.5f, env.RegFloat(11));
    Assert.Equal(10f, env.RegFloat(12));
    Assert.Equal(0.2f, env.RegFloat(14));
    Assert.Equal(1u, env.Reg(3));
    Assert.Equal(1u, env.Reg(2));
    // The values are kept per load and fill the dialog next time.
    Assert.Equal(2.5, page.ReadRegValueFloat(11));
  }

  /// <summary>
  /// Dynamic CV: run mode, trigger and run count are integer registers (121, 122, 127), the
  /// levels and times float ones; CVD also has the two rates.
  /// </summary>
  [Fact]
  public void ModeCVD_WritesIntegerAndFloatRegistersOfItsBlock() {
    using var env = new TestEnv();
    env.Connect();
    var op = new THostPageOP();
    op.PutChl(env.Pages()[0]);

    TestEnv.Answer(() => op.PutStart(NAPIConst.C_MFunc_CVD),
      Fill("edtSet1", "1", "edtSet2", "2", "edtSet3", "5", "edtSet4", "6", "edtSet5", "100", "edtSet6", "200", "edtSet7", "3", "edtSet8", "1", "edtSet9", "1"));
    Assert.Equal(1u, env.Reg(121));
    Assert.Equal(2u, env.Reg(122));
    Assert.Equal(6f, env.RegFloat(124));
    Assert.Equal(200f, env.RegFloat(126));
    Assert.Equal(3u, env.Reg(127));
    Assert.Equal((uint)NAPIConst.C_MFunc_CVD, env.Reg(3));
  }

  /// <summary>An empty field is refused with its label's name, and the dialog stays open.</summary>
  [Fact]
  public void ModeDialog_EmptyFieldIsRefusedByItsName() {
    string msg = null;
    var frm = new FormMFOCP();
    frm.Shown += (s, e) => {
      var box = new Timer() { Interval = 100 };
      box.Tick += (s2, e2) => {
        Form b = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != frm && f.Visible);
        if (b == null) return;
        box.Stop();
        msg = TestEnv.Field<string>(b, "msgbox_text");
        b.Close();
      };
      box.Start();
      TestEnv.Click(frm, "btnOK_Click");
      Assert.True(frm.Visible);
      frm.Close();
    };
    frm.ShowDialog();
    Assert.Equal("測試起點電壓[V]," + CPub.TAppPublic.C_Error, msg);
  }

  /// <summary>
  /// With several loads the channel picker comes first; its 独立设值 choice opens FormMFCCBat,
  /// which writes each load's own set value and the shared run time, then starts each.
  /// </summary>
  [Fact]
  public void SeveralLoads_PickerThenOwnValueEach() {
    using var env = new TestEnv();
    env.Connect(2);
    var op = new THostPageOP();
    op.PutChl(env.Pages());

    var shown = TestEnv.Answer(() => op.PutStart(NAPIConst.C_MFunc_CV),
      f => {
        ((CheckEdit)f.Controls.Find("chkdptSetValue", true).Single()).Checked = true;
        TestEnv.Click(f, "btnOK_Click");
      },
      Fill("edtSet1", "30", "edtSet2", "4.5", "edtSet3", "5.5"));
    Assert.Equal(new[] { typeof(FormChooseChl), typeof(FormMFCCBat) }, shown);
    Assert.Equal(4.5f, env.RegFloat(21, 1));
    Assert.Equal(5.5f, env.RegFloat(21, 2));
    Assert.Equal(30f, env.RegFloat(22, 2));
    Assert.Equal(2u, env.Reg(3, 2));
    Assert.Equal(1u, env.Reg(2, 1));
    Assert.Equal(1u, env.Reg(2, 2));
  }

  /// <summary>
  /// The device options (端子保护设置, 启动停止) write their registers and set no mode and no ON.
  /// </summary>
  [Fact]
  public void DevOption_WritesProtectionLimits_NoModeNoOn() {
    using var env = new TestEnv();
    env.Connect();
    var op = new THostPageOP();
    op.PutChl(env.Pages()[0]);

    var shown = TestEnv.Answer(() => op.PutDevOption(0), Fill("edtSet1", "250", "edtSet2", "120", "edtSet12", "5"));
    Assert.Equal(new[] { typeof(FormMFDevProtect) }, shown);
    Assert.Equal(250f, env.RegFloat(150));
    Assert.Equal(120f, env.RegFloat(151));
    Assert.Equal(5u, env.Reg(765));
    Assert.Equal(1u, env.Reg(3));
    Assert.Equal(0u, env.Reg(2));
    Assert.Empty(TestEnv.Answer(() => op.PutDevOption(2)));
  }

  /// <summary>ON and OFF of the chosen loads (register 2).</summary>
  [Fact]
  public void OnOff_WritesInputRegister() {
    using var env = new TestEnv();
    env.Connect();
    var op = new THostPageOP();
    op.PutChl(env.Pages()[0]);
    op.PutON();
    Assert.Equal(1u, env.Reg(2));
    op.PutOFF();
    Assert.Equal(0u, env.Reg(2));
  }

  /// <summary>
  /// SEQ V3 on the device: the file manager keeps the files per load and writes them (202..258);
  /// run (code 129) picks the file, writes mode 129 and the file number to 257, then ON.
  /// </summary>
  [Fact]
  public void SeqV3_EditWritesFilesToDevice_RunStartsChosenFile() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    var op = new THostPageOP();
    op.PutChl(page);

    var shown = TestEnv.Answer(() => op.EditSEQV3(), f => {
      TestEnv.Click(f, "btnAddStep_Click");
      DataGridView grid = TestEnv.Field<DataGridView>(f, "grdStep");
      grid.Rows[0].Cells[0].Value = "CV";
      grid.Rows[0].Cells[1].Value = "7.5";
      grid.Rows[0].Cells[2].Value = "2";
      TestEnv.Click(f, "btnOK_Click");
    });
    Assert.Equal(new[] { typeof(ALSAVIA.UIHost.SEQV3.FormMgrSEQ) }, shown);
    var mgr = new ALSAVIA.UIHost.SEQV3.TSEQMgr();
    mgr.LoadFormChl("CH1");
    ALSAVIA.UIHost.SEQV3.TSEQStepItem step = Assert.Single(mgr.List[0].Steps);
    Assert.Equal(ALSAVIA.UIHost.SEQV3.TSEQ_MF.CV, step.ModeFunc);
    Assert.Equal(7.5, step.SetValue);
    Assert.Equal(1u, env.Reg(258));
    Assert.Equal(1u, env.Reg(202));

    shown = TestEnv.Answer(() => op.PutStart(NAPIConst.C_MFunc_SEQ_V3), f => TestEnv.Click(f, "btnOK_Click"));
    Assert.Equal(new[] { typeof(ALSAVIA.UIHost.SEQV3.FormSEQStart) }, shown);
    Assert.Equal(129u, env.Reg(3));
    Assert.Equal(1u, env.Reg(257));
    Assert.Equal(1u, env.Reg(2));
  }

  /// <summary>
  /// SEQ V2 ([Common] PRIRALOR_SEQ=1): the load's SEQFile\NID.xml is loaded into the dialog; start
  /// writes mode 109, the steps (500..505) and the run count (506), then ON.
  /// </summary>
  [Fact]
  public void SeqV2_StartWritesStepsAndRunCount() {
    using var env = new TestEnv();
    FenveDor.PublicSys.WriteIniInt("Common", "PRIRALOR_SEQ", 1);
    G_AppGlobal.LoadObj();
    try {
      env.Connect();
      TChlPage page = env.Pages()[0];
      var file = new ALSAVIA.UIHost.SEQV2.TSEQFile();
      ALSAVIA.UIHost.SEQV2.TSEQItem item = file.SEQ.AddItem();
      item.SetI = 2.5;
      item.OnTime = 4;
      item.LoopNum = 3;
      file.SEQ.Config.RunCount = 2;
      file.SaveFile(page.GetSEQFileName());
      var op = new THostPageOP();
      op.PutChl(page);

      var shown = TestEnv.Answer(() => op.PutBYDSEQ(), f => TestEnv.Click(f, "btnStart_Click"));
      Assert.Equal(new[] { typeof(ALSAVIA.UIHost.SEQV2.FormMFSEQV2) }, shown);
      Assert.Equal(109u, env.Reg(3));
      Assert.Equal(1u, env.Reg(500));
      Assert.Equal(2.5f, env.RegFloat(502));
      Assert.Equal(3u, env.Reg(505));
      Assert.Equal(2u, env.Reg(506));
      Assert.Equal(1u, env.Reg(2));
    } finally {
      FenveDor.PublicSys.WriteIniInt("Common", "PRIRALOR_SEQ", 0);
      G_AppGlobal.LoadObj();
    }
  }
}
