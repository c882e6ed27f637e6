/*
 * Checks that PublicSys keeps its settings in Option.ini in the program's base folder rather than
 * the current one. The constructor moves the current folder to a new temporary one and sets aside
 * any Option.ini already there. Dispose undoes both, so each test starts with no file and leaves
 * the machine's copy as it found it.
 */
namespace NTXPort.Tests;

using System;
using System.IO;
using Xunit;

/// <summary>
/// NTXPort's settings: Option.ini beside the program, whatever the current folder, read and written
/// through FenveDor's INI calls.
/// </summary>
public class PublicSysTests : IDisposable {
  private readonly string FOldDir = Environment.CurrentDirectory;
  private readonly string FDir = Path.Combine(Path.GetTempPath(), "NTXPort" + Guid.NewGuid().ToString("N"));
  private readonly string FIni = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Option.ini");
  private readonly byte[] FOldIni;

  public PublicSysTests() {
    Directory.CreateDirectory(FDir);
    Environment.CurrentDirectory = FDir;
    // The bytes are read before the delete so that Dispose can write them back; null means there
    // was no file, and Dispose then deletes whatever the test wrote.
    FOldIni = File.Exists(FIni) ? File.ReadAllBytes(FIni) : null;
    File.Delete(FIni);
  }

  public void Dispose() {
    Environment.CurrentDirectory = FOldDir;
    Directory.Delete(FDir, true);
    if (FOldIni != null) {
      File.WriteAllBytes(FIni, FOldIni);
    } else {
      File.Delete(FIni);
    }
  }

  [Fact]
  public void WriteIniInt_ThenReadBackFromOptionIniBesideTheProgram() {
    Assert.Equal(5, PublicSys.ReadIniInt("Common", "SysID", 5));

    PublicSys.WriteIniInt("Common", "SysID", 3);
    PublicSys.WriteIniBool("DebugOption", "DebugRun", true);

    Assert.True(File.Exists(FIni));
    // The current folder is FDir, so a file here would mean the path was taken from the working
    // folder instead of the program's.
    Assert.False(File.Exists(Path.Combine(FDir, "Option.ini")));
    Assert.Equal(3, PublicSys.ReadIniInt("Common", "SysID", 5));
    Assert.True(PublicSys.ReadIniBool("DebugOption", "DebugRun", false));
    Assert.Equal("COM1", PublicSys.ReadIniStr("Common", "Port", "COM1"));
  }
}
