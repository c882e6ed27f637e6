namespace FenveDor.Tests;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Worker threads hand objects to the main window (message 3025) through the user32 stand-in.
/// Every test that sets PublicSys.G_MainMessageHandle stays in this class, so none run side by side.
/// </summary>
public class WindowMessageTests {
  private class TTestForm : Form {
    public readonly List<object> Received = new List<object>();
    public int Expected;

    protected override void WndProc(ref Message m) {
      if (m.Msg == TMyWMTransferDataHelper.WM_TransferData) {
        Received.Add(TMyWMTransferDataHelper.GetData(m.WParam.ToInt32()).Data);
        if (Received.Count >= Expected) Close();
      }
      base.WndProc(ref m);
    }
  }

  /// <summary>
  /// Shows a form on its own UI thread, runs APost on a worker once the window exists, and
  /// returns what the form's WndProc received (within ten seconds).
  /// </summary>
  private static List<object> RunForm(int AExpected, Action APost) {
    TTestForm form = null;
    Thread ui = new Thread(() => {
      form = new TTestForm() { Expected = AExpected, ShowInTaskbar = false };
      var timeout = new System.Windows.Forms.Timer() { Interval = 10000 };
      timeout.Tick += (s, e) => form.Close();
      form.Shown += (s, e) => {
        PublicSys.G_MainMessageHandle = form.Handle;
        timeout.Start();
        new Thread(() => APost()).Start();
      };
      Application.Run(form);
      PublicSys.G_MainMessageHandle = IntPtr.Zero;
    });
    ui.SetApartmentState(ApartmentState.STA);
    ui.Start();
    ui.Join();
    return form.Received;
  }

  [Fact]
  public void PostMessageObject_FromWorkerThread_ReachesWndProcWithSameObject() {
    object data = new object();

    List<object> received = RunForm(1, () => TMyWMTransferDataHelper.PostMessageObject(data));

    Assert.Single(received);
    Assert.Same(data, received[0]);
  }

  [Fact]
  public void PostErrorLog_ReachesMainWindowAsErrorItem_EmptyMessageIsDropped() {
    List<object> received = RunForm(1, () => {
      uWXLog.PostMainLog("");
      uWXLog.PostErrorLog("Port closed", "COM3");
    });

    TWXLogItem item = Assert.IsType<TWXLogItem>(Assert.Single(received));
    Assert.Equal(TWXLogTypes.wltError, item.FType);
    Assert.Equal("Port closed", item.Msg);
    Assert.Equal("COM3", item.Desc);
  }
}
