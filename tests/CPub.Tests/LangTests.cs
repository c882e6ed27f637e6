/*
 * Tests the two language helpers against real files. TNLangV2 saves its culture name in a per-test
 * file beside the program, and TNLang reads texts from an INI-style language file in a TestEnv
 * temp folder. Saving is checked by building a second object that reads the same file. The class
 * is in the "AppPath" collection because it writes into the program folder. Dispose removes that
 * file before TestEnv puts back Option.ini and Data.fmdb.
 */
namespace CPub.Tests;

using System;
using System.Globalization;
using System.IO;
using System.Threading;
using CPub.Lang;
using FenveDor;
using Xunit;

/// <summary>
/// Languages: TNLangV2 keeps the culture name in a text file beside the program; TNLang reads a
/// module's texts from its language file.
/// </summary>
[Collection("AppPath")]
public class LangTests : IDisposable {
  private readonly TestEnv FEnv = new TestEnv();
  /// <summary>
  /// A random name for each test instance keeps the saved language apart from any real language
  /// file and from other runs.
  /// </summary>
  private readonly string FLanName = "lan" + Guid.NewGuid().ToString("N") + ".txt";

  public void Dispose() {
    File.Delete(PublicSys.afxGetAppPath() + "//" + FLanName);
    FEnv.Dispose();
  }

  [Fact]
  public void TNLangV2_SwitchToEnglish_SavesAndIsReadBack() {
    TNLangV2 lang = new TNLangV2(FLanName);
    // No file yet: Chinese.
    Assert.Equal("zh-CN", lang.LanStr);
    Assert.Equal(0, lang.GetLangID());

    // ToEn alone only changes this object; SaveChange writes the change, so the instance built
    // below reads "en".
    lang.ToEn();
    lang.SaveChange();

    TNLangV2 again = new TNLangV2(FLanName);
    Assert.Equal("en", again.LanStr);
    Assert.Equal(1, again.GetLangID());

    // ChangeCulture switches the thread's cultures, which would carry into later tests on the same
    // thread, so both are kept and put back in finally.
    CultureInfo ui = Thread.CurrentThread.CurrentUICulture, cu = Thread.CurrentThread.CurrentCulture;
    try {
      again.ChangeCulture();
      Assert.Equal("en", Thread.CurrentThread.CurrentUICulture.Name);
    } finally {
      Thread.CurrentThread.CurrentUICulture = ui;
      Thread.CurrentThread.CurrentCulture = cu;
    }

    again.ToChZh();
    again.SaveChange();
    // Switching back and saving again leaves the file at ID 0, the Chinese default.
    Assert.Equal(0, new TNLangV2(FLanName).GetLangID());
  }

  [Fact]
  public void TNLangV2_LanguageIDs_FollowTheCultureName() {
    TNLangV2 lang = new TNLangV2(FLanName);
    lang.LanStr = "ru-RU";
    // The ID follows the culture name set directly, without saving: "ru-RU" gives 2 and "en-US"
    // gives 1.
    Assert.Equal(2, lang.GetLangID());
    lang.LanStr = "en-US";
    Assert.Equal(1, lang.GetLangID());
  }

  [Fact]
  public void TNLang_ReadsTranslatedTexts_WritesMissingDefaults_AndKeepsDefaultsUninitialised() {
    TNLang none = new TNLang();
    // A TNLang that was never initialised returns the default passed in.
    Assert.Equal("电压", none.ReadCommonName("voltage", "电压"));

    string file = FEnv.PathOf("N8350_1.lng");
    // The language file is seeded with one translated hint before InitObj reads it.
    PublicSys.WriteIniStr("Hint", "THostObj_Connect", "No device", file);
    TNLang lang = new TNLang();
    lang.InitObj(new TNLIniData { WriteForm = true, EXEName = "N8350", LangID = 1, LangFile = file, AppPath = FEnv.Dir });

    Assert.Equal(1, lang.GetLanID());
    Assert.Equal("No device", lang.ReadHint("THostObj_Connect", "无可用设备"));
    // With WriteForm true, a key missing from the file returns the default and is written into the
    // file, as the next assertion reads back.
    Assert.Equal("通道", lang.ReadName("FormSEQStart", "gtvList2", "通道"));
    Assert.Equal("通道", PublicSys.ReadIniStr("FormSEQStart", "gtvList2", "", file));

    // After Free the object returns the default again, even for a key the file holds.
    lang.Free();
    Assert.Equal("无可用设备", lang.ReadHint("THostObj_Connect", "无可用设备"));
  }
}
