using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CPubBattery.APIInstrument;
using DevExpress.XtraEditors;
using FenveDor;
using IXSATRA.Host;
using IXSATRA.UIHost;
using IXSATRA.UIHost.SEQ;
using IXSATRA.UIHost.SOC;
using Xunit;

namespace IXSATRA.Tests;

/// <summary>
/// The settings the module's dialogs write into the registers they name, as THostPageOP opens
/// them for the channels of the main page.
/// </summary>
public class UIHostTests {
  private static T Ctl<T>(Control AForm, string AName) where T : Control {
    return (T)AForm.Controls.Find(AName, true)[0];
  }

  /// <summary>Power: mode 0 (11), range (12), V (20), A (21), then ON (10).</summary>
  [Fact]
  public void Power_WritesModeRangeAndSetpoints() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    env.Device.Registers.Put(1, 11, 1);
    var frm = new FormMFPower();
    ((IFormMF)frm).PutMF(TDevModeFunc.Power);
    ((IFormMF)frm).PutChl(page, null);
    Assert.Equal("12.5", Ctl<TextEdit>(frm, "edtSetV").Text);
    Ctl<ComboBoxEdit>(frm, "cbbRange").SelectedIndex = 1;
    Ctl<TextEdit>(frm, "edtSetV").Text = "5";
    Ctl<TextEdit>(frm, "edtSetA").Text = "0.5";

    frm.Show();
    Assert.True((bool)TestEnv.Call(frm, "PutOK"));
    frm.Close();
    Assert.Equal(0u, env.Device.Registers.Get(1, 11));
    Assert.Equal(2u, env.Device.Registers.Get(1, 12));
    Assert.Equal(5f, env.RegFloat(1, 20));
    Assert.Equal(0.5f, env.RegFloat(1, 21));
    // chkON is ticked by default (the page's register 10010 store), so the test starts.
    Assert.Equal(1u, env.Device.Registers.Get(1, 10));
    Assert.Equal(5, page.HostChl.SetV);
    Assert.Equal("5", page.INIMgr.ReadRegValue(20, ""));
  }

  /// <summary>Several channels (ECR_23_284): each card gets its own row of values.</summary>
  [Fact]
  public void PowerBat_WritesEachChannelsOwnValues() {
    using var env = new TestEnv();
    env.Connect();
    var frm = new FormMFPowerBat();
    ((IFormMF)frm).PutMF(TDevModeFunc.Power);
    ((IFormMF)frm).PutChl(null, env.Pages());
    frm.Items[0].SetV = 3; frm.Items[0].SetA = 1; frm.Items[0].ARangeIndex = 0;
    frm.Items[1].SetV = 7; frm.Items[1].SetA = 2; frm.Items[1].ARangeIndex = 2;

    Assert.True((bool)TestEnv.Call(frm, "PutOK"));
    Assert.Equal(3f, env.RegFloat(1, 20));
    Assert.Equal(7f, env.RegFloat(2, 20));
    Assert.Equal(2f, env.RegFloat(2, 21));
    Assert.Equal(0u, env.Device.Registers.Get(1, 12));
    Assert.Equal(3u, env.Device.Registers.Get(2, 12));
    var saved = new TMFPowerPZItemList();
    saved.LoadFormXMLFile(FormMFPowerBat.ConfigFileName());
    Assert.Equal(7, saved.FindItem("127.0.0.1_2_0").SetV);
    File.Delete(FormMFPowerBat.ConfigFileName());
  }

  /// <summary>Charge: mode 1, V/A/R to 30/31/32, then ON because chkON is ticked.</summary>
  [Fact]
  public void Charge_WritesRegisters30To32AndStarts() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    var frm = new FormMFCharge();
    ((IFormMF)frm).PutMF(TDevModeFunc.Charge);
    ((IFormMF)frm).PutChl(page, null);
    Ctl<TextEdit>(frm, "edtReg30").Text = "4.2";
    Ctl<TextEdit>(frm, "edtReg31").Text = "2";
    Ctl<TextEdit>(frm, "edtReg32").Text = "15";
    Ctl<CheckEdit>(frm, "chkON").Checked = true;

    Assert.True((bool)TestEnv.Call(frm, "PutOK"));
    Assert.Equal(1u, env.Device.Registers.Get(1, 11));
    Assert.Equal(4.2f, env.RegFloat(1, 30));
    Assert.Equal(2f, env.RegFloat(1, 31));
    Assert.Equal(15f, env.RegFloat(1, 32));
    Assert.Equal(1u, env.Device.Registers.Get(1, 10));
  }

  /// <summary>Protection: OVP 100, OCP 101, OPP 102.</summary>
  [Fact]
  public void Protect_WritesRegisters100To102() {
    using var env = new TestEnv();
    env.Connect();
    var frm = new FormMFDevProtect();
    ((IFormProp)frm).PutMF(TDevPropFunc.OverProtect);
    ((IFormProp)frm).PutChl(env.Pages()[0], null);
    Ctl<TextEdit>(frm, "edtSetV").Text = "30";
    Ctl<TextEdit>(frm, "edtSetA").Text = "10";
    Ctl<TextEdit>(frm, "edtSetW").Text = "300";

    Assert.True((bool)TestEnv.Call(frm, "PutOK"));
    Assert.Equal(30f, env.RegFloat(1, 100));
    Assert.Equal(10f, env.RegFloat(1, 101));
    Assert.Equal(300f, env.RegFloat(1, 102));
  }

  /// <summary>
  /// Opened while the channel's link error is latched, the dialog keeps the saved limits instead
  /// of the failed reads' 0.
  /// </summary>
  [Fact]
  public void Protect_ReadFailure_KeepsSavedLimits() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    page.INIMgr.WriteRegValue(100, "30");
    CPub.G_DebugInfo.MNTXError = true;
    TestEnv.RunForm(2, () => page.HostChl.ReadData(DateTime.Now));
    Assert.True(page.HostChl.IsTXError);
    var frm = new FormMFDevProtect();
    ((IFormProp)frm).PutChl(page, null);
    Assert.Equal("30", Ctl<TextEdit>(frm, "edtSetV").Text);
  }

  /// <summary>Test delay: the chosen option's code goes to register 90, which the poll reads back.</summary>
  [Fact]
  public void TestDelay_WritesChosenCodeToRegister90() {
    using var env = new TestEnv();
    env.Connect();
    var frm = new FormMFTestDelay();
    frm.PutChl(env.Pages()[0], null);
    Assert.True(Ctl<RadioButton>(frm, "rb1").Checked);
    Ctl<RadioButton>(frm, "rb4").Checked = true;
    Assert.True((bool)TestEnv.Call(frm, "PutOK"));
    Assert.Equal(8u, env.Device.Registers.Get(1, 90));
  }

  /// <summary>
  /// SOC: the table goes to 50 (count), 59 (initial V) and per step 52..55, 58; the channel's
  /// copy is kept in SEQFile\Chl_SOC_CH1.xml and the test starts.
  /// </summary>
  [Fact]
  public void SOC_WritesTableAndKeepsChannelFile() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    string file = PublicSys.afxGetAppPath() + "SEQFile\\Chl_SOC_CH1.xml";
    File.Delete(file);
    var frm = new FormMgrSOC();
    var mgr = TestEnv.Field<TSOCMgr>(frm, "FMgr");
    mgr.List[0].Config.InitV = 3.2;
    mgr.List[0].AddItem(new TSOCStepItem() { Cap = 1, SetV = 3.6, SetR = 20, LimitA = 2 });
    mgr.List[0].AddItem(new TSOCStepItem() { Cap = 2, SetV = 3.9, SetR = 25, LimitA = 3 });
    ((IFormMF)frm).PutMF(TDevModeFunc.SOC);
    ((IFormMF)frm).PutChl(page, null);

    TestEnv.Call(frm, "btnOK_Click", frm, EventArgs.Empty);
    Assert.Equal(2u, env.Device.Registers.Get(1, 11));
    Assert.Equal(2u, env.Device.Registers.Get(1, 50));
    Assert.Equal(3.2f, env.RegFloat(1, 59));
    Assert.Equal(2u, env.Device.Registers.Get(1, 52));
    Assert.Equal(2f, env.RegFloat(1, 53));
    Assert.Equal(3.9f, env.RegFloat(1, 54));
    Assert.Equal(25f, env.RegFloat(1, 55));
    Assert.Equal(3f, env.RegFloat(1, 58));
    Assert.Equal(1u, env.Device.Registers.Get(1, 10));
    var back = new TSOCMgr();
    back.LoadFormChl("CH1");
    Assert.Equal(2, back.List[0].Steps.Count);
    Assert.Equal(3.2, back.List[0].Config.InitV);
    File.Delete(file);
  }

  /// <summary>A SOC step's voltage that does not parse is refused, so -99 never reaches the step.</summary>
  [Fact]
  public void SOCEditItem_UnreadableVoltage_Refused() {
    var frm = new FormSOCEditItem();
    Ctl<TextEdit>(frm, "edtSetV").Text = "x";
    var boxes = new Timer() { Interval = 100 };
    boxes.Tick += (s, e) => {
      foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToArray()) f.Close();
    };
    boxes.Start();
    TestEnv.Call(frm, "btnOK_Click", frm, EventArgs.Empty);
    boxes.Stop();
    Assert.False(frm.IsUpdate);
  }

  /// <summary>SOC table import and export: CSV by column position, XML by its file mark.</summary>
  [Fact]
  public void SOCFile_CsvAndXmlRoundTrip_ForeignXmlRefused() {
    using var env = new TestEnv();
    var soc = new TSOCFile();
    soc.AddItem(new TSOCStepItem() { Cap = 1.5, SetV = 3.7, SetR = 12, LimitA = 2 });
    string csv = env.PathOf("soc.csv");
    soc.SaveCSVFile(csv);
    Assert.Equal(string.Join(",", LangMRs.CSV_Capa, LangMRs.CSV_Volt, LangMRs.CSV_R, LangMRs.CSV_OutA) + ",1.5,3.7,12,2",
      string.Join(",", File.ReadAllLines(csv).Take(2)));
    var csvBack = new TSOCFile();
    string err = "";
    Assert.True(csvBack.LoadCSVFile(csv, ref err));
    Assert.Equal(3.7, csvBack.Steps[0].SetV);
    Assert.Equal(2, csvBack.Steps[0].LimitA);

    var mgr = new TSOCMgr();
    mgr.List[0].AddItem(new TSOCStepItem() { Cap = 4 });
    Assert.Equal(1, mgr.SaveToXMLFile(env.PathOf("soc.xml")));
    var back = new TSOCMgr();
    Assert.Equal(1, back.LoadFormXMLFile(env.PathOf("soc.xml")));
    Assert.Equal(4, back.List[0].Steps[0].Cap);
    new TSEQMgr().SaveToXMLFile(env.PathOf("seq.xml"));
    Assert.Equal(-2, back.LoadFormXMLFile(env.PathOf("seq.xml")));
    Assert.Equal(-1, back.LoadFormXMLFile(env.PathOf("none.xml")));
  }

  /// <summary>
  /// SEQ: mode 3, the table to 63..69 (count, run count, per step number, V, A, R, time), the
  /// run flag 61, then ON; the sequence is kept in SEQFile\Chl_SEQ_CH1.xml.
  /// </summary>
  [Fact]
  public void SEQ_WritesTableRunFlagAndStarts() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    string file = PublicSys.afxGetAppPath() + "SEQFile\\Chl_SEQ_CH1.xml";
    File.Delete(file);
    var frm = new FormMgrSEQ();
    var mgr = TestEnv.Field<TSEQMgr>(frm, "FMgr");
    mgr.List[0].Config.RunCount = 3;
    mgr.List[0].AddItem(new TSEQStepItem() { SetV = 5, SetA = 1, SetR = 10, OnTime = 2, PDMin = 0.5, PDMax = 1.5 });
    ((IFormMF)frm).PutMF(TDevModeFunc.VSeq);
    ((IFormMF)frm).PutChl(page, null);

    TestEnv.Call(frm, "btnOK_Click", frm, EventArgs.Empty);
    Assert.Equal(3u, env.Device.Registers.Get(1, 11));
    Assert.Equal(1u, env.Device.Registers.Get(1, 63));
    Assert.Equal(3u, env.Device.Registers.Get(1, 64));
    Assert.Equal(1u, env.Device.Registers.Get(1, 65));
    Assert.Equal(5f, env.RegFloat(1, 66));
    Assert.Equal(2f, env.RegFloat(1, 69));
    Assert.Equal(1u, env.Device.Registers.Get(1, 61));
    Assert.Equal(1u, env.Device.Registers.Get(1, 10));
    var back = new TSEQMgr();
    back.LoadFormChl("CH1");
    Assert.Equal(1.5, back.List[0].Steps[0].PDMax);
    Assert.Equal(3, back.List[0].Config.RunCount);
    File.Delete(file);
  }

  /// <summary>Quick start SEQ: mode 3, run flag 61 and ON for the channel; SOC only mode and ON.</summary>
  [Fact]
  public void QuickStart_SetsModeRunFlagAndOn() {
    using var env = new TestEnv();
    env.Connect();
    var op = new THostPageOP();
    op.PutChl(env.Pages()[0]);
    op.PutQSStart(TDevModeFunc.SEQ);
    Assert.Equal(3u, env.Device.Registers.Get(1, 11));
    Assert.Equal(1u, env.Device.Registers.Get(1, 61));
    Assert.Equal(1u, env.Device.Registers.Get(1, 10));

    op.PutChl(env.Pages()[1]);
    op.PutQSStart(TDevModeFunc.SOC);
    Assert.Equal(2u, env.Device.Registers.Get(2, 11));
    Assert.Equal(0u, env.Device.Registers.Get(2, 61));
  }

  /// <summary>ON/OFF of the selected channel: register 10.</summary>
  [Fact]
  public void OnOff_WritesRegister10() {
    using var env = new TestEnv();
    env.Connect();
    var op = new THostPageOP();
    op.PutChl(env.Pages()[1]);
    op.PutON();
    Assert.Equal(1u, env.Device.Registers.Get(2, 10));
    op.PutOFF();
    Assert.Equal(0u, env.Device.Registers.Get(2, 10));
  }

  /// <summary>Advanced settings: the averaging chosen is written to register 104 at the next connect.</summary>
  [Fact]
  public void ConfigAdv_AveragingWrittenAtConnect() {
    using var env = new TestEnv();
    var frm = new IXSATRA.Config.FormConfigAdv();
    Ctl<ComboBoxEdit>(frm, "cbbRDAvgInterval").SelectedIndex = 2;
    TestEnv.Call(frm, "MgrData", false);
    Assert.Equal(480, CPubBattery.Config.AfxAppConfig.RDAvgInterval);
    env.Connect();
    Assert.Equal(480u, env.Device.Registers.Get(1, 104));
    Assert.Equal(480u, env.Device.Registers.Get(2, 104));
    CPubBattery.Config.AfxAppConfig.RDAvgInterval = 0;
  }
}
