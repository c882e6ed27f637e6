namespace N69200.Tests;

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Device;
using FenveDor;
using N69200.Host;

/// <summary>
/// One test's world: a temp folder, the program folder's Option.ini and Data.fmdb (put back as they
/// were at the end), MgrMeasure.db and MgrWork.db laid out from the main program's schema files,
/// and the loopback device on 127.0.0.1 with this module's register file. Configure() writes the
/// device tables for one card (SysID 1, one channel) on the device's LAN port. The device kind
/// (DevLX) is 69200 unless a test sets 69100.
/// </summary>
internal sealed class TestEnv : IDisposable {
  public readonly string Dir = Path.Combine(Path.GetTempPath(), "N69200Tests" + Guid.NewGuid().ToString("N"));
  public readonly TLoopbackDevice Device = new TLoopbackDevice();
  public readonly int Port;
  private readonly string[] FAppFiles = { PublicSys.GetSettingIniFileName(), PublicSys.afxGetAppPath() + "Data.fmdb" };
  private readonly byte[][] FSaved = new byte[2][];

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
    CreateDB(PathOf("MgrWork.db"), "MgrWork.sql");
    G_DBWork.AfxdmDB.ConnDB(PathOf("MgrWork.db"));
    Device.Registers.LoadFromFile(RepoFile("stubs", "device", "N69200.txt"));
    CPub.TAppPublic.DevLX = 69200;
    Port = Device.Start(false, 0);
  }

  public void Dispose() {
    THostObj LHost = G_AppGlobal.AfxHostObj;
    LHost.StopProcess();
    LHost.Disconnect();
    LHost.Free();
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
  /// The device tables, written by the module's device configuration: ACards cards (SysID 1, 2, ...,
  /// each with SysID 1's registers) on the device's LAN port with one channel each, named CH1, CH2, ...
  /// </summary>
  public void Configure(int ACards = 1) {
    var LCfg = new N69200.Config.TDevicesConfig();
    for (int LSysID = 1; LSysID <= ACards; LSysID++) {
      if (LSysID > 1) {
        string LFile = PathOf("SysID" + LSysID + ".txt");
        File.WriteAllLines(LFile, Array.ConvertAll(File.ReadAllLines(RepoFile("stubs", "device", "N69200.txt")), L => L.StartsWith("1 ") ? LSysID + L.Substring(1) : L));
        Device.Registers.LoadFromFile(LFile);
      }
      var LCard = new CPub.TN8KCard() { TXMode = 0, LanIP = "127.0.0.1", LanPort = Port, SysID = LSysID };
      LCfg.ReadInfoV2(LCard);
      LCfg.CardList.Add(LCard);
    }
    LCfg.SaveDBList();
  }

  /// <summary>The module's host object connected to the configured device.</summary>
  public THostObj Connect(int ACards = 1) {
    Configure(ACards);
    THostObj LHost = G_AppGlobal.AfxHostObj;
    string LHint;
    LHost.Connect(out LHint);
    if (!LHost.Connected) throw new InvalidOperationException(LHint);
    return LHost;
  }

  /// <summary>The channel pages of the host's channels, as TFrameHost.UpdateChl builds them.</summary>
  public static TChlPageList Pages(THostObj AHost) {
    var LList = new TChlPageList();
    foreach (THostChl LChl in AHost.ChlList) {
      if (!LChl.Enabled) continue;
      var LPage = new TChlPage();
      LPage.FHostChl = LChl;
      LList.Add(LPage);
    }
    return LList;
  }

  public float RegFloat(int ASysID, int AReg) {
    return BitConverter.ToSingle(BitConverter.GetBytes(Device.Registers.Get(ASysID, AReg)), 0);
  }

  public void PutFloat(int ASysID, int AReg, float AValue) {
    Device.Registers.Put(ASysID, AReg, BitConverter.ToUInt32(BitConverter.GetBytes(AValue), 0));
  }

  public static T Field<T>(object AObj, string AName) {
    for (Type LType = AObj.GetType(); LType != null; LType = LType.BaseType) {
      var LField = LType.GetField(AName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
      if (LField != null) return (T)LField.GetValue(AObj);
    }
    throw new MissingFieldException(AName);
  }

  /// <summary>
  /// Acts on the dialog of type T that a job opens with ShowDialog on this thread: a timer of the
  /// dialog's own message loop finds it among the open forms.
  /// </summary>
  public static void OnDialog<T>(Action<T> AAct) where T : Form {
    var LTimer = new System.Windows.Forms.Timer() { Interval = 100 };
    LTimer.Tick += (s, e) => {
      foreach (Form LForm in Application.OpenForms) {
        if (LForm is T && LForm.Visible) {
          LTimer.Stop();
          AAct((T)LForm);
          return;
        }
      }
    };
    LTimer.Start();
  }

  private class TTestForm : Form {
    public readonly List<TMyWMDataTransfer> Received = new List<TMyWMDataTransfer>();
    public int Expected;

    protected override void WndProc(ref Message m) {
      if (m.Msg == TMyWMTransferDataHelper.WM_TransferData) {
        Received.Add(TMyWMTransferDataHelper.GetData(m.WParam.ToInt32()));
        if (Received.Count == Expected) Close();
      }
      base.WndProc(ref m);
    }
  }

  /// <summary>
  /// The main window's part: a form on its own UI thread takes message 3025; APost runs on a
  /// worker once the window exists. Returns the first AExpected messages (within ten seconds).
  /// </summary>
  public static List<TMyWMDataTransfer> RunForm(int AExpected, Action APost) {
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
