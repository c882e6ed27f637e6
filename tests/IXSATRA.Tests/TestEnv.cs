namespace IXSATRA.Tests;

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Device;
using FenveDor;
using IXSATRA.Host;

/// <summary>
/// One test's world: a temp folder, the program folder's Option.ini, Data.fmdb and MgrWork.db (put
/// back as they were at the end), MgrMeasure.db and MgrWork.db laid out from the main program's schema files,
/// and the loopback device on 127.0.0.1 with this module's register file. Connect() configures
/// two cards (SysID 1 and 2, one channel each) on it and connects the module's host object.
/// </summary>
internal sealed class TestEnv : IDisposable {
  public readonly string Dir = Path.Combine(Path.GetTempPath(), "IXSATRATests" + Guid.NewGuid().ToString("N"));
  public readonly TLoopbackDevice Device = new TLoopbackDevice();
  public readonly int Port;
  public THostObj Host;
  private readonly string[] FAppFiles = { PublicSys.GetSettingIniFileName(), PublicSys.afxGetAppPath() + "Data.fmdb", PublicSys.afxGetAppPath() + "MgrWork.db" };
  private readonly byte[][] FSaved = new byte[3][];

  public TestEnv() {
    Directory.CreateDirectory(Dir);
    for (int i = 0; i < FAppFiles.Length; i++) {
      if (File.Exists(FAppFiles[i])) {
        FSaved[i] = File.ReadAllBytes(FAppFiles[i]);
        File.Delete(FAppFiles[i]);
      }
    }
    CreateDB(FAppFiles[1], "Data.fmdb.sql");
    CreateDB(PathOf("MgrMeasure.db"), "MgrMeasure.sql");
    G_DBMain.AfxdmDBMain.ConnDB(PathOf("MgrMeasure.db"));
    CPub.DB.TUpgradeDB.UpMgrMeasure(G_DBMain.AfxdmDBMain);
    // MgrWork.db: the recorders' Work rows and, beside the program (TDmDBWork), WorkChlZHRet.
    CreateDB(FAppFiles[2], "MgrWork.sql");
    G_DBWork.AfxdmDB.ConnDB(FAppFiles[2]);
    CPub.DB.TUpgradeDB.UpMgrWork(G_DBWork.AfxdmDB);
    CPub.TAppPublic.LoadObj();
    CPub.G_DebugInfo.MNTXError = false;
    CPub.TAppPublic.DevLX = G_AppGlobal.CDevLX_N83624;
    G_AppGlobal.LoadObj();
    Device.Registers.LoadFromFile(RepoFile("stubs", "device", "IXSATRA.txt"));
    Port = Device.Start(false, 0);
  }

  public void Dispose() {
    if (Host != null) {
      Host.StopProcess();
      Host.Disconnect();
      Host.Free();
    }
    Device.Stop();
    for (int i = 0; i < FAppFiles.Length; i++) {
      File.Delete(FAppFiles[i]);
      if (FSaved[i] != null) File.WriteAllBytes(FAppFiles[i], FSaved[i]);
    }
    try { Directory.Delete(Dir, true); } catch (IOException) { }
  }

  public string PathOf(string AName) {
    return Path.Combine(Dir, AName);
  }

  /// <summary>A file of the checkout, found upwards from the test assembly.</summary>
  public static string RepoFile(params string[] AParts) {
    for (var LDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); LDir != null; LDir = LDir.Parent) {
      string LFile = Path.Combine(LDir.FullName, Path.Combine(AParts));
      if (File.Exists(LFile)) return LFile;
    }
    throw new FileNotFoundException(Path.Combine(AParts));
  }

  /// <summary>An empty file is an empty SQLite database; the main program's .sql lays it out.</summary>
  private static void CreateDB(string AFile, string ASqlName) {
    File.WriteAllText(AFile, "");
    TDmDB LDB = new TDmDB();
    LDB.ConnDB(AFile);
    var LLines = new List<string>();
    foreach (string L in File.ReadAllLines(RepoFile("023_SOLNONEX", "Data", ASqlName))) if (!L.TrimStart().StartsWith("--")) LLines.Add(L);
    foreach (string S in string.Join("\n", LLines).Split(';')) {
      if (S.Trim() != "") LDB.ExecSQL(S.Trim());
    }
  }

  /// <summary>
  /// The device tables, written by the module's device configuration from the device: two cards
  /// on one LAN host (SysID 1 and 2, rated 60 V / 60 A, one channel each, CH1 and CH2), then the
  /// module's host object connected to them.
  /// </summary>
  public THostObj Connect() {
    var LCfg = new IXSATRA.Config.TDevicesConfig();
    for (int i = 1; i <= 2; i++) {
      var LCard = new CPub.TN8KCard() { TXMode = 0, LanIP = "127.0.0.1", LanPort = Port, SysID = i };
      LCfg.ReadInfoV2(LCard);
      LCfg.CardList.Add(LCard);
    }
    LCfg.SaveDBList();
    Host = G_AppGlobal.AfxHostObj;
    string LHint;
    Host.Connect(out LHint);
    if (!Host.Connected) throw new InvalidOperationException(LHint);
    return Host;
  }

  /// <summary>The channel pages of the enabled channels, as TFrameHost.UpdateChl builds them.</summary>
  public TChlPageList Pages() {
    var LList = new TChlPageList();
    foreach (THostChl LChl in Host.ChlList) if (LChl.Enabled) LList.Add(new TChlPage() { FHostChl = LChl });
    return LList;
  }

  public float RegFloat(int ASysID, int AReg) {
    return BitConverter.ToSingle(BitConverter.GetBytes(Device.Registers.Get(ASysID, AReg)), 0);
  }

  public static T Field<T>(object AObj, string AName) {
    return (T)AObj.GetType().GetField(AName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AObj);
  }

  public static object Call(object AObj, string AName, params object[] AArgs) {
    return AObj.GetType().GetMethod(AName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(AObj, AArgs);
  }

  private class TTestForm : Form {
    public readonly List<object> Received = new List<object>();
    public int Expected;

    protected override void WndProc(ref Message m) {
      if (m.Msg == TMyWMTransferDataHelper.WM_TransferData) {
        Received.Add(TMyWMTransferDataHelper.GetData(m.WParam.ToInt32()).Data);
        if (Received.Count == Expected) Close();
      }
      base.WndProc(ref m);
    }
  }

  /// <summary>
  /// The main window's part: a form on its own UI thread takes message 3025; APost runs on a
  /// worker once the window exists. Returns the first AExpected objects (within ten seconds).
  /// </summary>
  public static List<object> RunForm(int AExpected, Action APost) {
    TTestForm LForm = null;
    Thread LUI = new Thread(() => {
      LForm = new TTestForm() { Expected = AExpected, ShowInTaskbar = false };
      var LTimeout = new System.Windows.Forms.Timer() { Interval = 10000 };
      LTimeout.Tick += (s, e) => LForm.Close();
      LForm.Shown += (s, e) => {
        PublicSys.G_MainMessageHandle = LForm.Handle;
        LTimeout.Start();
        new Thread(() => APost()).Start();
      };
      Application.Run(LForm);
      PublicSys.G_MainMessageHandle = IntPtr.Zero;
    });
    LUI.SetApartmentState(ApartmentState.STA);
    LUI.Start();
    LUI.Join();
    return LForm.Received.GetRange(0, Math.Min(AExpected, LForm.Received.Count));
  }
}
