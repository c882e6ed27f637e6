using System;
using System.Linq;
using N3410.Host;
using N3410.UIHost;
using Xunit;

// The tests share the program folder's files, the global databases and the main window handle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N3410.Tests;

/// <summary>
/// Connect and poll: THostObj builds the port and its channels from the device tables and opens
/// the port; the port's thread reads each channel (register 1 selects it, registers 2..13, the
/// mode) and posts a TRXTimeSlice to the main window, which the channel pages and tiles show.
/// </summary>
public class HostTests {
  [Fact]
  public void Connect_PollsEachChannel_TileShowsPolledValuesAndProtection() {
    using var env = new TestEnv();
    env.Device.Registers.Put(1, 13, 6);
    env.Device.Registers.Put(1, 10, 1);
    THostObj host = env.Connect();
    THostPort port = Assert.Single(host.HostPorts);
    Assert.Equal(new[] { 1, 2, 3 }, port.ChlList.Select(c => c.DevAddr));
    TChlPageList pages = TestEnv.Pages(port);

    var got = TestEnv.RunForm(3, () => host.StartProcess());
    host.StopProcess();
    Assert.Equal(3, got.Count);
    foreach (TRXTimeSlice slice in got) pages.FindItem(slice.DevID).DoCapData(slice);

    var mfp = new FrameMFPower();
    mfp.InitChl(pages);
    mfp.ShowDisplay();
    Assert.Equal("CH1", mfp.Controls.Find("lblZT", true)[0].Text);
    Assert.Equal("12.000", mfp.Controls.Find("lblVValue", true)[0].Text);
    Assert.Equal("1.500", mfp.Controls.Find("lblAValue", true)[0].Text);
    Assert.Equal("18.000", mfp.Controls.Find("lblPValue", true)[0].Text);
    Assert.Equal("Power Mode", mfp.Controls.Find("lblModeFunc", true)[0].Text);
    Assert.Equal("OFF", mfp.Controls.Find("lblON", true)[0].Text);
    Assert.Equal("OVP,OCP", mfp.Controls.Find("lblOCP", true)[0].Text);
    Assert.Single(pages[2].CapDataBuffer);
    // Channel 2 (the touch panel) covers its tile with the parallel picture.
    Assert.Equal(MFPShowMode.None, ((FrameMFPowerVISet_DT)mfp.Controls["FraVISet0"]).ShowMode);
    Assert.Equal(MFPShowMode.NoAllPic1, ((FrameMFPowerVISet_DT)mfp.Controls["FraVISet1"]).ShowMode);
  }

  /// <summary>
  /// A failed poll latches the channel's error and posts a stop error; the page then warns, sends
  /// no off command, and its countdown clears the error on the ninth tick.
  /// </summary>
  [Fact]
  public void PollFailure_PostsStopError_PageWarnsUntilCountdownClearsIt() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    THostChl chl = host.HostPorts[0].ChlList[0];
    TChlPage page = TestEnv.Pages(host.HostPorts[0])[0];
    env.Device.Registers.Put(1, 3, 1);

    CPub.G_DebugInfo.MNTXError = true;
    var got = TestEnv.RunForm(2, () => chl.ReadData(DateTime.Now, DateTime.Now));
    page.DoError(got.OfType<TWMErrorObj>().Single());

    Assert.True(chl.FIsTXError);
    Assert.True(page.IsWarning());
    page.StopTest(true);
    Assert.Equal(1u, env.Device.Registers.Get(1, 3));
    for (int i = 0; i < 8; i++) page.TXErrObj.Listener();
    Assert.True(chl.FIsTXError);
    page.TXErrObj.Listener();
    Assert.False(chl.FIsTXError);
  }
}
