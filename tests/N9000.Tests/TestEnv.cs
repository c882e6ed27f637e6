namespace N9000.Tests;

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Device;
using FenveDor;
using N9000.Host;

/// <summary>
/// One test's world: a temp folder, the program folder's Option.ini, Data.fmdb and device list (put
/// back as they were at the end), MgrMeasure.db and MgrWork.db laid out from the main program's schema files,
/// and the loopback device on 127.0.0.1 with this module's register file. Connect() configures
/// one NB101 card of one channel on it and connects the module's host object (G_AppGlobal).
/// </summary>
internal sealed class TestEnv : IDisposable {
  public readonly string Dir = Path.Combine(Path.GetTempPath(), "N9000Tests" + Guid.NewGuid().ToString("N"));
  public readonly TLoopbackDevice Device = new TLoopbackDevice();
  public readonly int Port;
  public THostObj Host;
  private readonly string[] FAppFiles = { PublicSys.GetSettingIniFileName(), PublicSys.afxGetAppPath() + "Data.fmdb", CSTX.TTXCSProp.GetConfigFileName() };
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
    CPub.DB.TUpgradeDB.UpDataFile(CPub.DB.TDmDBFileNDAT.GetDefaultDBFile());
    CreateDB(PathOf("MgrMeasure.db"), "MgrMeasure.sql");
    G_DBMain.AfxdmDBMain.ConnDB(PathOf("MgrMeasure.db"));
    CPub.DB.TUpgradeDB.UpMgrMeasure(G_DBMain.AfxdmDBMain);
    CreateDB(PathOf("MgrWork.db"), "MgrWork.sql");
    G_DBWork.AfxdmDB.ConnDB(PathOf("MgrWork.db"));
    Device.Registers.LoadFromFile(RepoFile("stubs", "device", "N9000.txt"));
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
  /// The device tables, written by the hardware configuration (TDevicesConfigAll, after the
  /// device-list dialog returns) from the device list and the device: one NB101 card (SysID 1,
  /// rated 10 V / 30 A / 300 W) with one channel, CH1, behind its communication board (SysID 0);
  /// then the module's host object connected to it.
  /// </summary>
  public THostObj Connect() {
    AddCard();
    Host = G_AppGlobal.AfxHostObj;
    string LHint;
    Host.Connect(out LHint);
    if (!Host.Connected) throw new InvalidOperationException(LHint);
    return Host;
  }

  /// <summary>
  /// The hardware configuration after the device-list dialog returns: the list (the communication
  /// board, SysID 0, and an NB101 card, SysID 1, on the device's port) loaded by the module's
  /// TDevicesConfigAll, which reads the card from the device and writes the tables.
  /// </summary>
  public void AddCard() {
    var LXml = new TMyNativeXML(true);
    LXml.Root.NodeNew("Head").WriteInt("ItemCount", 2);
    TMyXmlNode LItems = LXml.Root.NodeNew("Items");
    string[] LVersions = { "NCOM_H1.000S1.000D", "NB101_H1.000S1.000D" };
    for (int i = 0; i < 2; i++) {
      TMyXmlNode LItem = LItems.NodeNew("Item" + i);
      LItem.WriteInt("TXMode", (int)Config.TTXIOMode.Lan);
      LItem.WriteBool("TXBoard", i == 0);
      LItem.WriteInt("SystemID", i);
      LItem.WriteString("LanIP", "127.0.0.1");
      LItem.WriteInt("LanPort", Port);
      LItem.WriteString("Version", LVersions[i]);
    }
    LXml.SaveFile(FAppFiles[2]);
    typeof(Config.TDevicesConfigAll).GetMethod("LoadDevicesFile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(new Config.TDevicesConfigAll(), null);
  }

  /// <summary>The channel page of the host's first channel, as FrameHostPageMain.UpdateChl builds it.</summary>
  public TChlPageNB101 Page() {
    return new TChlPageNB101() { FHostChl = (THostChlNB101)Host.ChlList[0] };
  }

  public float RegFloat(int AReg) {
    return BitConverter.ToSingle(BitConverter.GetBytes(Device.Registers.Get(1, AReg)), 0);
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
