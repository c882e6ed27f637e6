/*
 * Tests TUpgradeDB against small databases built in a TestEnv temp folder with only some of their
 * columns. Each upgrade runs twice on the same connection, and the second run must not break
 * anything. The test then checks the added columns with FieldIsExist. It checks the defaults of
 * new columns by reading existing rows or rows inserted with default values.
 */
namespace CPub.Tests;

using System;
using CPub.DB;
using FenveDor;
using Xunit;

/// <summary>
/// TUpgradeDB brings older MgrMeasure.db, MgrWork.db and data files up to the columns the code uses.
/// </summary>
[Collection("AppPath")]
public class UpgradeDBTests : IDisposable {
  private readonly TestEnv FEnv = new TestEnv();

  public void Dispose() {
    FEnv.Dispose();
  }

  [Fact]
  public void UpMgrMeasure_AddsMissingColumns_AndFillsOldRows() {
    // Each table starts with one column, and MC8KChl already has one row, so the added M_U and M_I
    // must be filled on an existing row; the test expects "999".
    TestEnv.CreateDB(FEnv.PathOf("MgrMeasure.db"),
      "CREATE TABLE [MC8K] ([NID] VARCHAR(50))",
      "CREATE TABLE [MC8KChl] ([ChlNID] VARCHAR(50))",
      "CREATE TABLE [MC8KIP] ([LanHost] VARCHAR(50))",
      "insert into MC8KChl default values");
    TDmDBMain db = new TDmDBMain();
    Assert.True(db.ConnDB(FEnv.PathOf("MgrMeasure.db")));

    TUpgradeDB.UpMgrMeasure(db);
    // A second run finds every column and changes nothing.
    TUpgradeDB.UpMgrMeasure(db);

    foreach (string f in new[] { "M_V_xsw", "M_I_xsw", "DevBB", "DevLX", "DevLXID" }) {
      Assert.True(db.FieldIsExist("MC8K", f), f);
    }
    Assert.True(db.FieldIsExist("MC8KIP", "DevLXID"));
    Assert.Equal("999", db.GetFieldValue("select M_U from MC8KChl"));
    Assert.Equal("999", db.GetFieldValue("select M_I from MC8KChl"));
  }

  [Fact]
  public void UpMgrWork_CreatesWorkChlZHRet_AndUpDataFile_AddsAhWh() {
    TDmDB work = TestEnv.CreateDB(FEnv.PathOf("MgrWork.db"), TestEnv.C_Work);
    TDmDB data = TestEnv.CreateDB(FEnv.PathOf("Data.fmdb"), "CREATE TABLE [work_list] ([ID] INTEGER PRIMARY KEY, [V] DOUBLE)");

    TUpgradeDB.UpMgrWork(work);
    TUpgradeDB.UpMgrWork(work);
    TUpgradeDB.UpDataFile(data);
    TUpgradeDB.UpDataFile(data);

    Assert.True(work.TableIsExist("WorkChlZHRet"));
    // A row inserted with default values shows the new table's SetValue default of -99.
    work.ExecSQL("insert into WorkChlZHRet default values");
    Assert.Equal("-99", work.GetFieldValue("select SetValue from WorkChlZHRet"));
    data.ExecSQL("insert into work_list default values");
    // UpDataFile adds Ah with default -99 and Whxsw with default 3 to work_list.
    Assert.Equal("-99", data.GetFieldValue("select Ah from work_list"));
    Assert.Equal("3", data.GetFieldValue("select Whxsw from work_list"));
  }
}
