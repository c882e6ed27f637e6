namespace ALSAVIA.Tests;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ALSAVIA.Host;
using Device;
using FenveDor;

/// <summary>
/// One test's world: a temp folder, the program folder's Option.ini and Data.fmdb (put back as they
/// were at the end), MgrMeasure.db and MgrWork.db laid out from the main program's schema files,
/// and the loopback device on 127.0.0.1 with this module's register file. Connect() configures
/// ACards loads (SysID 1, 2, ...) on it and connects the module's host object (G_AppGlobal).
/// </summary>
internal sealed class TestEnv : IDisposable {
  public readonly string Dir = Path.Combine(Path.GetTempPath(), "ALSAVIATests" + Guid.NewGuid().ToString("N"));
  public readonly TLoopbackDevice Device = new TLoopbackDevice();
  public readonly int Port;
  public THostObj Host;
  private readonly string FSEQDir = PublicSys.afxGetAppPath() + "SEQFile";
  private readonly string FSEQSaved = PublicSys.afxGetAppPath() + "SEQFile.saved";
  private readonly string[] FAppFiles = { PublicSys.GetSettingIniFileName(), PublicSys.afxGetAppPath() + "Data.fmdb" };
  private readonly byte[][] FSaved = new byte[2][];

  public TestEnv() {
    Directory.CreateDirectory(Dir);
    // The SEQ files already beside the program are put aside and back, so each test starts without any.
    if (Directory.Exists(FSEQDir)) Directory.Move(FSEQDir, FSEQSaved);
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
    CPub.TAppPublic.DevLX = 6112;
    G_AppGlobal.LoadObj();
    Device.Registers.LoadFromFile(RepoFile("stubs", "device", "ALSAVIA.txt"));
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
    if (Directory.Exists(FSEQDir)) Directory.Delete(FSEQDir, true);
    if (Directory.Exists(FSEQSaved)) Directory.Move(FSEQSaved, FSEQDir);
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
  /// The module's device configuration of ACards loads on the device (SysID i, card 127.0.0.1_i,
  /// channel 127.0.0.1_i_0 captioned CHi), then the module's host object connected to them.
  /// </summary>
  public THostObj Connect(int ACards = 1) {
    var LCfg = new ALSAVIA.Config.TDevicesConfig();
    for (int i = 1; i <= ACards; i++) {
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

  /// <summary>The channel pages, as TFrameHost.UpdateChannel builds them.</summary>
  public TChlPageList Pages() {
    var LList = new TChlPageList();
    foreach (THostChl LChl in Host.ChlList) if (LChl.Enabled) LList.Add(new TChlPage() { FHostChl = LChl });
    return LList;
  }

  public uint Reg(int AReg, int ASysID = 1) {
    return Device.Registers.Get(ASysID, AReg);
  }

  public float RegFloat(int AReg, int ASysID = 1) {
    return BitConverter.ToSingle(BitConverter.GetBytes(Device.Registers.Get(ASysID, AReg)), 0);
  }

  public static T Field<T>(object AObj, string AName) {
    for (Type LType = AObj.GetType(); LType != null; LType = LType.BaseType) {
      FieldInfo LField = LType.GetField(AName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
      if (LField != null) return (T)LField.GetValue(AObj);
    }
    throw new MissingFieldException(AName);
  }

  /// <summary>Runs a form's own handler (a button's Click) as a click would.</summary>
  public static void Click(object AForm, string AHandler) {
    for (Type LType = AForm.GetType(); LType != null; LType = LType.BaseType) {
      MethodInfo LMethod = LType.GetMethod(AHandler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
      if (LMethod != null) {
        LMethod.Invoke(AForm, new object[] { AForm, EventArgs.Empty });
        return;
      }
    }
    throw new MissingMethodException(AHandler);
  }

  public static void SetText(Control AForm, string AName, string AText) {
    AForm.Controls.Find(AName, true).Single().Text = AText;
  }

  /// <summary>
  /// Answers the modal dialogs that AAction opens, in order: each answer gets the dialog once it
  /// shows and must close it. Returns the dialogs' types.
  /// </summary>
  public static List<Type> Answer(Action AAction, params Action<Form>[] AAnswers) {
    var LSeen = new List<Form>();
    var LTimer = new System.Windows.Forms.Timer() { Interval = 50 };
    LTimer.Tick += (s, e) => {
      Form LForm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !LSeen.Contains(f));
      if (LForm == null) return;
      LSeen.Add(LForm);
      if (LSeen.Count <= AAnswers.Length) AAnswers[LSeen.Count - 1](LForm);
      else LForm.Close();
    };
    LTimer.Start();
    try {
      AAction();
    } finally {
      LTimer.Dispose();
    }
    return LSeen.Select(f => f.GetType()).ToList();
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
