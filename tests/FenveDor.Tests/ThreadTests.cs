/*
 * Checks the TCustomMyThread lifecycle using TCountThread. That thread records its managed thread
 * id, counts each pass through Execute, sleeps Interval ms per pass, and repeats only while Loop
 * is set and the thread is not terminated. Start should run Execute once on another thread and
 * then raise OnTerminate. Abort should set ThreadTerminated, stop the loop within one pass, and
 * raise no OnTerminate. TCriticalSection must hold a second thread's Enter until Leave.
 */
namespace FenveDor.Tests;

using System;
using System.Threading;
using Xunit;

/// <summary>
/// Worker threads (TCustomMyThread): Execute runs on a background thread, then OnTerminate.
/// </summary>
public class ThreadTests {
  private class TCountThread : TCustomMyThread {
    public int Count;
    public int ThreadId;
    public bool Loop;

    protected override void Execute() {
      ThreadId = Thread.CurrentThread.ManagedThreadId;
      do {
        Count++;
        Sleep(Interval);
      } while (Loop && !ThreadTerminated);
    }
  }

  [Fact]
  public void Start_RunsExecuteOnWorkerThenRaisesOnTerminate() {
    TCountThread thread = new TCountThread() { Interval = 1 };
    ManualResetEventSlim done = new ManualResetEventSlim();
    thread.OnTerminate += (s, e) => done.Set();

    thread.Start();

    Assert.True(done.Wait(5000));
    // Loop is false, so the do-while body runs exactly once and Count is 1.
    Assert.Equal(1, thread.Count);
    Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, thread.ThreadId);
  }

  [Fact]
  public void Abort_StopsLoopingExecuteWithoutOnTerminate() {
    TCountThread thread = new TCountThread() { Interval = 5, Loop = true };
    bool terminated = false;
    thread.OnTerminate += (s, e) => terminated = true;
    thread.Start();
    SpinWait.SpinUntil(() => thread.Count > 0, 5000);

    thread.Abort();
    int count = thread.Count;
    Thread.Sleep(100);

    Assert.True(thread.ThreadTerminated);
    // One more increment is allowed: Abort may land just after the loop condition passed, so that
    // pass still adds one before the loop exits.
    Assert.InRange(thread.Count, count, count + 1);
    Assert.False(terminated);
  }

  [Fact]
  public void CriticalSection_SecondThreadWaitsForLeave() {
    TCriticalSection section = new TCriticalSection();
    object lockObj = new object();
    bool entered = false;
    section.Enter(lockObj);
    Thread other = new Thread(() => {
      section.Enter(lockObj);
      entered = true;
      // A SynchronizationLockException from Leave on this thread is swallowed so the thread still
      // ends and Join succeeds.
      try { section.Leave(); } catch (SynchronizationLockException) { }
    });
    other.Start();
    // The pause gives the second thread time to reach Enter and block before entered is checked.
    Thread.Sleep(100);

    Assert.False(entered);
    section.Leave();
    Assert.True(other.Join(5000));
    Assert.True(entered);
  }
}
