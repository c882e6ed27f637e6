namespace CPub.Tests;

using System;
using System.IO;
using FenveDor;

/// <summary>
/// A temp folder for each test, and the program folder's files (Option.ini, the Data.fmdb template)
/// that CPub reads beside the exe: put back as they were when the test ends.
/// </summary>
public class TestEnv : IDisposable {
  public readonly string Dir = Path.Combine(Path.GetTempPath(), "CPubTests" + Guid.NewGuid().ToString("N"));
  private readonly string[] FAppFiles = { PublicSys.GetSettingIniFileName(), PublicSys.afxGetAppPath() + "Data.fmdb" };
  private readonly byte[][] FSaved;

  public TestEnv() {
    Directory.CreateDirectory(Dir);
    FSaved = new byte[FAppFiles.Length][];
    for (int i = 0; i < FAppFiles.Length; i++) {
      if (File.Exists(FAppFiles[i])) {
        FSaved[i] = File.ReadAllBytes(FAppFiles[i]);
      }
    }
  }

  public void Dispose() {
    for (int i = 0; i < FAppFiles.Length; i++) {
      File.Delete(FAppFiles[i]);
      if (FSaved[i] != null) {
        File.WriteAllBytes(FAppFiles[i], FSaved[i]);
      }
    }
    Directory.Delete(Dir, true);
  }

  public string PathOf(string AName) {
    return Path.Combine(Dir, AName);
  }

  /// <summary>An empty file is an empty SQLite database; the statements lay out its tables.</summary>
  public static TDmDB CreateDB(string AFile, params string[] ASQL) {
    File.WriteAllText(AFile, "");
    TDmDB db = new TDmDB();
    db.ConnDB(AFile);
    foreach (string s in ASQL) {
      db.ExecSQL(s);
    }
    return db;
  }

  public const string C_Work = "CREATE TABLE [Work] ([ID] INTEGER PRIMARY KEY, [ChlNID] VARCHAR(20), [ChlCaption] VARCHAR(100), [DH] VARCHAR(50), [sDataFile] VARCHAR(255), [KSDate] DATETIME)";
}

/// <summary>Tests that use the program folder or CPub's global databases run one at a time.</summary>
[Xunit.CollectionDefinition("AppPath")]
public class AppPathCollection {
}
