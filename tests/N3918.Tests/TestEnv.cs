namespace N3918.Tests;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Device;
using FenveDor;
using N3918;

/// <summary>
/// A temp folder, the program folder's files that the module reads beside the exe (Option.ini, the
/// Data.fmdb template, the device list, the data viewer, put back when the test ends), the main and work databases in the temp
/// folder, and the device stand-in on 127.0.0.1 with the module's register file: two cards, SysID 1
/// and 2, one channel each (CH1, CH2), entered by the module's device configuration.
/// </summary>
public class TestEnv : IDisposable {
  public readonly string Dir = Path.Combine(Path.GetTempPath(), "N3918Tests" + Guid.NewGuid().ToString("N"));
  public readonly TLoopbackDevice Device = new TLoopbackDevice();
  public readonly int Port;
  private readonly string[] FAppFiles = { PublicSys.GetSettingIniFileName(), PublicSys.afxGetAppPath() + "Data.fmdb", CSTX.TTXCSProp.GetConfigFileName(), PublicSys.afxGetAppPath() + "PRIRODOR.exe" };
  private readonly byte[][] FSaved;

  public TestEnv() {
    Directory.CreateDirectory(Dir);
    FSaved = new byte[FAppFiles.Length][];
    for (int i = 0; i < FAppFiles.Length; i++) {
      if (File.Exists(FAppFiles[i])) {
        FSaved[i] = File.ReadAllBytes(FAppFiles[i]);
        File.Delete(FAppFiles[i]);
      }
    }
    // The data viewer that the module starts beside the running program (here the test host): the
    // one the build put beside this assembly.
    File.Copy(typeof(PRIRODOR.AfxPRIRODOR).Assembly.Location, PublicSys.afxGetAppPath() + "PRIRODOR.exe");
    Device.Registers.LoadFromFile(FindUp(Path.Combine("stubs", "device", "N3918.txt")));
    Port = Device.Start(false, 0);

    File.WriteAllText(PublicSys.GetSettingIniFileName(), "[Common]\r\nTXMode=0\r\n");
    PublicSys.WriteIniStr("Config", "DirData", Dir);
    PublicSys.WriteIniInt("Config", "TXErrChlON", 1);
    PublicSys.WriteIniInt("Speed", "SpeedCLK", 50);

    CreateDB(PublicSys.afxGetAppPath() + "Data.fmdb",
      "CREATE TABLE [Work_list] ([ID] INTEGER PRIMARY KEY, [DetailRunTime] DOUBLE, [VValue] DOUBLE, [AValue] DOUBLE, [PValue] DOUBLE, [Vxsw] INTEGER, [Axsw] INTEGER, [Pxsw] INTEGER, [SysTime] VARCHAR(30), [SysTimeF] DOUBLE)",
      "CREATE TABLE [XTCS] ([CSName] VARCHAR(50), [CSValue] VARCHAR(255))");
    CreateDB(PathOf("MgrWork.db"),
      "CREATE TABLE [Work] ([ID] INTEGER PRIMARY KEY, [ChlNID] VARCHAR(20), [ChlCaption] VARCHAR(100), [DH] VARCHAR(50), [sDataFile] VARCHAR(255), [KSDate] DATETIME)");
    G_DBWork.AfxdmDB.ConnDB(PathOf("MgrWork.db"));
    CreateDB(PathOf("MgrMeasure.db"),
      "CREATE TABLE [MC8KIP] ([LanHost] VARCHAR(50), [LanPort] INTEGER, [DevLX] VARCHAR(50), [DevLXID] INTEGER)",
      "CREATE TABLE [MC8K] ([NID] VARCHAR(50), [SystemID] INTEGER, [LanHost] VARCHAR(50), [LanPort] INTEGER, [ComName] VARCHAR(20), [ComBoudrate] INTEGER, [ComCheck] INTEGER, [M_version] VARCHAR(50), [M_V] DOUBLE, [M_I] DOUBLE, "
        + "[TXMode] INTEGER, [LanMAC] VARCHAR(50), [ChlCount] INTEGER, [DevLX] VARCHAR(50), [LB] VARCHAR(50), [M_P] DOUBLE, [M_R] DOUBLE, [M_V_xsw] INTEGER, [M_I_xsw] INTEGER, "
        + "[M_RatedV] DOUBLE, [M_RatedA] DOUBLE, [M_RatedP] DOUBLE, [DevBB] INTEGER, [DevLXID] INTEGER)",
      "CREATE TABLE [MC8KChl] ([CardID] VARCHAR(50), [NID] VARCHAR(50), [Address] INTEGER)",
      "CREATE TABLE [MCConfigChl] ([ID] INTEGER PRIMARY KEY, [ChlNID] VARCHAR(50), [Caption] VARCHAR(100), [Enabled] INTEGER)");
    G_DBMain.AfxdmDBMain.ConnDB(PathOf("MgrMeasure.db"));
    var cfg = new N3918.Config.TDevicesConfig();
    for (int i = 1; i <= 2; i++) {
      var card = new CPub.TN8KCard() { TXMode = 0, LanIP = "127.0.0.1", LanPort = Port, SysID = i };
      cfg.ReadInfoV2(card);
      cfg.CardList.Add(card);
    }
    cfg.SaveDBList();
  }

  public void Dispose() {
    Device.Stop();
    for (int i = 0; i < FAppFiles.Length; i++) {
      File.Delete(FAppFiles[i]);
      if (FSaved[i] != null) {
        File.WriteAllBytes(FAppFiles[i], FSaved[i]);
      }
    }
    try { Directory.Delete(Dir, true); } catch (IOException) { }
  }

  public string PathOf(string AName) {
    return Path.Combine(Dir, AName);
  }

  private static string FindUp(string ARelative) {
    for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent) {
      if (File.Exists(Path.Combine(d.FullName, ARelative))) {
        return Path.Combine(d.FullName, ARelative);
      }
    }
    throw new FileNotFoundException(ARelative);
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

  public float RegFloat(int ASysID, int AReg) {
    return BitConverter.ToSingle(BitConverter.GetBytes(Device.Registers.Get(ASysID, AReg)), 0);
  }

  public void PutRegFloat(int ASysID, int AReg, float AValue) {
    Device.Registers.Put(ASysID, AReg, BitConverter.ToUInt32(BitConverter.GetBytes(AValue), 0));
  }

  /// <summary>
  /// The program's main window as far as the module needs it: it hosts TFrameHost and hands each
  /// posted message (3025) to its ReceiveData. AScript runs on that window's UI thread once it is
  /// shown; an exception it throws is rethrown here.
  /// </summary>
  public static void RunHost(Action<TFrameHost> AScript) {
    Hints.Clear();
    Exception error = null;
    bool done = false;
    // The program has one UI thread for its whole run; each test here has its own, so the work
    // database's save queue (whose timer ticks on the thread that made it) is made anew on it.
    typeof(G_AppGlobal).GetField("FProcessDBMain", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
    Thread ui = new Thread(() => {
      try {
        TMainForm form = new TMainForm();
        // A message box that no test answers would wait forever: it is closed and counted.
        System.Windows.Forms.Timer hints = new System.Windows.Forms.Timer() { Interval = 100 };
        hints.Tick += (s, e) => {
          foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm" && x.Visible).ToArray()) {
            Hints.Add(f.Text);
            f.Close();
          }
        };
        hints.Start();
        form.Shown += (s, e) => {
          PublicSys.G_MainMessageHandle = form.Handle;
          try {
            AScript(form.Host);
            done = true;
          } catch (Exception ex) {
            error = ex;
          } finally {
            form.Host.PutDisconnect();
            form.Close();
          }
        };
        Application.Run(form);
      } catch (Exception ex) {
        error = ex;
      }
      PublicSys.G_MainMessageHandle = IntPtr.Zero;
    });
    ui.SetApartmentState(ApartmentState.STA);
    ui.Start();
    ui.Join();
    if (error != null) {
      throw new Exception(error.ToString(), error);
    }
    if (!done) {
      throw new Exception("the host window ended before the script ran");
    }
  }

  /// <summary>The message boxes shown while the host ran (their titles).</summary>
  public static readonly System.Collections.Generic.List<string> Hints = new System.Collections.Generic.List<string>();

  private class TMainForm : Form {
    public readonly TFrameHost Host = new TFrameHost();

    public TMainForm() {
      ShowInTaskbar = false;
      Size = new System.Drawing.Size(1024, 700);
      Host.Dock = DockStyle.Fill;
      Controls.Add(Host);
    }

    protected override void WndProc(ref Message m) {
      if (m.Msg == TMyWMTransferDataHelper.WM_TransferData) {
        Host.ReceiveData(TMyWMTransferDataHelper.GetData(m.WParam.ToInt32()));
      }
      base.WndProc(ref m);
    }
  }

  /// <summary>Connects as the main window does: PutConnect, then the connected state.</summary>
  public static void Connect(TFrameHost AHost) {
    string hint;
    if (!AHost.PutConnect(out hint)) {
      throw new Exception("connect failed: " + hint);
    }
    AHost.UpdateConnectZT(AHost.IsConnected);
  }

  /// <summary>Pumps the UI thread's messages until ACondition holds (by default at most ten seconds).</summary>
  public static bool WaitFor(Func<bool> ACondition, int ATimeout = 10000) {
    Stopwatch sw = Stopwatch.StartNew();
    while (!ACondition() && sw.ElapsedMilliseconds < ATimeout) {
      Application.DoEvents();
      Thread.Sleep(10);
    }
    return ACondition();
  }

  /// <summary>
  /// Runs AAction on the first shown form named AName, or of that class (a dialog that a job opens
  /// with ShowDialog),
  /// from a timer of the UI thread's message loop, so it runs inside the dialog's own loop.
  /// </summary>
  public static void OnDialog(string AName, Action<Form> AAction) {
    System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer() { Interval = 50 };
    tmr.Tick += (s, e) => {
      Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => (x.Name == AName || x.GetType().Name == AName) && x.Visible);
      if (f != null) {
        tmr.Stop();
        AAction(f);
      }
    };
    tmr.Start();
  }

  public static T Find<T>(Control AParent, string AName) where T : Control {
    return (T)AParent.Controls.Find(AName, true)[0];
  }
}

/// <summary>Tests that use the program folder, the global databases or the host run one at a time.</summary>
[Xunit.CollectionDefinition("AppPath")]
public class AppPathCollection {
}
