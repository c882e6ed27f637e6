/*
 * Tests THostChlChkZHRet with a stub host channel that records PutInput calls. A slice outside
 * AMin..AMax fails only after the wait set in AWaitTime (0.2 s here) has passed. With NGIsStopTest
 * the failed slice is posted to the window in G_MainMessageHandle and the output is switched off;
 * without it failures are only counted. The first test runs a real message loop on an STA thread,
 * so the WM_TransferData message can arrive. A worker thread started from Shown feeds the slices,
 * and the form closes on the first message or after a 10 s timer.
 */
namespace CPubBattery.Tests;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CPubBattery.Host;
using FenveDor;
using Xunit;

/// <summary>
/// The current check of a channel: each sampled slice goes through THostChlChkZHRet.DoExecute, as
/// a module's host channel hands it on. The only test here that sets PublicSys.G_MainMessageHandle.
/// Runs apart from the other window test: Mono's WinForms builds windows on one thread at a time.
/// </summary>
[Collection("Windows")]
public class THostChlChkZHRetTests {
  /// <summary>The host channel a module hands in; PutInput(0) switches its output off.</summary>
  private class TTestHostChl : IHostChlZHRet {
    public readonly List<int> Inputs = new List<int>();
    public TDevID DevID { get; set; }
    public double SetA { get; set; }
    /// <summary>
    /// Records each value asked for and reports success.
    /// </summary>
    public bool PutInput(int AValue) { Inputs.Add(AValue); return true; }
  }

  private class TTestForm : Form {
    public readonly List<object> Received = new List<object>();

    /// <summary>
    /// The WParam is the key passed to TMyWMTransferDataHelper.GetData; the data is kept and the
    /// form closes, which ends Application.Run.
    /// </summary>
    protected override void WndProc(ref Message m) {
      if (m.Msg == TMyWMTransferDataHelper.WM_TransferData) {
        Received.Add(TMyWMTransferDataHelper.GetData(m.WParam.ToInt32()).Data);
        Close();
      }
      base.WndProc(ref m);
    }
  }

  private static THostChlChkZHRet CreateChk(TTestHostChl AChl, bool AStop) {
    // Limits are 1 to 2 A with a 0.2 s wait; AStop chooses NGIsStopTest.
    THostChlChkZHRet chk = new THostChlChkZHRet(AChl) { Enabled = true, CheckedA = true, AMin = 1, AMax = 2, NGIsStopTest = AStop };
    chk.AWaitTime.PutSecond(0.2);
    return chk;
  }

  [Fact]
  public void CurrentOutsideLimits_FailsAfterDelay_PostsSliceAndSwitchesOutputOffOnce() {
    TDevID id = new TDevID() { NID = "1-1" };
    TTestHostChl chl = new TTestHostChl() { DevID = id, SetA = 1.5 };
    THostChlChkZHRet chk = CreateChk(chl, true);
    // 2.5 A lies above AMax 2.
    TRXTimeSlice slice = new TRXTimeSlice() { IsON = true, AValue = 2.5 };
    int failBeforeDelay = -1;

    TTestForm form = null;
    Thread ui = new Thread(() => {
      form = new TTestForm() { ShowInTaskbar = false };
      var timeout = new System.Windows.Forms.Timer() { Interval = 10000 };
      timeout.Tick += (s, e) => form.Close();
      form.Shown += (s, e) => {
        // The handle exists only once the form is shown, so the global handle is set here, before
        // the feeding thread starts.
        PublicSys.G_MainMessageHandle = form.Handle;
        timeout.Start();
        new Thread(() => {
          // The first out-of-range slice does not fail yet. The second, 300 ms later and past the
          // 0.2 s wait, fails. After the third, FailCount is still 1 and PutInput(0) has been
          // called once, as asserted below.
          chk.DoExecute(slice);
          failBeforeDelay = chk.FailCount;
          Thread.Sleep(300);
          chk.DoExecute(slice);
          chk.DoExecute(slice);
        }).Start();
      };
      Application.Run(form);
      // Cleared after the loop ends, so the global no longer holds this closed form's handle.
      PublicSys.G_MainMessageHandle = IntPtr.Zero;
    });
    // WinForms needs a single-threaded apartment for its windows and message loop.
    ui.SetApartmentState(ApartmentState.STA);
    ui.Start();
    ui.Join();

    Assert.Equal(0, failBeforeDelay);
    Assert.Equal(1, chk.FailCount);
    Assert.True(chk.IsNG);
    Assert.Equal(new[] { 0 }, chl.Inputs);
    // Exactly one message arrives, carrying the failed slice with its limits, set current and
    // count.
    TSliceZHRet ng = Assert.IsType<TSliceZHRet>(Assert.Single(form.Received));
    Assert.Equal("1-1", ng.DevID.NID);
    Assert.Equal(TSliceZHRetValueLB.CUR, ng.ValueLB);
    Assert.True(ng.Detect);
    Assert.Equal(2.5, ng.ValueReal);
    Assert.Equal(1.5, ng.ValueSet);
    Assert.Equal(1, ng.ValueMin);
    Assert.Equal(2, ng.ValueMax);
    Assert.Equal(1, ng.FailCount);
  }

  [Fact]
  public void CountOnlyMode_CountsEachFailureAndKeepsOutputOn_CurrentInsideLimitsPasses() {
    TTestHostChl chl = new TTestHostChl() { SetA = 1.5 };
    THostChlChkZHRet chk = CreateChk(chl, false);
    // 1.8 lies within 1 to 2; 0.5 lies below.
    TRXTimeSlice inside = new TRXTimeSlice() { IsON = true, AValue = 1.8 };
    TRXTimeSlice outside = new TRXTimeSlice() { IsON = true, AValue = 0.5 };

    chk.DoExecute(inside);
    Thread.Sleep(300);
    chk.DoExecute(inside);
    Assert.Equal(0, chk.FailCount);

    // In count-only mode the second and third out-of-range slices each count, giving 2, and
    // PutInput is never called.
    chk.DoExecute(outside);
    Thread.Sleep(300);
    chk.DoExecute(outside);
    chk.DoExecute(outside);

    Assert.Equal(2, chk.FailCount);
    Assert.Empty(chl.Inputs);
  }
}
