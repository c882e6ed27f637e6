namespace NTXPort.Tests;

using System;
using System.IO;
using Xunit;

/// <summary>
/// NTXPort's settings: Option.ini in the current folder, read and written through FenveDor's INI calls.
/// </summary>
public class PublicSysTests : IDisposable {
  private readonly string FOldDir = Environment.CurrentDirectory;
  private readonly string FDir = Path.Combine(Path.GetTempPath(), "NTXPort" + Guid.NewGuid().ToString("N"));

  public PublicSysTests() {
    Directory.CreateDirectory(FDir);
    Environment.CurrentDirectory = FDir;
  }

  public void Dispose() {
    Environment.CurrentDirectory = FOldDir;
    Directory.Delete(FDir, true);
  }

  [Fact]
  public void WriteIniInt_ThenReadBackFromOptionIniInCurrentFolder() {
    Assert.Equal(5, PublicSys.ReadIniInt("Common", "SysID", 5));

    PublicSys.WriteIniInt("Common", "SysID", 3);
    PublicSys.WriteIniBool("DebugOption", "DebugRun", true);

    Assert.True(File.Exists(Path.Combine(FDir, "Option.ini")));
    Assert.Equal(3, PublicSys.ReadIniInt("Common", "SysID", 5));
    Assert.True(PublicSys.ReadIniBool("DebugOption", "DebugRun", false));
    Assert.Equal("COM1", PublicSys.ReadIniStr("Common", "Port", "COM1"));
  }
}
