namespace ALSAVIA.Tests;

using System.Data;
using ALSAVIA.Config;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FenveDor;
using Xunit;

/// <summary>The frame's configuration dialogs, opened as the main program's menu opens them.</summary>
public class ConfigTests {
  /// <summary>配置通道: a renamed load is saved and the connected host takes the new caption.</summary>
  [Fact]
  public void ConfigChl_RenamesLoad_HostTakesNewCaption() {
    using var env = new TestEnv();
    env.Connect();
    var frame = new TFrameHost();
    var shown = TestEnv.Answer(() => frame.ShowdlgConfigChl(), f => {
      var table = (DataTable)TestEnv.Field<GridControl>(f, "grdList").DataSource;
      table.Rows[0]["CCol_BName"] = "Load A";
      TestEnv.Click(f, "btnOK_Click");
    });
    Assert.Equal(new[] { typeof(FormConfigChl) }, shown);
    Assert.Equal("Load A", env.Host.ChlList[0].DevID.GetCaption());
  }

  /// <summary>
  /// 配置软件: the kept days, the low-voltage hint and the Von/Voff choice go to [Config] of
  /// Option.ini and are read back at the next start.
  /// </summary>
  [Fact]
  public void ConfigSoftware_SavesOptions_ReadBackAtStart() {
    using var env = new TestEnv();
    var frame = new TFrameHost();
    TestEnv.Answer(() => frame.ShowdlgConfigSoftware(), f => {
      ((SpinEdit)f.Controls.Find("edtDataSaveDay", true)[0]).Value = 30;
      ((CheckEdit)f.Controls.Find("chkLowUHint", true)[0]).Checked = true;
      TestEnv.SetText(f, "edtLowUHintValue", "2.5");
      ((CheckEdit)f.Controls.Find("chkVonVoff", true)[0]).Checked = true;
      TestEnv.Click(f, "btnOK_Click");
    });
    Assert.Equal(1, PublicSys.ReadIniInt("Config", "EnabledVonVoff", 0));
    AfxAppConfig.EnabledLowUHint = false;
    AfxAppConfig.EnabledVonVoff = false;
    G_AppGlobal.LoadObj();
    Assert.Equal(30, AfxAppConfig.DataSaveDay);
    Assert.True(AfxAppConfig.EnabledLowUHint);
    Assert.Equal(2.5, AfxAppConfig.LowUHintValue);
    Assert.True(AfxAppConfig.EnabledVonVoff);
    PublicSys.WriteIniInt("Config", "EnabledLowUHint", 0);
    PublicSys.WriteIniInt("Config", "EnabledVonVoff", 0);
    G_AppGlobal.LoadObj();
  }
}
