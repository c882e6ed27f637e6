/*
 * Tests the SQLite wrapper on a fresh Data.fmdb for each test, created with an XTCS table of name
 * and value pairs plus a blob column. A second TDmDB on the same file checks that the writes
 * reached the file. The assertions also expect IsConnected to be false after queries and after a
 * failed statement. Dispose clears the SQLite connection pools before deleting the folder.
 */
namespace FenveDor.Tests;

using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using FenveDor.DB;
using Xunit;

/// <summary>
/// The SQLite layer (TDmDB and its file class TDmDBFile, DB.TDmDataSet) on a database file in a
/// temp folder.
/// </summary>
public class DBTests : IDisposable {
  private readonly string FDir = Path.Combine(Path.GetTempPath(), "FenveDorDB" + Guid.NewGuid().ToString("N"));
  private readonly string FFile;
  private readonly TDmDBFile FDB = new TDmDBFile();

  public DBTests() {
    Directory.CreateDirectory(FDir);
    FFile = Path.Combine(FDir, "Data.fmdb");
    SQLiteConnection.CreateFile(FFile);
    Assert.True(FDB.ConnFile(FFile));
    FDB.ExecSQL("CREATE TABLE XTCS (ID INTEGER PRIMARY KEY, CSName TEXT, CSValue TEXT, Pic BLOB)");
  }

  public void Dispose() {
    // Pooled connections can keep the file open, which would stop the folder from being deleted.
    SQLiteConnection.ClearAllPools();
    Directory.Delete(FDir, true);
  }

  [Fact]
  public void SetXTCS_WritesAndUpdates_ReadBackFromFile() {
    // SetSystemCaption writes under the name M_System, read back below.
    FDB.SetSystemCaption("NGIProject");
    FDB.SetXTCS("Ver", "1");
    // The second SetXTCS replaces the value instead of adding a row, and keeps the quote in "it's
    // 2", so XTCS ends with two rows.
    FDB.SetXTCS("Ver", "it's 2");

    TDmDB other = new TDmDB();
    other.ConnDB(FFile);
    Assert.True(other.CheckDBIsOK());
    Assert.Equal("NGIProject", other.GetXTCS("M_System"));
    Assert.Equal("it's 2", other.GetXTCS("Ver"));
    // A missing name returns the given default.
    Assert.Equal("none", other.GetXTCS("Missing", "none"));
    Assert.Equal(2, other.QueryRecordCount("SELECT * FROM XTCS"));
    Assert.False(other.IsConnected());
  }

  [Fact]
  public void EndTrans_CommitKeepsAndRollbackDropsStatements() {
    FDB.BeginTrans();
    FDB.ExecSQL(TDmDB.FmtSQLInsertXTCS("A", "1"));
    // EndTrans(true) commits and EndTrans(false) rolls back; IsTrans is false afterwards.
    FDB.EndTrans(true);
    FDB.BeginTrans();
    FDB.ExecSQL(TDmDB.FmtSQLInsertXTCS("B", "2"));
    FDB.EndTrans(false);

    Assert.Equal("1", FDB.GetXTCS("A"));
    Assert.Equal("none", FDB.GetXTCS("B", "none"));
    Assert.False(FDB.IsTrans);
  }

  [Fact]
  public void ExecSQL_BadStatement_ThrowsAndLeavesConnectionClosed() {
    // The failing statement raises SQLiteException and leaves the connection closed, and the table
    // and field checks still work afterwards.
    Assert.ThrowsAny<SQLiteException>(() => FDB.ExecSQL("DELETE FROM Nowhere"));
    Assert.False(FDB.IsConnected());
    Assert.True(FDB.TableIsExist("XTCS"));
    Assert.False(FDB.TableIsExist("Nowhere"));
    Assert.True(FDB.FieldIsExist("XTCS", "CSValue"));
    Assert.False(FDB.FieldIsExist("XTCS", "Nothing"));
  }

  [Fact]
  public void TDmDataSet_ReadsFieldsOfQueryResult() {
    FDB.SetXTCS("Rate", "12.5");
    DataTable dt = FDB.OpenQrySQLDataTable("SELECT CSName, CSValue, Pic FROM XTCS");

    TDmDataSet ds = new TDmDataSet(dt);
    Assert.Equal("12.5", ds.FieldByNameAsString("CSValue"));
    // A missing column gives "" rather than an exception.
    Assert.Equal("", ds.FieldByNameAsString("Missing"));
    TField field = new TField(dt.Rows[0]);
    Assert.Equal(12.5, field.DBAsFloat("CSValue"));
    // Pic was never set, so it is DBNull; DBAsString gives "", and DBAsInteger on the non-numeric
    // "Rate" falls back to -1.
    Assert.True(TDmDB.DBIsNull(dt.Rows[0], "Pic"));
    Assert.Equal("", field.DBAsString("Pic"));
    Assert.Equal(-1, field.DBAsInteger("CSName", -1));
  }

  [Fact]
  public void ConnDB_MissingFile_KeepsPreviousFile() {
    // A failed ConnDB returns false and keeps the previous DbFileName; a TDmDB that never
    // connected returns null from OpenQrySQLDataTable.
    Assert.False(FDB.ConnDB(Path.Combine(FDir, "none.db")));
    Assert.Equal(FFile, FDB.DbFileName);
    Assert.Null(new TDmDB().OpenQrySQLDataTable("SELECT 1"));
  }
}
