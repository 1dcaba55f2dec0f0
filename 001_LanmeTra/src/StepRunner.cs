/*
 * Runs actions one after another on a System.Threading.Timer: the first right away, each later one
 * gapMs after the previous step returns. The timer is one-shot and is rearmed only after a step
 * finishes, so steps never overlap. The returned handle disposes the timer to cancel the steps not
 * yet started.
 */
using System;
using System.Threading;

namespace LanmeTra
{
    /// <summary>
    /// 依序執行一系列動作：第 0 個立即執行，之後每隔 gapMs 執行下一個。
    /// 用法：
    ///   StepRunner.Run(1000,
    ///         () => Console.WriteLine("A (t=0)"),
    ///         () => Console.WriteLine("B (t=1s)"),
    ///         () => Console.WriteLine("C (t=2s)"));
    /// 回傳 IDisposable，Dispose 可提前取消後續步驟。
    /// </summary>
    public static class StepRunner
    {
        public static IDisposable Run(int gapMs, params Action[] steps)
        {
            // A null or empty list gets a handle whose Dispose does nothing.
            if (steps == null || steps.Length == 0)
                return new CancelHandle(null);

            // Captured by the callback and touched only there; since callbacks never overlap, it
            // needs no locking.
            int index = 0;
            Timer timer = null;

            TimerCallback cb = _ =>
            {
                // 執行目前步驟
                steps[index++]();

                // 若還有後續，安排下一個步驟
                if (index < steps.Length)
                {
                    // A handle disposed while the step ran has cancelled the rest.
                    try { timer?.Change(gapMs, Timeout.Infinite); } catch (ObjectDisposedException) { }
                }
                else
                {
                    // 全部做完，清理 Timer
                    var old = Interlocked.Exchange(ref timer, null);
                    old?.Dispose();
                }
            };

            // 立即執行第一個步驟
            timer = new Timer(cb, null, Timeout.Infinite, Timeout.Infinite);
            var handle = new CancelHandle(timer);
            timer.Change(0, Timeout.Infinite);

            return handle;
        }

        private sealed class CancelHandle : IDisposable
        {
            private Timer _timer;

            public CancelHandle(Timer timer) => _timer = timer;

            public void Dispose()
            {
                // The exchange makes sure only the first Dispose disposes the timer. A step that
                // is already running still finishes.
                var t = Interlocked.Exchange(ref _timer, null);
                t?.Dispose();
            }
        }
    }
}
