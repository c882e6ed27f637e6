/*
 * Checks that the XML and CSV helpers round-trip data through real files. Each test instance gets
 * its own uniquely named temp folder, created in the constructor and deleted recursively by
 * Dispose. The XML tests write typed values and attributes on a child of Root, save the document,
 * load it into a second document and read everything back. They also check the default for a
 * missing key, null for a missing node, and -2 for a missing or malformed file. The CSV tests save
 * a DataTable and reopen it, with and without a header line.
 */
namespace FenveDor.Tests;

using System;
using System.Data;
using System.IO;
using Xunit;

/// <summary>
/// XML (TMyNativeXML) and CSV (TCSVFile) files written to a temp folder and read back.
/// </summary>
public class FileFormatTests : IDisposable {
  /// <summary>
  /// The GUID in "N" format (32 hex digits, no dashes) keeps each instance's folder apart from
  /// every other run.
  /// </summary>
  private readonly string FDir = Path.Combine(Path.GetTempPath(), "FenveDorFile" + Guid.NewGuid().ToString("N"));

  public FileFormatTests() {
    Directory.CreateDirectory(FDir);
  }

  public void Dispose() {
    Directory.Delete(FDir, true);
  }

  [Fact]
  public void TMyNativeXML_SaveFileThenLoad_ReadsNodesAndAttributes() {
    string file = Path.Combine(FDir, "Setting.xml");
    TMyNativeXML xml = new TMyNativeXML();
    TMyXmlNode chl = xml.Root.NodeNew("Channel");
    chl.WriteAttribute("ID", 3);
    chl.WriteAttribute("Enabled", true);
    chl.WriteString("Name", "通道1");
    chl.WriteFloat("Volt", 4.25);
    chl.WriteInt("Step", 7);
    chl.WriteBool("Loop", true);
    // SaveFile reports success as 1.
    Assert.Equal(1, xml.SaveFile(file));

    TMyNativeXML back = new TMyNativeXML(false);
    Assert.Equal(1, back.LoadFile(file));
    TMyXmlNode node = back.Root.FindNode("Channel");
    Assert.Equal(3, node.ReadAttributeInteger("ID"));
    Assert.True(node.ReadAttributeBool("Enabled"));
    Assert.Equal("通道1", node.ReadString("Name"));
    // Exact equality is sound here because 4.25 is 17/4, which a double holds exactly, so writing
    // it as text and parsing it back gives the same value.
    Assert.Equal(4.25, node.ReadFloat("Volt"));
    Assert.Equal(7, node.ReadInt("Step"));
    Assert.True(node.ReadBool("Loop"));
    // The second argument is returned because "Missing" was never written.
    Assert.Equal(9, node.ReadInt("Missing", 9));
    Assert.Null(back.Root.FindNode("Other"));
  }

  [Fact]
  public void TMyNativeXML_Load_MissingOrBrokenFileGivesMinusTwo() {
    string broken = Path.Combine(FDir, "Broken.xml");
    // The two elements are never closed, so the file is not well-formed XML. Load must give -2 for
    // it, just as for a file that does not exist.
    File.WriteAllText(broken, "<ROOT><a>");

    Assert.Equal(-2, new TMyNativeXML(false).Load(Path.Combine(FDir, "none.xml")));
    Assert.Equal(-2, new TMyNativeXML(false).Load(broken));
  }

  [Fact]
  public void TCSVFile_SaveFileThenOpenFile_GivesSameTable() {
    // The "sub" folder is never created by the test, so SaveFile has to create missing directories
    // on the path.
    string file = Path.Combine(FDir, "sub", "Data.csv");
    DataTable dt = new DataTable();
    dt.Columns.Add("时间");
    dt.Columns.Add("电压");
    dt.Rows.Add("00:00:01", "3.71");
    dt.Rows.Add("00:00:02", "3.72");

    TCSVFile.SaveFile(dt, file);
    DataTable back = TCSVFile.OpenFile(file);

    Assert.Equal(new[] { "时间", "电压" }, new[] { back.Columns[0].ColumnName, back.Columns[1].ColumnName });
    Assert.Equal(2, back.Rows.Count);
    // The cell is compared with a string, so OpenFile must keep values as text rather than parse
    // them to numbers.
    Assert.Equal("3.72", back.Rows[1]["电压"]);
  }

  [Fact]
  public void TCSVFile_WithoutHead_FirstLineIsAlsoARow() {
    string file = Path.Combine(FDir, "NoHead.csv");
    DataTable dt = new DataTable();
    dt.Columns.Add("A");
    dt.Columns.Add("B");
    dt.Rows.Add("1", "2");
    dt.Rows.Add("3", "4");

    // With false, no header line is written, so the file holds only the two data rows. Reading
    // with false takes the first line as data, which gives two rows rather than one row under the
    // headers "1" and "2".
    TCSVFile.SaveFile(dt, file, false);
    DataTable back = TCSVFile.OpenFile(file, false);

    Assert.Equal(2, back.Rows.Count);
    Assert.Equal("1", back.Rows[0][0]);
    Assert.Equal("4", back.Rows[1][1]);
  }
}
