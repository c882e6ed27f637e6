namespace N8350.Tests;

using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FenveDor;
using N8350.APIInstrument;
using N8350.Host;
using N8350.UIHost;
using N8350.UIHost.SEQ;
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

  private static DataTable GridTable(Form AFrm) {
    return (DataTable)TestEnv.Field<GridControl>(AFrm, "grdList").DataSource;
  }

  /// <summary>
  /// CC (btnCC1): the set value and both slopes go to 11/13/14 and the saved settings, CC (1) to
  /// register 3 and ON to 2; the other channel is left alone.
  /// </summary>
  [Fact]
  public void ModeCC_WritesSetValueSlopesModeAndOn() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect());
    var op = new THostPageOP();
    op.PutChl(pages[1]);
    TestEnv.OnDialog<FormMFCCBat>(frm => {
      DataRow row = GridTable(frm).Rows.Cast<DataRow>().Single();
      row["CCol_SetValue"] = 2.5;
      row["CCol_Slope1"] = 0.25;
      row["CCol_Slope2"] = 0.5;
      ClickOK(frm);
    });
    op.PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.CC));

    Assert.Equal(new[] { 2.5f, 0.25f, 0.5f }, new[] { 11, 13, 14 }.Select(r => env.RegFloat(2, r)));
    Assert.Equal(1u, env.Device.Registers.Get(2, 3));
    Assert.Equal(1u, env.Device.Registers.Get(2, 2));
    Assert.Equal(2.5, pages[1].INIMgr.ReadRegValueFloat(11));
    Assert.Equal(0u, env.Device.Registers.Get(1, 2));
  }

  /// <summary>CV has no slopes: only the set value goes to 21, and CV (2) to register 3.</summary>
  [Fact]
  public void ModeCV_WritesOnlySetValue() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect());
    var op = new THostPageOP();
    op.PutChl(pages[0]);
    env.PutFloat(1, 13, 9f);
    TestEnv.OnDialog<FormMFCCBat>(frm => {
      DataRow row = GridTable(frm).Rows[0];
      row["CCol_SetValue"] = 30;
      row["CCol_Slope1"] = 1;
      ClickOK(frm);
    });
    op.PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.CV));
    Assert.Equal(30f, env.RegFloat(1, 21));
    Assert.Equal(9f, env.RegFloat(1, 13));
    Assert.Equal(2u, env.Device.Registers.Get(1, 3));
  }

  /// <summary>
  /// Dynamic CV: run mode, trigger and count as integers, levels, times and rates as floats into
  /// 121..129, CVD (6) to register 3. CPD has no rate rows.
  /// </summary>
  [Fact]
  public void ModeCVD_WritesDynamicBlock() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect());
    var op = new THostPageOP();
    op.PutChl(pages[0]);
    TestEnv.OnDialog<FormMFCCD>(frm => { SetRows(frm, "1", "2", "3.5", "1.5", "0.1", "0.2", "10", "0.5", "0.75"); ClickOK(frm); });
    op.PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.CVD));
    Assert.Equal(new uint[] { 1, 2, 10 }, new[] { 121, 122, 127 }.Select(r => env.Device.Registers.Get(1, r)));
    Assert.Equal(new[] { 3.5f, 1.5f, 0.1f, 0.2f, 0.5f, 0.75f }, new[] { 123, 124, 125, 126, 128, 129 }.Select(r => env.RegFloat(1, r)));
    Assert.Equal(6u, env.Device.Registers.Get(1, 3));

    var cpd = new FormMFCCD();
    cpd.PutMF(TDevModeFunc.CPD);
    Assert.NotEmpty(cpd.Controls.Find("edtSet7", true));
    Assert.Empty(cpd.Controls.Find("edtSet8", true));
  }

  /// <summary>
  /// OCP: the five settings go to 820..824 and OCP (100) to register 3; a poll in OCP mode reads
  /// the result block (825..830) and the main page's result labels and list columns show it.
  /// </summary>
  [Fact]
  public void ModeOCP_WritesSettings_PolledResultIsShown() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPageList pages = TestEnv.Pages(host);
    var op = new THostPageOP();
    op.PutChl(pages[0]);
    TestEnv.OnDialog<FormMFOCP>(frm => { SetRows(frm, "1", "5", "0.5", "2", "0.1"); ClickOK(frm); });
    op.PutStart(NAPIConst.DevFuncToInt(TDevModeFunc.OCP));
    Assert.Equal(new[] { 1f, 5f, 0.5f, 2f, 0.1f }, new[] { 820, 821, 822, 823, 824 }.Select(r => env.RegFloat(1, r)));
    Assert.Equal(100u, env.Device.Registers.Get(1, 3));

    env.Device.Registers.Put(1, 830, 2);
    env.PutFloat(1, 825, 36.5f);
    var got = TestEnv.RunForm(1, () => host.ChlList[0].ReadData(DateTime.Now));
    pages[0].DoCapData((TRXTimeSlice)got[0].Data);
    string s1, s2;
    pages[0].DTRet(0, out s1, out s2);
    Assert.Equal("Cut-CUR", s2);

    var main = new FrameHostPageMain();
    main.AddChl(pages[0]);
    main.UpdateChl();
    var list = TestEnv.Field<FrameHostListView>(main, "FFraViewList");
    list.OnMySelectedItem(list, new CPub.PubLVSelectedItemArgs() { Selected = pages[0] });
    Assert.Equal("最大功率", main.Controls.Find("lblZHRet2S1", true)[0].Text);
    Assert.StartsWith("36.5", main.Controls.Find("lblZHRet2S2", true)[0].Text);
    Assert.Equal("CH1", main.Controls.Find("lblZHRet1S1", true)[0].Text);
  }

  /// <summary>Protection (PutDevOption(0)): OPP/OVP/OCP go to 150/151/152 of each chosen channel; mode and ON stay.</summary>
  [Fact]
  public void Protection_WritesLimitsToChosenChannels() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect());
    var op = new THostPageOP();
    op.PutChl(pages);
    TestEnv.OnDialog<FormChooseChl>(frm => {
      TestEnv.OnDialog<FormMFDevProtect>(dlg => { SetRows(dlg, "300", "60", "20"); ClickOK(dlg); });
      ClickOK(frm);
    });
    op.PutDevOption(0);
    for (int sys = 1; sys <= 2; sys++) {
      Assert.Equal(new[] { 300f, 60f, 20f }, new[] { 150, 151, 152 }.Select(r => env.RegFloat(sys, r)));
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

    env.Device.Registers.Put(1, 302, 1);
    env.Device.Registers.Put(2, 302, 1);
    var got = TestEnv.RunForm(2, () => { host.ChlList[0].ReadData(DateTime.Now); host.ChlList[1].ReadData(DateTime.Now); });
    foreach (var msg in got) pages.FindItem(((TRXTimeSlice)msg.Data).DevID).DoCapData((TRXTimeSlice)msg.Data);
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
  /// SEQ edit: a step added to file 4 is saved to SEQFile\Chl_CH1.xml and written to the device
  /// (file 202, steps 203, step 207, mode 208, value 210, time 211, save 258, end 202 = 1); a
  /// channel that is on cannot be edited.
  /// </summary>
  [Fact]
  public void EditSEQ_SavesFileAndWritesStepsToDevice() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect());
    string xml = PublicSys.afxGetAppPath() + "SEQFile/Chl_CH1.xml";
    try {
      var op = new THostPageOP();
      op.PutChl(pages[0]);
      TestEnv.OnDialog<FormMgrSEQ>(frm => {
        TSEQFile file = frm.Mgr.List[3];
        file.Config.RunCount = 3;
        TSEQStepItem step = file.AddItem();
        step.ModeFunc = TSEQ_MF.CV;
        step.SetValue = 12.5;
        step.OnTime = 2;
        ClickOK(frm);
      });
      op.EditSEQ();

      Assert.Equal(1u, env.Device.Registers.Get(1, 202));
      Assert.Equal(new uint[] { 1, 3, 1, 1, 1 }, new[] { 203, 204, 207, 208, 258 }.Select(r => env.Device.Registers.Get(1, r)));
      Assert.Equal(12.5f, env.RegFloat(1, 210));
      Assert.Equal(2f, env.RegFloat(1, 211));
      Assert.True(File.Exists(xml));
      var mgr = new TSEQMgr();
      mgr.LoadFormChl("CH1");
      Assert.Equal(12.5, mgr.List[3].Steps.Single().SetValue);
    } finally {
      File.Delete(xml);
    }
  }

  /// <summary>SEQ run (tag 129): the chosen file goes to 257 after SEQ (129) to register 3, then ON.</summary>
  [Fact]
  public void RunSEQ_WritesFileNumberModeAndOn() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect());
    var op = new THostPageOP();
    op.PutChl(pages[1]);
    TestEnv.OnDialog<FormSEQStart>(frm => { GridTable(frm).Rows[0]["CCol_SEQRunBH"] = 3; ClickOK(frm); });
    op.PutStart(129);
    Assert.Equal(3u, env.Device.Registers.Get(2, 257));
    Assert.Equal(129u, env.Device.Registers.Get(2, 3));
    Assert.Equal(1u, env.Device.Registers.Get(2, 2));
    Assert.Equal(3, pages[1].INIMgr.ReadRegValueInt(257));
  }

  /// <summary>
  /// Advanced settings: the poll interval and MultiPort are saved; both are locked while connected.
  /// </summary>
  [Fact]
  public void ConfigAdv_SavesIntervalAndMultiPort_LockedWhileConnected() {
    using var env = new TestEnv();
    var frm = new N8350.Config.FormConfigAdv();
    TestEnv.Field<SpinEdit>(frm, "edtSleepCLK").Value = 250;
    TestEnv.Field<CheckEdit>(frm, "chkEnabledMultiPort").Checked = true;
    frm.Show();
    ClickOK(frm);
    Assert.Equal(250, CPub.TAppPublic.GetSpeedCLK());
    Assert.Equal(1, PublicSys.ReadIniInt("Common", "MultiPort", 0));
    PublicSys.WriteIniInt("Common", "MultiPort", 0);

    env.Connect();
    var frm2 = new N8350.Config.FormConfigAdv();
    Assert.False(TestEnv.Field<SpinEdit>(frm2, "edtSleepCLK").Enabled);
    Assert.False(TestEnv.Field<CheckEdit>(frm2, "chkEnabledMultiPort").Enabled);
  }
  /// <summary>
  /// Software settings: save days, the data folder and the communication-loss handling go to
  /// [Config]; with "设备OFF" (1) the host's stop-all switches running channels off, with 0 it
  /// leaves them on.
  /// </summary>
  [Fact]
  public void ConfigSoftware_SavesSettings_StopAllFollowsTXErrChlON() {
    using var env = new TestEnv();
    env.Configure();
    var frm = new N8350.Config.FormConfigSoftware();
    TestEnv.Field<SpinEdit>(frm, "edtDataSaveDay").Value = 30;
    TestEnv.Field<TextEdit>(frm, "edtDirDataFile").Text = env.Dir;
    TestEnv.Field<ComboBoxEdit>(frm, "cbbTXErrChlON").SelectedIndex = 1;
    frm.Show();
    ClickOK(frm);
    Assert.Equal(30, PublicSys.ReadIniInt("Config", "DataSaveDay", 0));
    Assert.Equal(env.Dir, PublicSys.ReadIniStr("Config", "DirData", ""));
    Assert.Equal(1, N8350.Config.AfxAppConfig.TXErrChlON);

    var frame = new TFrameHost();
    string hint;
    Assert.True(frame.PutConnect(out hint), hint);
    env.Device.Registers.Put(1, 2, 1);
    frame.PutStopAll();
    Assert.Equal(0u, env.Device.Registers.Get(1, 2));
    N8350.Config.AfxAppConfig.TXErrChlON = 0;
    env.Device.Registers.Put(1, 2, 1);
    frame.PutStopAll();
    Assert.Equal(1u, env.Device.Registers.Get(1, 2));
    frame.PutDisconnect();
  }
  /// <summary>
  /// The step editor's CSV export and import (TSEQFile): a step comes back with its mode, values
  /// and check range; the "no stop" condition is not a CSV column and returns as 0.
  /// </summary>
  [Fact]
  public void SEQFile_CsvRoundTrip_KeepsStepsButNotStopCondition() {
    using var env = new TestEnv();
    var file = new TSEQFile();
    TSEQStepItem step = file.AddItem();
    step.ModeFunc = TSEQ_MF.CR;
    step.SetValue = 4.5;
    step.OnTime = 1.5;
    step.ChkLB = TSEQ_CheckLB.ChkA;
    step.ChkMin = 0.5;
    step.ChkMax = 2;
    step.StopTJ = 1;
    string csv = env.PathOf("steps.csv");
    file.SaveCSVFile(csv);

    var back = new TSEQFile();
    back.LoadCSVFile(csv);
    TSEQStepItem got = back.Steps.Single();
    Assert.Equal(new object[] { TSEQ_MF.CR, 4.5, 1.5, TSEQ_CheckLB.ChkA, 0.5, 2.0, 0 },
      new object[] { got.ModeFunc, got.SetValue, got.OnTime, got.ChkLB, got.ChkMin, got.ChkMax, got.StopTJ });
  }
}
