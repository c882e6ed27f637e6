namespace N1200.Tests;

using System;
using System.IO;
using CPub;
using CPub.DB;
using Device;
using FenveDor;
using N1200.Config;

/// <summary>
/// Temp MgrMeasure/MgrWork databases laid out by the main program's schemas (023_SOLNONEX/Data),
/// the Data.fmdb template and Option.ini beside the program, and the loopback device on 127.0.0.1
/// with stubs/device/N1200.txt, entered in the device list by the module's TDevicesConfig.
/// </summary>
public class TestEnv : IDisposable {
  public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../"));
  public readonly string Dir = Path.Combine(Path.GetTempPath(), "N1200Tests" + Guid.NewGuid().ToString("N"));
  public readonly TLoopbackDevice Device = new TLoopbackDevice();

  public TestEnv() {
    Directory.CreateDirectory(Dir);
    File.Delete(PublicSys.GetSettingIniFileName());
    CreateDB(PublicSys.afxGetAppPath() + "Data.fmdb", "Data.fmdb.sql");
    G_DBMain.AfxdmDBMain.ConnDB(CreateDB(PathOf("MgrMeasure.db"), "MgrMeasure.sql"));
    TUpgradeDB.UpMgrMeasure(G_DBMain.AfxdmDBMain);
    G_DBWork.AfxdmDB.ConnDB(CreateDB(PathOf("MgrWork.db"), "MgrWork.sql"));
    Device.Registers.LoadFromFile(Path.Combine(Root, "stubs/device/N1200.txt"));
    TN8KCard card = new TN8KCard { LanIP = "127.0.0.1", LanPort = Device.Start(false, 0), SysID = 1 };
    TDevicesConfig cfg = new TDevicesConfig();
    cfg.CardList.Add(card);
    cfg.ReadInfoV2(card);
    cfg.SaveDBList();
  }

  public void Dispose() {
    G_AppGlobal.AfxHostObj.StopProcess();
    G_AppGlobal.AfxHostObj.Disconnect();
    Device.Stop();
    File.Delete(PublicSys.GetSettingIniFileName());
    File.Delete(PublicSys.afxGetAppPath() + "Data.fmdb");
    Directory.Delete(Dir, true);
  }

  public string PathOf(string AName) {
    return Path.Combine(Dir, AName);
  }

  private static string CreateDB(string AFile, string ASchema) {
    File.WriteAllText(AFile, "");
    TDmDB db = new TDmDB();
    db.ConnDB(AFile);
    db.ExecSQL(File.ReadAllText(Path.Combine(Root, "023_SOLNONEX/Data", ASchema)));
    return AFile;
  }

  public float RegFloat(int AReg) {
    return BitConverter.ToSingle(BitConverter.GetBytes(Device.Registers.Get(1, AReg)), 0);
  }

  /// <summary>The named control of a form or frame, as its designer names it.</summary>
  public static T Find<T>(System.Windows.Forms.Control AOwner, string AName) where T : System.Windows.Forms.Control {
    return (T)AOwner.Controls.Find(AName, true)[0];
  }

  /// <summary>Runs a private event handler of the form, as its button's click does.</summary>
  public static void Click(object AForm, string AHandler) {
    AForm.GetType().GetMethod(AHandler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
      .Invoke(AForm, new object[] { null, EventArgs.Empty });
  }
}
