/*
 * Exercises INI reading and writing through both the PublicSys static helpers and TIniFile
 * objects, against files in a per-instance temp folder that Dispose removes. The tests show that a
 * later write to a key replaces its value and that section and key lookup ignores case. Missing
 * keys or sections return the supplied default. Hand-written files are read with spaces and quotes
 * stripped. Sections and keys list in write order and can be deleted.
 */
namespace FenveDor.Tests;

using System;
using System.IO;
using Xunit;

/// <summary>
/// The INI jobs (PublicSys.ReadIni*/WriteIni*, TIniFile) through the kernel32 stand-in.
/// </summary>
public class IniTests : IDisposable {
  private readonly string FDir = Path.Combine(Path.GetTempPath(), "FenveDorIni" + Guid.NewGuid().ToString("N"));

  public IniTests() {
    Directory.CreateDirectory(FDir);
  }

  public void Dispose() {
    Directory.Delete(FDir, true);
  }

  [Fact]
  public void WriteIniStr_CreatesFile_ReadBackAndMissingKeyGivesDefault() {
    string file = Path.Combine(FDir, "Option.ini");
    PublicSys.WriteIniStr("Common", "DevLX", "N8352", file);
    PublicSys.WriteIniStr("DebugOption", "DebugRun", "1", file);
    // The second write to Common/DevLX must replace N8352 rather than add another entry.
    PublicSys.WriteIniStr("Common", "DevLX", "N6900", file);

    // The lower-case section and key still match "Common" and "DevLX".
    Assert.Equal("N6900", PublicSys.ReadIniStr("common", "devlx", "", file));
    Assert.Equal(1, new TIniFile(file).ReadInt("DebugOption", "DebugRun", 0));
    Assert.Equal("none", PublicSys.ReadIniStr("Common", "Missing", "none", file));
    Assert.Equal(7, new TIniFile(file).ReadInt("Nowhere", "DebugRun", 7));
  }

  [Fact]
  public void ReadIni_HandWrittenFile_TrimsValuesAndQuotes() {
    string file = Path.Combine(FDir, "Share.ini");
    // The header has spaces inside its brackets, and the value is padded and quoted. Rate also
    // appears under [Other] as 99, so reading 12 shows the lookup stays inside [Config].
    File.WriteAllText(file, "; comment\n[ Config ]\n  VDw = \"mV\" \nRate=12\n[Other]\nRate=99\n");

    Assert.Equal("mV", PublicSys.ReadIni("Config", "VDw", "V", file));
    Assert.Equal(12, new TIniFile(file).ReadInt("Config", "Rate", 0));
  }

  [Fact]
  public void TIniFile_ListsSectionsAndKeys_DeletesKeyAndSection() {
    string file = Path.Combine(FDir, "List.ini");
    TIniFile ini = new TIniFile(file);
    ini.WriteStr("A", "名称", "1");
    ini.WriteInt("B", "K2", 2);
    ini.WriteBool("A", "K3", true);

    Assert.Equal(new[] { "A", "B" }, ini.ReadSections());
    // Keys come back in write order, and "a" finds section "A".
    Assert.Equal(new[] { "名称", "K3" }, ini.ReadSectionKeys("a"));
    Assert.Empty(ini.ReadSectionKeys("C"));

    ini.DeleteKey("A", "名称");
    ini.EraseSection("B");
    Assert.Equal(new[] { "K3" }, ini.ReadSectionKeys("A"));
    Assert.False(ini.SectionExists("B"));
    Assert.True(ini.ReadBool("A", "K3", false));
  }

  [Fact]
  public void WriteIni_PathWithBackslashes_ReachesTheSameFile() {
    string file = Path.Combine(FDir, "Slash.ini");
    // This path is joined with a literal backslash, while the read uses Path.Combine; both must
    // name the same file.
    PublicSys.WriteIni("Common", "IsNXI", "1", FDir + "\\Slash.ini");

    Assert.Equal("1", PublicSys.ReadIni("Common", "IsNXI", "0", file));
  }
}
