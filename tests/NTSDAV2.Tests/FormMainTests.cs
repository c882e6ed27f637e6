namespace NTSDAV2.Tests;

using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CPub;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FenveDor;
using Xunit;

/// <summary>
/// The viewer's jobs as its start joins them: [Common] DevLX chooses the module's frame, the file
/// on the command line opens in it, and the exit button closes the window.
/// </summary>
public class FormMainTests : IDisposable {
  private readonly string FDir = Path.Combine(Path.GetTempPath(), "NTSDAV2" + Guid.NewGuid().ToString("N"));

  public FormMainTests() {
    Directory.CreateDirectory(FDir);
  }

  public void Dispose() {
    PRIRODOR.AfxPRIRODOR.ParamStr = new string[0];
    SQLiteConnection.ClearAllPools();
    Directory.Delete(FDir, true);
  }

  /// <summary>
  /// A copy of the Data.fmdb template beside the program (as TDmDBFileNDAT.CreateFile makes it),
  /// with the tables and rows that N1200's recorder (TN1200RecordDAT) writes for two channels.
  /// </summary>
  private string WriteN1200Ndat() {
    string file = Path.Combine(FDir, "N1200.ndat");
    File.Copy(Path.Combine(Path.GetDirectoryName(typeof(FormMainTests).Assembly.Location), "Data.fmdb"), file);
    TDmDB db = new TDmDB();
    db.ConnDB(file);
    db.ExecSQL("CREATE TABLE[N1200WorkList] ([ID] INTEGER PRIMARY KEY,[SysTime] VARCHAR(50), [SysTimeF] DOUBLE,[Vxsw] INTEGER DEFAULT 3,"
      + "[Val127_0_0_1_1_1] DOUBLE DEFAULT(-99),[Val127_0_0_1_1_2] DOUBLE DEFAULT(-99),[DetailRunTime] DOUBLE DEFAULT(-99))");
    db.ExecSQL("CREATE TABLE[N1200ChlList] ([ID] INTEGER PRIMARY KEY,[ChlNID] varchar(20),[Caption] VARCHAR(100),[YPName] VARCHAR(100))");
    for (int i = 1; i <= 2; i++) {
      db.ExecSQL("Insert into N1200ChlList (ChlNID,Caption)Values(@ChlNID,@Caption)", new SQLiteParameter("@ChlNID", "127.0.0.1.1." + i), new SQLiteParameter("@Caption", "CH" + i));
      db.ExecSQL("insert into N1200WorkList (SysTime,SysTimeF,Vxsw,Val127_0_0_1_1_1,Val127_0_0_1_1_2) Values(@SysTime,@SysTimeF,@Vxsw,@Val1,@Val2)",
        new SQLiteParameter("@SysTime", "2024-03-05 14:07:" + (8 + i).ToString("00")), new SQLiteParameter("@SysTimeF", 45356.587 + i / 1000.0), new SQLiteParameter("@Vxsw", 3),
        new SQLiteParameter("@Val1", 3199 + 2 * i), new SQLiteParameter("@Val2", 3200 + 2 * i));
    }
    return file;
  }

  [Fact]
  public void DevLX1200_OpensTheCommandLineFileInN1200Frame_ExitCloses() {
    TAppPublic.DevLX = 1200;
    PRIRODOR.AfxPRIRODOR.ParamStr = new[] { WriteN1200Ndat() };
    FormMain form = new FormMain();
    form.Show();
    N1200.FrameFXMain frame = (N1200.FrameFXMain)form.Controls.Find("FrameFXMain", true)[0];
    // The start timer opens the file once the window is shown.
    Stopwatch sw = Stopwatch.StartNew();
    while (!frame.Visible && sw.ElapsedMilliseconds < 10000) {
      Application.DoEvents();
    }

    DataTable rows = (DataTable)((GridControl)frame.Controls.Find("grdList", true)[0]).DataSource;
    Assert.Equal(2, rows.Rows.Count);
    Assert.Equal(3204.0, rows.Rows[1]["Val127_0_0_1_1_2"]);

    ((SimpleButton)form.Controls.Find("btnQ2", true)[0]).PerformClick();
    Assert.True(form.IsDisposed);
  }

  [Fact]
  public void DevLX3410_HostsN3410Frame() {
    TAppPublic.DevLX = 3410;
    // N3410.FrameFXMain holds the ActiveX plot (FrameFXPlot), which can't be created under Mono:
    // its wrapper refuses from inside the frame that FormMain chose.
    Exception e = Assert.Throws<AxHost.InvalidActiveXStateException>(() => new FormMain());
    Assert.Contains("N3410.FrameFXMain..ctor", e.StackTrace);
  }
}
