/*
 * Tests TPubRecordDAT end to end with a subclass that fixes the channel ID and turns each written
 * value into an insert of V into work_list. The constructor lays out a Data.fmdb template in the
 * program folder and a MgrWork.db with the Work table, and connects the global G_DBWork to it. The
 * test drives the recorder by hand: Start, WriteData, then DoTimer, which opens a new file when
 * there is none or when the file length has passed. Rows show up in the files only after a delay,
 * so WaitCount polls them.
 */
namespace CPub.Tests;

using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CPub.DataFile;
using FenveDor;
using Xunit;

/// <summary>
/// Recording: TPubRecordDAT creates .ndat files from the Data.fmdb template, registers each in
/// MgrWork.db's Work table and writes the channel's rows into the current file.
/// </summary>
[Collection("AppPath")]
public class RecordDATTests : IDisposable {
  private readonly TestEnv FEnv = new TestEnv();

  /// <summary>A channel's recorder, as the modules derive it.</summary>
  private class TRecordDAT : TPubRecordDAT {
    public override TDevID GetDevID() {
      return TDevID.MakeDevID("LAN_1_0", "CH1");
    }

    /// <summary>
    /// ASlice is bound as a parameter, so the double passed to WriteData reaches the V column
    /// unchanged.
    /// </summary>
    protected override string FormatSQL(double ATime, object ASlice) {
      return TDmDB.ParamSQL("insert into work_list (V) values (@V)", new SQLiteParameter("@V", ASlice));
    }
  }

  public RecordDATTests() {
    TestEnv.CreateDB(PublicSys.afxGetAppPath() + "Data.fmdb",
      "CREATE TABLE [work_list] ([ID] INTEGER PRIMARY KEY, [V] DOUBLE)",
      "CREATE TABLE [XTCS] ([CSName] VARCHAR(50), [CSValue] VARCHAR(255))");
    TestEnv.CreateDB(FEnv.PathOf("MgrWork.db"), TestEnv.C_Work);
    Assert.True(G_DBWork.AfxdmDB.ConnDB(FEnv.PathOf("MgrWork.db")));
  }

  public void Dispose() {
    FEnv.Dispose();
  }

  /// <summary>
  /// Polls a fresh connection every 100 ms for up to 10 s until the query gives at least ACount
  /// rows, then returns the last count, with a null result counted as 0. A timeout therefore shows
  /// up as a smaller count, not as an exception.
  /// </summary>
  private static int WaitCount(string AFile, string ASQL, int ACount, params SQLiteParameter[] AParams) {
    TDmDB db = new TDmDB();
    db.ConnDB(AFile);
    Stopwatch sw = Stopwatch.StartNew();
    int n = 0;
    while (sw.ElapsedMilliseconds < 10000) {
      n = db.OpenQrySQLDataTable(ASQL, AParams)?.Rows.Count ?? 0;
      if (n >= ACount) {
        break;
      }
      Thread.Sleep(100);
    }
    return n;
  }

  [Fact]
  public void WriteData_GoesIntoNewNdat_AndRollsOverAfterFileLength() {
    TRecordDAT rec = new TRecordDAT();
    rec.PutCustomDir(FEnv.Dir);
    rec.Start();
    // Nothing is recorded before the first file exists.
    rec.WriteData(9.5);
    rec.DoTimer();
    string file1 = rec.AllPathFile;
    try {
      Assert.True(File.Exists(file1));
      Assert.EndsWith(".ndat", rec.FileName);
      // The new file is built from the template, and its XTCS entry M_System reads "NGIProject".
      Assert.Equal("NGIProject", ReadSystem(file1));

      rec.WriteData(1.5);
      rec.WriteData(2.5);
      // Within the file length the recorder stays on the same file.
      rec.DoTimer();
      Assert.Equal(file1, rec.AllPathFile);
      // Exactly 2 rows: 1.5 and 2.5 are there, but not the 9.5 written before the first file
      // existed.
      Assert.Equal(2, WaitCount(file1, "select * from work_list", 2));

      // A length of 0 hours puts the current file past its length; the short sleep moves the clock
      // past its start, so the next DoTimer rolls over.
      rec.PutHourLen(0);
      Thread.Sleep(20);
      rec.DoTimer();
      string file2 = rec.AllPathFile;
      Assert.NotEqual(file1, file2);
      rec.WriteData(3.5);
      Assert.Equal(1, WaitCount(file2, "select * from work_list where V=@V", 1, new SQLiteParameter("@V", 3.5)));
      // Each new file adds one Work row for this channel, so two files give two rows, in creation
      // order by ID.
      Assert.Equal(2, WaitCount(FEnv.PathOf("MgrWork.db"), "select * from Work where ChlNID=@ChlNID and ChlCaption=@ChlCaption", 2,
        new SQLiteParameter("@ChlNID", "LAN_1_0"), new SQLiteParameter("@ChlCaption", "CH1")));
      DataTable work = G_DBWork.AfxdmDB.OpenQrySQLDataTable("select sDataFile from Work order by ID");
      Assert.Equal(file1, work.Rows[0][0]);
      Assert.Equal(file2, work.Rows[1][0]);
    } finally {
      // Stop runs in finally so the recorder halts even when an assertion fails; IsRun is false
      // afterwards.
      rec.Stop();
    }
    Assert.False(rec.IsRun);
  }

  private static string ReadSystem(string AFile) {
    TDmDB db = new TDmDB();
    db.ConnDB(AFile);
    return db.GetXTCS("M_System");
  }
}
