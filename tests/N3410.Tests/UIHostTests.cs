namespace N3410.Tests;

using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenveDor;
using N3410.Host;
using N3410.UIHost;
using Xunit;

/// <summary>
/// The settings the module's screens write into the device registers.
/// </summary>
public class UIHostTests {
  /// <summary>All ON/OFF: each tile writes its V/A setpoints (4/5), keeps them, then ON (3).</summary>
  [Fact]
  public void AllOnOff_WritesSetpointsThenOutputState() {
    using var env = new TestEnv();
    TChlPageList pages = TestEnv.Pages(env.Connect().HostPorts[0]);
    var mfp = new FrameMFPower();
    mfp.InitChl(pages);
    foreach (SpinEdit edt in mfp.Controls.Find("edtSet1", true)) edt.Value = 5;
    foreach (SpinEdit edt in mfp.Controls.Find("edtSet2", true)) edt.Value = 0.5m;

    mfp.PutON(true);
    Assert.Equal(5f, env.RegFloat(4));
    Assert.Equal(0.5f, env.RegFloat(5));
    Assert.Equal(1u, env.Device.Registers.Get(1, 3));
    Assert.Equal(3u, env.Device.Registers.Get(1, 1));
    Assert.Equal(5m, pages[0].ReadRegValue(4, 0));

    mfp.PutON(false);
    Assert.Equal(0u, env.Device.Registers.Get(1, 3));
  }

  /// <summary>
  /// The mode menu (pmModeFunc) of FrameHostPage: item 0 clears registers 10..12, items 1..3 set
  /// one of them. FrameHostPage holds the ActiveX plot, which cannot be created under Mono, so the
  /// page's own handler runs on a page with only its channel list and port.
  /// </summary>
  [Fact]
  public void ModeMenu_WritesParallelSeriesTraceRegisters() {
    using var env = new TestEnv();
    THostPort port = env.Connect().HostPorts[0];
    var page = (FrameHostPage)FormatterServices.GetUninitializedObject(typeof(FrameHostPage));
    GC.SuppressFinalize(page);
    const BindingFlags C_Flags = BindingFlags.NonPublic | BindingFlags.Instance;
    typeof(FrameHostPage).GetProperty("FChlList", C_Flags).SetValue(page, TestEnv.Pages(port));
    typeof(FrameHostPage).GetProperty("FHP", C_Flags).SetValue(page, port);
    MethodInfo click = typeof(FrameHostPage).GetMethod("mID_MF0_Click", C_Flags);

    click.Invoke(page, new object[] { new ToolStripMenuItem() { Tag = "2" }, EventArgs.Empty });
    Assert.Equal(1u, env.Device.Registers.Get(1, 11));
    env.Device.Registers.Put(1, 10, 1);
    env.Device.Registers.Put(1, 12, 1);
    click.Invoke(page, new object[] { new ToolStripMenuItem() { Tag = "0" }, EventArgs.Empty });
    Assert.Equal(0u, env.Device.Registers.Get(1, 10));
    Assert.Equal(0u, env.Device.Registers.Get(1, 11));
    Assert.Equal(0u, env.Device.Registers.Get(1, 12));
  }

  /// <summary>Protection: OVP/OCP of the three channels go to registers 0x0F..0x14 and Option.ini.</summary>
  [Fact]
  public void ProtectionDialog_WritesRegistersAndSettings() {
    using var env = new TestEnv();
    THostPort port = env.Connect().HostPorts[0];
    var frm = new FormDevOption();
    frm.PutChl(port);
    for (int i = 1; i <= 3; i++) {
      TestEnv.Field<SpinEdit>(frm, "edtBHV" + i).Value = 10 * i;
      TestEnv.Field<SpinEdit>(frm, "edtBHA" + i).Value = i;
    }
    frm.Show();
    TestEnv.Field<SimpleButton>(frm, "btnOK").PerformClick();

    Assert.Equal(10f, env.RegFloat(0x0F));
    Assert.Equal(1f, env.RegFloat(0x10));
    Assert.Equal(30f, env.RegFloat(0x13));
    Assert.Equal(3f, env.RegFloat(0x14));
    Assert.Equal(20, PublicSys.ReadIniDouble(port.DevID.NID, "17", 0));
    Assert.True(frm.IsDisposed);
  }

  /// <summary>Advanced: the poll interval (SpeedCLK) is saved; it is locked while connected.</summary>
  [Fact]
  public void ConfigAdv_SavesPollInterval_LockedWhileConnected() {
    using var env = new TestEnv();
    var frm = new N3410.Config.FormConfigAdv();
    TestEnv.Field<SpinEdit>(frm, "edtSleepCLK").Value = 250;
    frm.Show();
    TestEnv.Field<SimpleButton>(frm, "btnOK").PerformClick();
    Assert.Equal(250, CPub.TAppPublic.GetSpeedCLK());

    env.Connect();
    Assert.False(TestEnv.Field<SpinEdit>(new N3410.Config.FormConfigAdv(), "edtSleepCLK").Enabled);
  }
}
