/*
 * Tests the static TRecordDATSimBattery helpers on a hand-made .ndat file. PutDBInfo stores the
 * capacity unit and display flags, and FormatSQL builds an insert of one slice into Work_list,
 * which ExecSQL runs. Each instance has its own temp folder, deleted with its contents in Dispose.
 */
namespace CPubBattery.Tests;

using System;
using System.Data;
using System.IO;
using CPub.DB;
using CPubBattery.Host;
using Xunit;

/// <summary>
/// Recording a simulated-battery slice into a data file's Work_list table, as 021_N9000's recorder does.
/// </summary>
public class TRecordDATSimBatteryTests : IDisposable {
  private readonly string FDir = Path.Combine(Path.GetTempPath(), "CPubBattery" + Guid.NewGuid().ToString("N"));

  public TRecordDATSimBatteryTests() {
    Directory.CreateDirectory(FDir);
  }

  public void Dispose() {
    Directory.Delete(FDir, true);
  }

  [Fact]
  public void PutDBInfoAndFormatSQL_WriteUnitsAndRowIntoDataFile_ReadBack() {
    string file = Path.Combine(FDir, "1.ndat");
    // An empty file opens as an empty SQLite database, so the tables are created here.
    File.WriteAllBytes(file, new byte[0]);
    TDmDBFileNDAT db = new TDmDBFileNDAT();
    Assert.True(db.ConnFile(file));
    db.ExecSQL("CREATE TABLE XTCS (CSName VARCHAR(50), CSValue VARCHAR(255))");
    db.ExecSQL("CREATE TABLE Work_list (DetailRunTime DOUBLE, VValue DOUBLE, AValue DOUBLE, PValue DOUBLE, Vxsw INTEGER, Axsw INTEGER, Pxsw INTEGER,"
      + " RValue DOUBLE, Rxsw INTEGER, QValue DOUBLE, Qxsw INTEGER, Ah DOUBLE, Ahxsw INTEGER, SysTime VARCHAR(30), SysTimeF DOUBLE)");
    DateTime sysTime = new DateTime(2024, 5, 6, 12, 0, 0, 250);
    // The test expects AhValue 0.125 in both QValue and Ah, and Ahxsw 3, though the slice sets no
    // Ah decimals.
    TRXTimeSlice slice = new TRXTimeSlice() { VValue = 3.7, Vxsw = 3, AValue = 1.25, Axsw = 2, PValue = 4.625, Pxsw = 3, RValue = 0.05, Rxsw = 4, AhValue = 0.125 };

    // With "mAh" the test expects DWStrAh "mAh", Adw enabled with value 1, and Ah shown in the
    // work list.
    TRecordDATSimBattery.PutDBInfo(db, "mAh");
    db.ExecSQL(TRecordDATSimBattery.FormatSQL(2.5, sysTime, slice));

    Assert.Equal("mAh", db.DWStrAh);
    Assert.True(db.EnabledAdw);
    Assert.Equal(1, db.Adw);
    Assert.True(db.VisibleAh_WL);
    DataTable table = db.OpenQrySQLDataTable("select * from Work_list");
    Assert.Equal(1, table.Rows.Count);
    DataRow row = table.Rows[0];
    Assert.Equal(2.5, Convert.ToDouble(row["DetailRunTime"]));
    Assert.Equal(3.7, Convert.ToDouble(row["VValue"]));
    Assert.Equal(1.25, Convert.ToDouble(row["AValue"]));
    Assert.Equal(4.625, Convert.ToDouble(row["PValue"]));
    Assert.Equal(2, Convert.ToInt32(row["Axsw"]));
    Assert.Equal(0.05, Convert.ToDouble(row["RValue"]));
    Assert.Equal(0.125, Convert.ToDouble(row["QValue"]));
    Assert.Equal(0.125, Convert.ToDouble(row["Ah"]));
    Assert.Equal(3, Convert.ToInt32(row["Ahxsw"]));
    // SysTime is stored as text with milliseconds; SysTimeF holds the OLE Automation date,
    // compared to 9 decimals.
    Assert.Equal("2024-05-06 12:00:00.250", Convert.ToString(row["SysTime"]));
    Assert.Equal(sysTime.ToOADate(), Convert.ToDouble(row["SysTimeF"]), 9);
  }
}
