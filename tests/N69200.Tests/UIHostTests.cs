namespace N69200.Tests;

using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenveDor;
using N69200.APIInstrument;
using N69200.Config;
using N69200.Host;
using N69200.UIHost;
using N69200.UIHost.SEQ;
using Xunit;

/// <summary>
/// The settings the module's dialogs write into the device registers, opened as the overview
/// page's buttons open them (THostPageOP), and recording.
/// </summary>
public class UIHostTests {
  private static void ClickOK(Form AFrm) {
    TestEnv.Field<SimpleButton>(AFrm, "btnOK").PerformClick();
  }

  /// <summary>
  /// CC: the mode dialog (FormMF with FrameMFCC) writes the range (22, high is 0), the set value and
  /// slews of that range (20, 23, 24), CC (0) to the mode register 13, and turns the input on (14).
  /// </summary>
  [Fact]
  public void ModeCC_WritesRangeSetValueModeAndOn() {
    using var env = new TestEnv();
    env.Device.Registers.Put(1, 13, 1);
    env.Device.Registers.Put(1, 22, 2);
    TChlPageList pages = TestEnv.Pages(env.Connect());
    var op = new THostPageOP();
    op.PutChl(pages[0]);
    TestEnv.OnDialog<FormMF>(frm => {
      frm.Controls.Find("cbbRange", true)[0].Text = LangMRs.C_RangeH;
      frm.Controls.Find("edtSetVal", true)[0].Text = "2.5";
      frm.Controls.Find("edtRate1Val", true)[0].Text = "1";
      frm.Controls.Find("edtRate2Val", true)[0].Text = "0.5";
      ClickOK(frm);
    });
    op.PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.CC));

    Assert.Equal(new[] { 2.5f, 1f, 0.5f }, new[] { 20, 23, 24 }.Select(r => env.RegFloat(1, r)));
    Assert.Equal(0u, env.Device.Registers.Get(1, 22));
    Assert.Equal(0u, env.Device.Registers.Get(1, 13));
    Assert.Equal(1u, env.Device.Registers.Get(1, 14));
  }

  /// <summary>
  /// A set value outside the channel's range (CC high 0..40, read from 1007/1008) is refused:
  /// nothing is written and the input stays off.
  /// </summary>
  [Fact]
  public void ModeCC_OutOfRange_WritesNothing() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect());
    var frm = new FormMF();
    frm.PutMF(TDevModeFunc.CC);
    frm.PutChl(pages[0], null);
    var mf = TestEnv.Field<N69200.UIHost.MF.FrameCustomMF>(frm, "FFraMF");
    frm.Controls.Find("cbbRange", true)[0].Text = LangMRs.C_RangeH;
    frm.Controls.Find("edtSetVal", true)[0].Text = "45";
    string hint = "";
    Assert.False(mf.TryCheckTJ(ref hint));
    Assert.Contains("0~40", hint);
    Assert.Equal(0f, env.RegFloat(1, 20));
    Assert.Equal(0u, env.Device.Registers.Get(1, 14));
  }

  /// <summary>
  /// Protection: OVP/OCP/OPP go to 53/54/55, the current drop to 17, the slew to 385 and the
  /// input time to 52; the protection delay (409) is written on 69100 only.
  /// </summary>
  [Theory]
  [InlineData(69200, 0u)]
  [InlineData(69100, 300u)]
  public void Protection_WritesLimits_DelayOn69100Only(int ADevLX, uint ADelay) {
    using var env = new TestEnv();
    CPub.TAppPublic.DevLX = ADevLX;
    TChlPageList pages = TestEnv.Pages(env.Connect());
    var op = new THostPageOP();
    op.PutChl(pages[0]);
    TestEnv.OnDialog<FormMFDevProtect>(frm => {
      foreach (var (name, value) in new[] { ("edtSetV", "100"), ("edtSetA", "30"), ("edtSetW", "500"), ("edtDLXD", "2"), ("edtRKRG", "0.5"), ("edtInputTime", "10"), ("edtBHYS", "300") })
        frm.Controls.Find(name, true)[0].Text = value;
      ClickOK(frm);
    });
    op.PutDevOption((int)TDevPropFunc.Prop);
    Assert.Equal(new[] { 100f, 30f, 500f, 2f, 0.5f }, new[] { 53, 54, 55, 17, 385 }.Select(r => env.RegFloat(1, r)));
    Assert.Equal(10u, env.Device.Registers.Get(1, 52));
    Assert.Equal(ADelay, env.Device.Registers.Get(1, 409));
  }

  /// <summary>
  /// SEQ editor: a step added to file 2 is stored under the channel's name and written to the
  /// device: file number (91), step count (92), link (133) and loop (134), then step number (93),
  /// mode (94), the value of its mode register (CVH 95) and time (113), then save (114); the end
  /// selects file 1 again. Reading file 2 back gives the step.
  /// </summary>
  [Fact]
  public void SEQEditor_WritesFilesAndSteps() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect());
    string seqFile = Path.Combine(PublicSys.afxGetAppPath(), "SEQFile", "Chl_CH1.xml");
    File.Delete(seqFile);
    TSEQStepItem.LoadObj();
    try {
      var frm = new FormMgrSEQ();
      frm.Show();
      frm.PutChl(pages[0], null);
      frm.PutFileBH(2);
      TestEnv.Field<NumericUpDown>(frm, "edtRunCount").Value = 3;
      TestEnv.Field<SimpleButton>(frm, "btnAddStep").PerformClick();
      DataTable steps = TestEnv.Field<DataTable>(frm, "FSteps");
      steps.Rows[0][0] = "CVH";
      steps.Rows[0][1] = 12.5;
      steps.Rows[0][2] = 4.0;
      // Two files: file 2 is the last one written, so the device still holds its registers.
      frm.Mgr.ReCreateList(2);
      ClickOK(frm);

      Assert.True(frm.IsUpdate);
      Assert.True(File.Exists(seqFile));
      Assert.Equal(1u, env.Device.Registers.Get(1, 91));
      Assert.Equal(1u, env.Device.Registers.Get(1, 92));
      Assert.Equal(3u, env.Device.Registers.Get(1, 134));
      Assert.Equal(1u, env.Device.Registers.Get(1, 93));
      Assert.Equal((uint)TSEQ_MF.CVH, env.Device.Registers.Get(1, 94));
      Assert.Equal(12.5f, env.RegFloat(1, 95));
      Assert.Equal(4f, env.RegFloat(1, 113));
      Assert.Equal(1u, env.Device.Registers.Get(1, 114));

      var back = new TSEQFile() { BH = 2 };
      var read = new TSEQReadDev();
      read.PutChl(pages[0]);
      Assert.True(read.DoFile(back), read.LastError);
      TSEQStepItem step = Assert.Single(back.Steps);
      Assert.Equal(TSEQ_MF.CVH, step.ModeFunc);
      Assert.Equal(12.5, step.SetValue);
    } finally {
      File.Delete(seqFile);
    }
  }

  /// <summary>
  /// 开始记录 (THostPageOP.RDStart): the timer creates the .ndat; each reading the page takes is
  /// then written to Work_list with its values.
  /// </summary>
  [Fact]
  public void Recording_WritesReadingsToNdat() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPage page = TestEnv.Pages(host)[0];
    AfxAppConfig.CustomDirData = env.Dir;
    var op = new THostPageOP();
    op.PutChl(page);
    op.RDStart();
    page.RecordDAT.DoTimer();
    string file = page.RecordDAT.AllPathFile;
    Assert.True(File.Exists(file));
    page.DoTestCapData((TRXTimeSlice)TestEnv.RunForm(1, () => host.ChlList[0].ReadData(DateTime.Now)).Single().Data);

    var db = new TDmDB();
    db.ConnDB(file);
    Stopwatch sw = Stopwatch.StartNew();
    while (db.QueryRecordCount("select * from Work_list") < 1 && sw.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    op.RDStop();
    Assert.False(page.RecordDAT.IsRun);
    DataRow row = Assert.Single(db.OpenQrySQLDataTable("select VValue, AValue, PValue from Work_list").Rows.Cast<DataRow>());
    Assert.Equal(new[] { 12.0, 0.0, 0.0 }, row.ItemArray.Select(Convert.ToDouble));
  }

  /// <summary>
  /// The overview's record button (FrameHostPageMain) lists each channel once in its chooser; the
  /// rows map to the channels by index, so an unticked CH1 is not recorded and CH2 is.
  /// </summary>
  [Fact]
  public void RecordButton_ChooserListsEachChannelOnce_UntickedIsNotRecorded() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect(2));
    AfxAppConfig.CustomDirData = env.Dir;
    var main = new FrameHostPageMain();
    main.AddChl(pages[0]);
    main.AddChl(pages[1]);
    string[] items = null;
    TestEnv.OnDialog<FormChooseChl>(frm => {
      var list = TestEnv.Field<CheckedListBox>(frm, "lstList");
      items = list.Items.Cast<string>().ToArray();
      list.SetItemChecked(0, false);
      ClickOK(frm);
    });
    TestEnv.Field<SimpleButton>(main, "btnRDStart").PerformClick();
    Assert.Equal(new[] { "CH1", "CH2" }, items);
    Assert.Equal(new[] { false, true }, pages.Select(p => p.RecordDAT.IsRun));
    pages[1].RecordDAT.Stop();
  }
}
