/*
 * Checks the step wait timers with fixed timestamps, so nothing actually waits.
 */
namespace CPub.Tests;

using System;
using Xunit;

/// <summary>
/// The wait timers of the modules' steps: TPubStopWatch and the unit rules of TPubTimeValue.
/// </summary>
public class TimeTests {
  [Fact]
  public void StopWatch_IsOverOnlyFromTheWaitOn_AndASecondStartKeepsTheFirst() {
    DateTime t0 = new DateTime(2024, 3, 5, 10, 0, 0);
    TPubStopWatch sw = new TPubStopWatch();
    // The second RecordStart, one second later with 10 s, is ignored: the wait still ends at t0 +
    // 2 s, and 1 ms before that it is not over.
    sw.RecordStart(t0, 2);
    sw.RecordStart(t0.AddSeconds(1), 10);

    Assert.False(sw.CheckOver(t0.AddMilliseconds(1999)));
    Assert.True(sw.CheckOver(t0.AddSeconds(2)));
    // DTValue(1) shows the kept 2-second wait as "2s".
    Assert.Equal("2s", sw.DTValue(1));

    // After Init and a zero-second wait, the timer is over at once.
    sw.Init();
    sw.PutSecond(0);
    Assert.True(sw.CheckOver(t0));
  }

  [Fact]
  public void TimeValue_StoresMilliseconds_AndShowsTheChosenUnit() {
    TPubTimeValue tv = new TPubTimeValue();
    // Unit code 3 is hours: 1.5 h is kept as 5,400,000 ms, which is 90 minutes.
    tv.PutValue(1.5, 3);
    Assert.Equal(5400000, tv.Value);
    Assert.Equal("1.5h", tv.DTValue());
    Assert.Equal(90, tv.GetMinute());

    // Unit code 7 shows the value as milliseconds, with ShowFS at 0.
    tv.PutValue(250, 7);
    Assert.Equal(0, tv.ShowFS);
    Assert.Equal("250ms", tv.DTValue());
  }
}
