/*
 * Tests the static AfxAppConfig settings and the settings dialog against Option.ini. The
 * constructor saves and removes any existing file, so each test starts without one. Dispose writes
 * the saved text back, or deletes what the test created. The settings are static, so each test
 * first sets the fields it checks. The tests cover a write-and-read-back round trip, the defaults
 * LoadObj fills when the check settings are absent, and the dialog's OK button saving edited
 * controls found by name.
 */
namespace CPubBattery.Tests;

using System.IO;
using System.Windows.Forms;
using CPubBattery.Config;
using DevExpress.XtraEditors;
using FenveDor;
using Xunit;

/// <summary>
/// The software settings (FormConfigSoftwareV2's values) kept in Option.ini beside the program,
/// sections [Config] and [AppConfig]. The file is put back as it was after each test. Beside the
/// window tests, as the dialog is one.
/// </summary>
[Collection("Windows")]
public class AfxAppConfigTests : System.IDisposable {
  private readonly string FIniFile = PublicSys.GetSettingIniFileName();
  /// <summary>
  /// Null when no Option.ini existed; Dispose then deletes the file the test created.
  /// </summary>
  private readonly string FOldText;

  public AfxAppConfigTests() {
    if (File.Exists(FIniFile)) {
      FOldText = File.ReadAllText(FIniFile);
      File.Delete(FIniFile);
    }
  }

  public void Dispose() {
    if (FOldText != null) File.WriteAllText(FIniFile, FOldText);
    else if (File.Exists(FIniFile)) File.Delete(FIniFile);
  }

  [Fact]
  public void WriteCS_ThenReadCS_GivesBackEverySetting() {
    AfxAppConfig.TXErrChlON = 1;
    AfxAppConfig.DataSaveDay = 30;
    AfxAppConfig.SaveDataTime = 2000;
    AfxAppConfig.DataFileLen = 8;
    AfxAppConfig.CustomDirData = "/tmp/data";
    AfxAppConfig.DisableChkRange = true;
    AfxAppConfig.RDAvgInterval = 2;
    AfxAppConfig.CheckPDAEnabled = false;
    AfxAppConfig.DetectA_Min = 1.5;
    AfxAppConfig.DetectA_Max = 2.5;
    AfxAppConfig.CheckPDSleep = 3;
    AfxAppConfig.CheckStopFS = TCheckPZStopFS.NoSTop;
    // WriteCS stores the values; the changes below alter them in memory, so ReadCS has to bring
    // them back from the file.
    AfxAppConfig.WriteCS();

    AfxAppConfig.TXErrChlON = 0;
    AfxAppConfig.DataSaveDay = 180;
    AfxAppConfig.CustomDirData = "";
    AfxAppConfig.DisableChkRange = false;
    AfxAppConfig.CheckPDAEnabled = true;
    AfxAppConfig.DetectA_Min = 0;
    AfxAppConfig.CheckStopFS = TCheckPZStopFS.StopTest;
    AfxAppConfig.ReadCS();

    Assert.Equal(1, AfxAppConfig.TXErrChlON);
    Assert.Equal(30, AfxAppConfig.DataSaveDay);
    Assert.Equal(2000, AfxAppConfig.SaveDataTime);
    Assert.Equal(8, AfxAppConfig.DataFileLen);
    Assert.Equal("/tmp/data", AfxAppConfig.CustomDirData);
    Assert.True(AfxAppConfig.DisableChkRange);
    Assert.Equal(2, AfxAppConfig.RDAvgInterval);
    Assert.False(AfxAppConfig.CheckPDAEnabled);
    Assert.Equal(1.5, AfxAppConfig.DetectA_Min);
    Assert.Equal(2.5, AfxAppConfig.DetectA_Max);
    Assert.Equal(3, AfxAppConfig.CheckPDSleep);
    Assert.Equal(TCheckPZStopFS.NoSTop, AfxAppConfig.CheckStopFS);
    // NoSTop is stored as the number 1 under [AppConfig] CheckStopFS.
    Assert.Equal("1", PublicSys.ReadIniStr("AppConfig", "CheckStopFS"));
  }

  [Fact]
  public void LoadObj_WithoutSavedCheckSettings_EnablesCurrentCheckWithDefaultLimitsAndStops() {
    // Only DataSaveDay is in the file; the check settings are set away from their defaults in
    // memory, so LoadObj has to replace them.
    PublicSys.WriteIniInt("Config", "DataSaveDay", 7);
    AfxAppConfig.CheckPDAEnabled = false;
    AfxAppConfig.DetectA_Max = 0;
    AfxAppConfig.CheckStopFS = TCheckPZStopFS.NoSTop;

    AfxAppConfig.LoadObj();

    Assert.Equal(7, AfxAppConfig.DataSaveDay);
    Assert.True(AfxAppConfig.CheckPDAEnabled);
    // Missing check settings give limits 90 and 110, a 1 s sleep and StopTest.
    Assert.Equal(90, AfxAppConfig.DetectA_Min);
    Assert.Equal(110, AfxAppConfig.DetectA_Max);
    Assert.Equal(1, AfxAppConfig.CheckPDSleep);
    Assert.Equal(TCheckPZStopFS.StopTest, AfxAppConfig.CheckStopFS);
  }

  [Fact]
  public void FormConfigSoftwareV2_ShowsSettings_OKSavesEditedOnes() {
    AfxAppConfig.LoadObj();
    using (FormConfigSoftwareV2 form = new FormConfigSoftwareV2()) {
      form.Show();
      // With no file, LoadObj sets DetectA_Max to 110, and the dialog shows it.
      Assert.Equal("110", form.Controls.Find("edtDetectA_Max", true)[0].Text);
      ((SpinEdit)form.Controls.Find("edtDataSaveDay", true)[0]).Value = 45;
      ((ComboBoxEdit)form.Controls.Find("cbbTXErrChlON", true)[0]).SelectedIndex = 1;
      // The combo box indices chosen around this line map to TXErrChlON 1 and CheckStopFS NoSTop,
      // as the read-back below shows.
      form.Controls.Find("edtDetectA_Max", true)[0].Text = "3.5";
      ((ComboBoxEdit)form.Controls.Find("cbbCheckStopFS", true)[0]).SelectedIndex = 1;

      ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();

      // IsUpdate is true once OK has saved the edits.
      Assert.True(form.IsUpdate);
    }
    // The in-memory value is reset first, so only ReadCS can bring back the 45 the dialog saved.
    AfxAppConfig.DataSaveDay = 180;
    AfxAppConfig.ReadCS();
    Assert.Equal(45, AfxAppConfig.DataSaveDay);
    Assert.Equal(1, AfxAppConfig.TXErrChlON);
    Assert.Equal(3.5, AfxAppConfig.DetectA_Max);
    Assert.Equal(TCheckPZStopFS.NoSTop, AfxAppConfig.CheckStopFS);
  }
}
