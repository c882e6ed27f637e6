using System;
using System.Data;
using System.Linq;
using CPub;
using CPub.Host;
using CPubBattery.APIInstrument;
using CPubBattery.Host;
using IXSATRA.Host;
using IXSATRA.UIHost;
using Xunit;

// The tests share the program folder's files, the global databases and the main window handle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXSATRA.Tests;

/// <summary>
/// Connect and poll: THostObj builds a port per host and a channel per card from the device
/// tables; the port's thread reads each channel's sample block (3..9) and mode (11) and posts a
/// TRXTimeSlice to the main window, which TFrameHost hands to the channel pages that the list
/// view shows.
/// </summary>
public class HostTests {
  [Fact]
  public void Connect_PollsEachChannel_ListViewShowsPolledValues() {
    using var env = new TestEnv();
    env.Device.Registers.Put(1, 3, 0x00020001); // ON, range 2
    THostObj host = env.Connect();
    THostPort port = Assert.Single(host.PortList);
    Assert.Equal(2, port.ChlList.Count);
    TChlPageList pages = env.Pages();

    var got = TestEnv.RunForm(2, () => host.StartProcess());
    host.StopProcess();
    Assert.Equal(2, got.Count);
    foreach (TRXTimeSlice slice in got) pages.FindItem(slice.DevID).DoCapData(slice);

    var view = new FrameHostListView();
    view.InitList(pages);
    view.RefrashList();
    DataTable table = (DataTable)view.Grid.DataSource;
    Assert.Equal("CH1", table.Rows[0]["CCol_ChlName"]);
    // One decimal: from the rated 60 V that the device configuration read (register 202).
    Assert.Equal("12.5", table.Rows[0]["CCol_V"]);
    Assert.Equal("1.2", table.Rows[0]["CCol_A"]);
    Assert.Equal("Power", table.Rows[0]["CCol_FunMode"]);
    Assert.True(pages[0].IsON);
    Assert.Equal(2, pages[0].CapData.ARange);
    // Channel 2 is off: its current and power read 0 whatever the device reports.
    Assert.False(pages[1].IsON);
    Assert.Equal("24.0", table.Rows[1]["CCol_V"]);
    Assert.Equal("0.0", table.Rows[1]["CCol_A"]);
  }

  /// <summary>
  /// A failed capture latches the channel's error and posts heDevError, which the page takes as
  /// its fgError (one flag): the page warns and the channel is not read again until the error is
  /// cleared; the next sample removes the warning.
  /// </summary>
  [Fact]
  public void CaptureFailure_LatchesError_PageWarnsUntilClearedAndNextSample() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    TChlPage page = env.Pages()[0];
    THostChl chl = page.HostChl;

    G_DebugInfo.MNTXError = true;
    var got = TestEnv.RunForm(2, () => chl.ReadData(DateTime.Now));
    var err = got.OfType<TPubWMErrorObj>().Single();
    Assert.Equal(TPubHostErrorFlag.fgError, err.ErrorFlag);
    page.DoError(err);
    Assert.True(chl.IsTXError);
    Assert.True(page.IsWarning);
    Assert.False(chl.PutInput(1));
    Assert.Equal(0u, env.Device.Registers.Get(1, 10));

    page.ClearTXErr();
    Assert.False(chl.IsTXError);
    got = TestEnv.RunForm(1, () => chl.ReadData(DateTime.Now));
    page.DoCapData((TRXTimeSlice)got.Single());
    Assert.False(page.IsWarning);
  }

  /// <summary>
  /// Register 59 is only acknowledged on firmware below 1.22; 1.22 and later get the write.
  /// </summary>
  [Fact]
  public void WriteFloat59_SkippedBelowFirmware122() {
    using var env = new TestEnv();
    env.Device.Registers.Put(2, 0xF9F0, BitConverter.ToUInt32(BitConverter.GetBytes(1.21f), 0));
    THostObj host = env.Connect();
    string err;
    THostChl old = host.ChlList[1], cur = host.ChlList[0];
    old.LockPort();
    try { Assert.True(old.WriteFloat(59, 3.5, out err)); } finally { old.UnlockPort(); }
    cur.LockPort();
    try { Assert.True(cur.WriteFloat(59, 3.5, out err)); } finally { cur.UnlockPort(); }
    Assert.Equal(0u, env.Device.Registers.Get(2, 59));
    Assert.Equal(3.5f, env.RegFloat(1, 59));
    // The board option (register 2 of the port's board, SysID 0) turns the test delay on.
    Assert.True(cur.EnabledTestDelay());
  }

  /// <summary>Status word: bit 0 is ON, bits 16..18 the range; the mode codes round-trip.</summary>
  [Fact]
  public void StatusWordAndModeCodes() {
    var chl = new THostChl();
    var slice = new TRXTimeSlice();
    byte[] data = new byte[28];
    FenveDor.TConvData.FillInt(0x00030001, ref data, 0, true);
    chl.ParseCapData(data, data.Length, ref slice);
    Assert.True(slice.IsON);
    Assert.Equal(3, slice.ARange);
    foreach (TDevModeFunc mf in new[] { TDevModeFunc.Power, TDevModeFunc.Charge, TDevModeFunc.SOC, TDevModeFunc.SEQ, TDevModeFunc.DCR }) {
      Assert.Equal(mf, IXSATRA.APIInstrument.NAPIConst.IntToDevFunc(IXSATRA.APIInstrument.NAPIConst.DevFuncToInt(mf)));
    }
    Assert.Equal(TDevModeFunc.dmAny, IXSATRA.APIInstrument.NAPIConst.IntToDevFunc(9));
  }

  /// <summary>
  /// A running SEQ step sets the current check bounds once per step change, from the channel's
  /// loaded sequence.
  /// </summary>
  [Fact]
  public void SEQStepChange_AppliesStepCheckBounds() {
    var chl = new THostChl();
    var file = chl.SEQMgr.List[0];
    file.AddItem().PDMin = 1;
    file.Steps[0].PDMax = 2;
    file.AddItem().PDMin = 3;
    file.Steps[1].PDMax = 4;
    chl.PutSEQCheckPDConfig(1);
    Assert.Equal(3, chl.ChkZHRet.AMin);
    Assert.Equal(4, chl.ChkZHRet.AMax);
    chl.PutCheckPDConfig(0, 9);
    chl.PutSEQCheckPDConfig(1);
    Assert.Equal(9, chl.ChkZHRet.AMax);
    chl.PutSEQCheckPDConfig(5);
    Assert.Equal(9, chl.ChkZHRet.AMax);
  }
}
