namespace PRIRODOR.Tests;

using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using ClosedXML.Excel;
using CPub.DB;
using DevExpress.XtraTreeList;
using PRIRODOR.DataFX;
using Xunit;

/// <summary>
/// The viewer's jobs on a .ndat file written as the modules' recorders write it: the data manager
/// reading its rows, and the data view exporting them to .xlsx.
/// </summary>
public class FXDataTests : IDisposable {
  private readonly string FDir = Path.Combine(Path.GetTempPath(), "PRIRODOR" + Guid.NewGuid().ToString("N"));
  private static readonly DateTime FT0 = new DateTime(2024, 3, 5, 14, 7, 9, 250);

  public FXDataTests() {
    Directory.CreateDirectory(FDir);
  }

  public void Dispose() {
    SQLiteConnection.ClearAllPools();
    Directory.Delete(FDir, true);
  }

  /// <summary>
  /// A copy of the Data.fmdb template that ships beside the program (as TDmDBFileNDAT.CreateFile
  /// makes it, without touching the shared program folder), with the XTCS settings of a recorder's
  /// SaveDBInfo and one row a second in the recorders' insert (V, A, P).
  /// </summary>
  private string WriteNdat(params double[][] ARows) {
    string file = Path.Combine(FDir, "wf_" + ARows.Length + ".ndat");
    File.Copy(Path.Combine(Path.GetDirectoryName(typeof(FXDataTests).Assembly.Location), "Data.fmdb"), file);
    TDmDBFileNDAT db = new TDmDBFileNDAT();
    db.ConnFile(file);
    db.EnabledAdw = true;
    db.Adw = 1;
    db.VisibleP_WL = true;
    for (int i = 0; i < ARows.Length; i++) {
      DateTime t = FT0.AddSeconds(i);
      db.ExecSQL("insert into Work_list (DetailRunTime,VValue,AValue,PValue,Vxsw,Axsw,Pxsw,SysTime,SysTimeF) Values(@DetailRunTime,@VValue,@AValue,@PValue,@Vxsw,@Axsw,@Pxsw,@SysTime,@SysTimeF)",
        new SQLiteParameter("@DetailRunTime", i), new SQLiteParameter("@VValue", ARows[i][0]), new SQLiteParameter("@AValue", ARows[i][1]), new SQLiteParameter("@PValue", ARows[i][2]),
        new SQLiteParameter("@Vxsw", 3), new SQLiteParameter("@Axsw", 2), new SQLiteParameter("@Pxsw", 1),
        new SQLiteParameter("@SysTime", t.ToString("yyyy-MM-dd HH:mm:ss.fff")), new SQLiteParameter("@SysTimeF", t.ToOADate()));
    }
    return file;
  }

  private static TFXDataMgr Load(string AFile) {
    TFXDataMgr mgr = new TFXDataMgr();
    mgr.DatFileName = AFile;
    mgr.Execute();
    return mgr;
  }

  [Fact]
  public void Execute_GivesTheRecordedRowsAndTheirRanges() {
    TFXDataMgr mgr = Load(WriteNdat(new[] { 12.5, 0.25, 3.125 }, new[] { 13.75, 0.5, 6.875 }, new[] { 2, 1.5, 3 }));

    Assert.Equal(3, mgr.SampItems.Count);
    TFXDItemSamp row = mgr.SampItems[1];
    Assert.Equal("2024-03-05 14:07:10.250", row.DTSysTime());
    Assert.Equal(FT0.AddSeconds(1), row.SysTime, TimeSpan.FromMilliseconds(1));
    Assert.Equal(13.75, row.VValue);
    Assert.Equal("13.750", row.DTV());
    Assert.Equal("0.50", row.DTA());
    Assert.Equal("6.9", row.DTP());
    // The maxima grow past their floors (V 5, A 1, P 5, R 1) only where a row exceeds them.
    Assert.Equal(13.75, mgr.VMax);
    Assert.Equal(1.5, mgr.AMax);
    Assert.Equal(6.875, mgr.PMax);
    Assert.Equal(1, mgr.RMax);
    Assert.Equal(FT0, mgr.MinDRTime, TimeSpan.FromMilliseconds(1));
    Assert.Equal(FT0.AddSeconds(2), mgr.MaxDRTime, TimeSpan.FromMilliseconds(1));
    Assert.True(mgr.DmFile.EnabledAdw);
    Assert.Equal(1, mgr.DmFile.Adw);
  }

  [Fact]
  public void Execute_OfAFileWithoutRows_EmptiesTheListAndKeepsTheFloors() {
    TFXDataMgr mgr = Load(WriteNdat(new[] { 12.5, 0.25, 3.125 }));
    mgr.DatFileName = WriteNdat();
    mgr.Execute();

    Assert.Empty(mgr.SampItems);
    Assert.Equal(5, mgr.VMax);
    Assert.Equal(1, mgr.AMax);
  }

  [Fact]
  public void DataViewExport_WritesXlsxWhoseCellsHoldTheRows() {
    TFXDataMgr mgr = Load(WriteNdat(new[] { 12.5, 0.25, 3.125 }, new[] { 13.75, 0.5, 6.875 }));
    FrameFXDataView view = new FrameFXDataView();
    view.PutVdw(mgr);
    view.PutAdw(mgr);
    view.VisiblePCol = mgr.DmFile.VisibleP_WL;
    view.SetColConfigAh(mgr);
    view.SetColConfigWh(mgr);
    view.LoadData(mgr);
    string xlsx = Path.Combine(FDir, "export.xlsx");

    TreeList grid = (TreeList)typeof(FrameFXDataView).GetField("lstData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
    grid.ExportToXlsx(xlsx);

    using (XLWorkbook book = new XLWorkbook(xlsx)) {
      IXLWorksheet sheet = book.Worksheet(1);
      // Header row of the visible columns (time, V, A, P; R, Ah and Wh stay hidden), then the rows.
      Assert.EndsWith("(mA)", sheet.Cell(1, 3).GetString());
      Assert.Equal("", sheet.Cell(1, 5).GetString());
      Assert.Equal("2024-03-05 14:07:09.250", sheet.Cell(2, 1).GetString());
      Assert.Equal("12.500", sheet.Cell(2, 2).GetString());
      Assert.Equal("0.25", sheet.Cell(2, 3).GetString());
      Assert.Equal("3.1", sheet.Cell(2, 4).GetString());
      Assert.Equal("13.750", sheet.Cell(3, 2).GetString());
      Assert.Equal("", sheet.Cell(4, 1).GetString());
    }
  }
}
