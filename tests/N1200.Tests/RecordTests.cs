namespace N1200.Tests;

using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using FenveDor;
using N1200.Config;
using N1200.DataFile;
using N1200.Host;
using N1200.UIHost;
using Xunit;

/// <summary>
/// Recording: the page's start button and its ticks write the polled values into a new .ndat
/// registered in Work; the history lists it and the offline viewer shows its rows.
/// </summary>
public class RecordTests {
  [Fact]
  public void RecordStart_WritesRowToNdat_HistoryAndViewerShowIt() {
    using TestEnv env = new TestEnv();
    AfxAppConfig.PutCustomDirData(env.Dir);
    THostObj host = new THostObj();
    host.Connect(out string hint);
    try {
      TModPage mod = new TModPage();
      mod.PutHost(host.HostPorts[0]);
      FrameHostPage page = new FrameHostPage();
      page.PutMod(mod);
      page.UpdateChl();
      host.HostPorts[0].RCore.ReadData(DateTime.Now);
      foreach (THostChl chl in host.HostChannels) {
        TRXTimeSlice slice = new TRXTimeSlice();
        slice.Copy(chl.CapData);
        slice.DevID = chl.DevID;
        page.DoWMObject(slice);
      }

      // Under Mono a WinForms timer runs only on a thread that has a message queue, as the
      // program's UI thread does: DoEvents makes this thread's queue before the recorder's timer.
      Application.DoEvents();
      TestEnv.Click(page, "btnRDStart_Click");
      page.DoListener();
      Assert.True(page.RecordDAT.IsRun);
      string file = page.RecordDAT.DBDetail.GetFile();
      Assert.StartsWith(env.Dir, file);
      Assert.Equal(1, G_DBWork.AfxdmDB.QueryRecordCount("select * from Work"));

      TDmDB ndat = new TDmDB();
      ndat.ConnDB(file);
      Stopwatch sw = Stopwatch.StartNew();
      while (ndat.QueryRecordCount("select * from N1200WorkList") == 0 && sw.ElapsedMilliseconds < 10000) {
        Application.DoEvents();
      }
      Assert.Equal("3201", ndat.GetFieldValue("select Val127_0_0_1_1_1 from N1200WorkList", "Val127_0_0_1_1_1"));
      Assert.Equal(8, ndat.QueryRecordCount("select * from N1200ChlList"));
      page.RecordDAT.Stop();

      DataHistory.FormHistory history = new DataHistory.FormHistory();
      history.Show();
      Assert.Equal(1, ((DataTable)TestEnv.Find<GridControl>(history, "grdList").DataSource).Rows.Count);
      history.Close();

      FrameFXMain viewer = new FrameFXMain();
      Assert.True(viewer.OpenFile(file));
      DataTable rows = (DataTable)TestEnv.Find<GridControl>(viewer, "grdList").DataSource;
      Assert.Equal(1, rows.Rows.Count);
      Assert.Equal(3408.0, rows.Rows[0]["Val127_0_0_1_1_8"]);
    } finally {
      host.Disconnect();
    }
  }

  /// <summary>Under a culture with a decimal comma the row's numbers still fit its columns.</summary>
  [Fact]
  public void RecordStart_UnderDecimalCommaCulture_WritesRow() {
    using TestEnv env = new TestEnv();
    AfxAppConfig.PutCustomDirData(env.Dir);
    CultureInfo culture = Thread.CurrentThread.CurrentCulture;
    THostObj host = new THostObj();
    host.Connect(out string hint);
    try {
      Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
      TModPage mod = new TModPage();
      mod.PutHost(host.HostPorts[0]);
      FrameHostPage page = new FrameHostPage();
      page.PutMod(mod);
      page.UpdateChl();
      Application.DoEvents();
      TestEnv.Click(page, "btnRDStart_Click");
      page.DoListener();

      TDmDB ndat = new TDmDB();
      ndat.ConnDB(page.RecordDAT.DBDetail.GetFile());
      Stopwatch sw = Stopwatch.StartNew();
      while (ndat.QueryRecordCount("select * from N1200WorkList") == 0 && sw.ElapsedMilliseconds < 10000) {
        Application.DoEvents();
      }
      page.RecordDAT.Stop();
      Assert.Equal(1, ndat.QueryRecordCount("select * from N1200WorkList"));
    } finally {
      Thread.CurrentThread.CurrentCulture = culture;
      host.Disconnect();
    }
  }
}
