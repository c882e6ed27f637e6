using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using CPubBattery.Host;
using FenveDor;
using N8330.Host;
using N8330.UIHost;
using Xunit;

namespace N8330.Tests;

/// <summary>
/// The jobs of TFrameHost and FrameHostPageMain. Both create the WPF card view, which Mono cannot
/// load, so their own handlers run on instances holding only the fields the job uses.
/// </summary>
public class FrameTests {
  private static T Bare<T>() {
    var LObj = (T)FormatterServices.GetUninitializedObject(typeof(T));
    GC.SuppressFinalize(LObj);
    return LObj;
  }

  /// <summary>
  /// NG count (user code 20231017): a judgement message reaches its page (FormNGCount lists it)
  /// and is batched into WorkChlZHRet by the save timer; a batch that fails goes again at the next tick.
  /// </summary>
  [Fact]
  public void ZHRetMessage_ListedAndBatchedIntoWorkChlZHRet() {
    using var env = new TestEnv();
    PublicSys.WriteIniStr("Common", "UserCode", "20231017");
    CPub.TAppPublic.LoadObj();
    env.Connect();
    TChlPageList pages = env.Pages();
    var host = Bare<TFrameHost>();
    typeof(TFrameHost).GetField("FChlList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(host, pages);
    var ret = new TSliceZHRet() { DevID = pages[1].DevID, Detect = true, ValueReal = 9.5, FailCount = 1, SysTime = DateTime.Now };
    TestEnv.Call(host, "DoWMObject", ret);
    TestEnv.Call(host, "tmrSaveZHRet_Tick", new System.Windows.Forms.Timer(), EventArgs.Empty);

    Assert.Equal(1, pages[1].NGCount);
    Assert.Equal(0, pages[0].NGCount);
    var frm = new CPubBattery.UIHost.FormNGCount();
    frm.RefrashList(pages[1].ZHRetList);
    Assert.Equal(1, frm.Grid.RowCount);
    Stopwatch sw = Stopwatch.StartNew();
    Func<int> rows = () => G_DBWork.AfxdmDB.OpenQrySQLDataTable("select * from WorkChlZHRet where ChlNID=@ChlNID and Caption=@Caption and Detect=@Detect",
      new SQLiteParameter("@ChlNID", "127.0.0.1_2_0"), new SQLiteParameter("@Caption", "CH2"), new SQLiteParameter("@Detect", 1)).Rows.Count;
    while (rows() < 1 && sw.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    Assert.Equal(1, rows());

    // A batch that fails (the table is away for a moment) goes again at the next tick.
    G_DBWork.AfxdmDB.ExecSQL("alter table WorkChlZHRet rename to WorkChlZHRetAway");
    TestEnv.Call(host, "DoWMObject", ret);
    TestEnv.Call(host, "tmrSaveZHRet_Tick", new System.Windows.Forms.Timer(), EventArgs.Empty);
    var busy = typeof(TFrameHost).GetField("FTaskIsBusy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    sw.Restart();
    while ((bool)busy.GetValue(host) || sw.ElapsedMilliseconds < 1000) Thread.Sleep(100);
    G_DBWork.AfxdmDB.ExecSQL("alter table WorkChlZHRetAway rename to WorkChlZHRet");
    TestEnv.Call(host, "tmrSaveZHRet_Tick", new System.Windows.Forms.Timer(), EventArgs.Empty);
    sw.Restart();
    while (rows() < 2 && sw.ElapsedMilliseconds < 10000) Thread.Sleep(100);
    Assert.Equal(2, rows());
  }

  /// <summary>Device version: model from DevBB and the rated values, the firmware and DevBB, from the card's row.</summary>
  [Fact]
  public void DevVerStr_FromCardRow() {
    using var env = new TestEnv();
    env.Connect();
    TChlPage page = env.Pages()[0];
    var args = new object[] { page, "", "", "" };
    typeof(FrameHostPageMain).GetMethod("_GetVerStr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Bare<FrameHostPageMain>(), args);
    Assert.StartsWith("N8331-6", (string)args[1]);
    Assert.Equal("Ver:1.28", args[2]);
    Assert.Equal("DevB:2", args[3]);
  }
}
