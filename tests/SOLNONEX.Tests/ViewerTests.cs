namespace SOLNONEX.Tests;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CPub.DataFile;
using FenveDor;
using Xunit;

/// <summary>
/// The modules open a recorded file in the data viewer that the build puts beside the program.
/// </summary>
public class ViewerTests {
  [Fact]
  public void LoadCapDataFile_StartsTheViewerBesideTheProgram() {
    // The build's output beside this assembly (the SOLNONEX reference). The running program here
    // is the test host: its folder gets the viewer for the test, which finds the rest of the build
    // through MONO_PATH.
    string build = Path.GetDirectoryName(typeof(ViewerTests).Assembly.Location);
    string viewer = Path.Combine(Path.GetDirectoryName(PublicSys.ParamStr(0)), "PRIRODOR.exe");
    string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ndat");
    File.Copy(Path.Combine(build, "Data.fmdb"), file);
    File.Copy(Path.Combine(build, "PRIRODOR.exe"), viewer, true);
    Environment.SetEnvironmentVariable("MONO_PATH", build);
    Process started = null;
    try {
      int[] before = Process.GetProcesses().Select(p => p.Id).ToArray();
      Assert.True(TNDATFile.LoadCapDataFile(file));
      // The started process shows its own command line once it has left the fork.
      for (int i = 0; i < 100 && started == null; i++) {
        Thread.Sleep(50);
        started = Process.GetProcesses().FirstOrDefault(p => !before.Contains(p.Id) && CommandLine(p).Contains(viewer));
      }
      Assert.NotNull(started);
      Assert.Contains(file, CommandLine(started));
    } finally {
      Environment.SetEnvironmentVariable("MONO_PATH", null);
      started?.Kill();
      File.Delete(viewer);
      File.Delete(file);
    }
  }

  private static string[] CommandLine(Process AProcess) {
    try {
      return File.ReadAllText("/proc/" + AProcess.Id + "/cmdline").Split('\0');
    } catch (IOException) {
      return new string[0];
    }
  }
}
