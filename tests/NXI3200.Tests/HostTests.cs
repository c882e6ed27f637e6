using System;
using N61100;
using N61100.Host;
using N61100.Tests;
using N61100.UIHost;
using CPubN611;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NXI3200.Tests;

/// <summary>
/// NXI3200 (DevLX 3200, [Common] IsNXI=1) runs on the N61100 code: its channels use the NXI3201
/// ranges and show and take current in mA while the device registers hold A.
/// </summary>
public class HostTests {
  [Fact]
  public void Connect_PollsChannel_CurrentShownInmA() {
    using var env = new TestEnv(3200, "NXI3200.txt");
    env.Device.Registers.Put(1, 2, 1);
    THostObj host = env.Connect();
    Assert.Equal(40000, host.ChlList[0].RangeConfig.GetMaxA());
    TChlPage page = TestEnv.Pages(host)[0];
    var got = TestEnv.RunForm(1, () => host.StartProcess());
    host.StopProcess();
    page.DoTestData(Assert.IsType<TRXTimeSlice>(Assert.Single(got)));
    Assert.Equal(1500, page.CapData.AValue, 3);
    Assert.Equal(12, page.CapData.VValue, 3);
  }

  /// <summary>A mode dialog of NXI3200 shows the device's current in mA and writes it back in A.</summary>
  [Fact]
  public void DischargeDialog_ShowsmA_WritesA() {
    using var env = new TestEnv(3200, "NXI3200.txt");
    env.PutFloat(161, 1.2f);
    env.PutFloat(163, 60f);
    env.PutFloat(164, 10f);
    env.PutFloat(165, 1f);
    TChlPage page = TestEnv.Pages(env.Connect())[0];
    var dlg = new FormMFDischarge();
    dlg.PutMF(CPubN611.APIInstrument.TDevModeFunc.Discharge);
    dlg.PutChl(page, null);
    var edtSetA = TestEnv.Field<DevExpress.XtraEditors.TextEdit>(dlg, "edtSetA");
    Assert.Equal(1200, double.Parse(edtSetA.Text), 3);
    edtSetA.Text = "500";
    TestEnv.Call(dlg, "btnOK_Click");
    Assert.True(dlg.IsUpdate);
    Assert.Equal(0.5f, env.RegFloat(161));
  }

  /// <summary>The mA conversion applies to NXI3200 only; 61100 keeps A.</summary>
  [Fact]
  public void mAConversion_OnlyOnNXI3200() {
    CPub.TAppPublic.DevLX = 3200;
    CPub.TAppPublic.IsNXI = true;
    Assert.Equal(2.5, G_AppGlobal.mAToA(2500));
    Assert.Equal(2500, G_AppGlobal.ATomA(2.5));
    CPub.TAppPublic.IsNXI = false;
    Assert.Equal(2.5, G_AppGlobal.ATomA(2.5));
    CPub.TAppPublic.DevLX = 61100;
    Assert.Equal(2.5, G_AppGlobal.mAToA(2.5));
  }
}
