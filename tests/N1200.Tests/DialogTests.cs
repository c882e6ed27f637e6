/*
 * Checks each settings dialog end to end against a fresh TestEnv. The test changes the dialog's
 * designer-named controls, or the DataTable behind its grid, then confirms with PutOK or by
 * calling the private btnOK_Click through TestEnv.Click. It then reads the result back from the
 * loopback device's registers, the database or the reloaded config statics. Each test disposes its
 * TestEnv and disconnects its own THostObj in finally, so no connection or file is left for the
 * next test.
 */
namespace N1200.Tests;

using System.Data;
using System.IO;
using System.Linq;
using CPub;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FenveDor;
using N1200.Config;
using N1200.Host;
using N1200.UIHost;
using Xunit;

/// <summary>
/// The settings dialogs: each writes what it names, to the device's registers, the database or
/// Option.ini.
/// </summary>
public class DialogTests {
  /// <summary>A connected device page, as TFrameHost builds it.</summary>
  private static TModPage ConnectMod(THostObj AHost) {
    // Connects first and fails with the connect hint as the message. Then it binds a TModPage to
    // the first port and wraps it in a FrameHostPage, so a dialog's LoadData reads the device
    // through a fully set-up page.
    AHost.Connect(out string hint);
    Assert.True(AHost.Connected, hint);
    TModPage mod = new TModPage();
    mod.PutHost(AHost.HostPorts[0]);
    FrameHostPage page = new FrameHostPage();
    page.PutMod(mod);
    page.UpdateChl();
    return mod;
  }

  [Fact]
  public void DevOption_ReadsRegisters_WritesThemAndOptionIni() {
    using TestEnv env = new TestEnv();
    THostObj host = new THostObj();
    try {
      TModPage mod = ConnectMod(host);
      FormDevOption form = new FormDevOption();
      form.LoadData(mod);
      SpinEdit reg201 = TestEnv.Find<SpinEdit>(form, "edtReg201");
      // LoadData fills the fields from the device, so this value comes from the loopback device's
      // register file.
      Assert.Equal(9600m, TestEnv.Find<SpinEdit>(form, "edtReg212").Value);

      reg201.Value = 250;
      // PutOK both writes the register on the device and keeps a copy in Option.ini, and the two
      // asserts below check each place.
      form.PutOK();

      Assert.True(form.IsUpdate);
      Assert.Equal(250u, env.Device.Registers.Get(1, 201));
      Assert.Equal(250, PublicSys.ReadIniInt("127.0.0.1_1", "Reg201", 0));
    } finally {
      host.Disconnect();
    }
  }

  [Fact]
  public void DevOption_RefusedValue_KeepsTheDialogOpen() {
    using TestEnv env = new TestEnv();
    THostObj host = new THostObj();
    try {
      FormDevOption form = new FormDevOption();
      form.LoadData(ConnectMod(host));
      // Closing a form that has been shown disposes it, so IsDisposed tells a refused value, where
      // the form stays open, from an accepted one.
      form.Show();
      TestEnv.Find<SpinEdit>(form, "edtReg201").Value = 0;
      TestEnv.Click(form, "btnOK_Click");

      Assert.False(form.IsDisposed);
      Assert.False(form.IsUpdate);
      form.Close();
    } finally {
      host.Disconnect();
    }
  }

  [Fact]
  public void DevLimit_WritesLimitRegisters_AndReloadsFromItsFile() {
    using TestEnv env = new TestEnv();
    THostObj host = new THostObj();
    try {
      TModPage mod = ConnectMod(host);
      FormDevLimit form = new FormDevLimit();
      form.LoadData(mod);
      // The grid's DataSource is the DataTable that btnOK_Click reads, so editing its rows is the
      // same as typing into the grid; row 1 is CH2.
      DataTable rows = (DataTable)TestEnv.Find<GridControl>(form, "grdList").DataSource;
      rows.Rows[1]["CCol_Enabled"] = true;
      rows.Rows[1]["CCol_LimitL"] = 2800.0;
      rows.Rows[1]["CCol_LimitH"] = 3650.0;
      TestEnv.Click(form, "btnOK_Click");

      Assert.True(form.IsUpdate);
      // RegFloat reinterprets the 32-bit register as a float. The grid's 2800 arrives as 2.8 and
      // 3650 as 3.65, and only row 1's enable register is set to 1.
      Assert.Equal(2.8f, env.RegFloat(1302));
      Assert.Equal(3.65f, env.RegFloat(1502));
      Assert.Equal(1u, env.Device.Registers.Get(1, 1702));
      Assert.Equal(0u, env.Device.Registers.Get(1, 1701));
      // The dialog also saves a per-device XML file in the config folder, which is outside
      // TestEnv's temp folder, so finally deletes it.
      Assert.True(File.Exists(PubTypes.GetDirConfig(true) + "N1200_DevLimit_127_0_0_1_1.xml"));

      FormDevLimit again = new FormDevLimit();
      again.LoadData(mod);
      // A second dialog on the same mod must rebuild row 1 from that file; Skip(1) leaves out the
      // first column, which the test does not compare.
      DataRow row = ((DataTable)TestEnv.Find<GridControl>(again, "grdList").DataSource).Rows[1];
      Assert.Equal(new object[] { "CH2", true, 2800.0, 3650.0 }, row.ItemArray.Skip(1).ToArray());
    } finally {
      host.Disconnect();
      File.Delete(PubTypes.GetDirConfig(true) + "N1200_DevLimit_127_0_0_1_1.xml");
    }
  }

  [Fact]
  public void ConfigChl_SavesCaptions_HostReloadsThem() {
    using TestEnv env = new TestEnv();
    THostObj host = new THostObj();
    try {
      host.Connect(out string hint);
      FormConfigChl form = new FormConfigChl();
      FrameConfigChl frame = TestEnv.Find<GroupControl>(form, "grpWork").Controls.OfType<FrameConfigChl>().Single();
      DataTable rows = (DataTable)((GridControl)frame.Controls[0]).DataSource;
      Assert.Equal(8, rows.Rows.Count);
      rows.Rows[0]["CCol_Caption"] = "Cell-A";
      TestEnv.Click(form, "btnOK_Click");

      Assert.True(form.IsUpdate);
      // The host takes in the saved captions only when UpdateChlName runs.
      host.UpdateChlName();
      Assert.Equal("Cell-A", host.HostChannels[0].DevID.GetCaption());
    } finally {
      host.Disconnect();
    }
  }

  [Fact]
  public void ConfigSoftware_WritesDataFileSettings() {
    using TestEnv env = new TestEnv();
    FormConfigSoftware form = new FormConfigSoftware();
    TestEnv.Find<TextEdit>(form, "edtDirDataFile").Text = env.Dir;
    TestEnv.Find<SpinEdit>(form, "edtDatFileLen").Value = 2;
    TestEnv.Click(form, "btnOK_Click");

    // Reloading the settings checks what was saved rather than what the form holds in memory.
    AfxAppConfig.LoadObj();
    Assert.Equal(2, AfxAppConfig.DataFileLen);
    Assert.Equal(env.Dir, AfxAppConfig.GetCustomDirData());
  }

  [Fact]
  public void ConfigAdv_WritesSpeedCLK() {
    using TestEnv env = new TestEnv();
    FormConfigAdv form = new FormConfigAdv();
    TestEnv.Find<SpinEdit>(form, "edtSleepCLK").Value = 250;
    TestEnv.Click(form, "btnOK_Click");

    Assert.Equal(250, TAppPublic.GetSpeedCLK());
  }
}
