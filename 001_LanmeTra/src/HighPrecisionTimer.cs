/*
 * Raises Elapsed at a fixed period on a dedicated worker thread, keeping ticks on a grid of
 * absolute Stopwatch times so that time spent in handlers does not push later ticks back. Start
 * requests 1 ms system timer resolution, creates a kernel waitable timer and starts RunLoop. Each
 * pass of RunLoop sleeps on that timer until about SpinThresholdMs before the due time, spins for
 * the rest, raises the event and moves the due time forward. Stop clears _running, fires the timer
 * so the worker wakes, waits briefly for it, then closes the handle and releases the resolution
 * request. One lock serializes Start and Stop; the worker reads only volatile fields.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace LanmeTra
{
    /// <summary>
    /// 高精度計時器：以 Stopwatch + WaitableTimer 實作，支援固定週期與補償漂移。
    /// </summary>
    public class HighPrecisionTimer : IDisposable
    {
        /// <summary>
        /// Raised on the worker thread, not on the caller's thread; SafeRaise swallows any
        /// exception a handler throws.
        /// </summary>
        public event EventHandler<HighPrecisionElapsedEventArgs> Elapsed;

        public int Interval
        {
            get => _intervalMs;
            // A new value is read at the top of RunLoop's next pass, which restarts the schedule
            // at now plus the new period. The tick that was pending under the old period is
            // replaced rather than raised.
            set
            {
                if (value <= 0) throw new ArgumentOutOfRangeException("Interval must > 0");
                _intervalMs = value;
            }
        }

        /// <summary>
        /// Taken only by Start and Stop; RunLoop never locks, so the fields it reads are volatile.
        /// </summary>
        private readonly object _startStopLock = new object();

        /// <summary>
        /// Created in Start, and closed and reset to zero in Stop while the lock is held.
        /// </summary>
        private IntPtr _hTimer = IntPtr.Zero;   // kernel32 WaitableTimer
        /// <summary>
        /// RunLoop ends once it is no longer the thread stored here, so an old worker cannot keep
        /// running beside a newer one.
        /// </summary>
        private Thread _worker;
        private volatile bool _running;
        private volatile int _intervalMs;

        private const uint INFINITE = 0xFFFFFFFF;
        private const uint WAIT_OBJECT_0 = 0x00000000;

        public HighPrecisionTimer(int intervalMs)
        {
            if (intervalMs <= 0) throw new ArgumentOutOfRangeException("intervalMs must > 0");
            _intervalMs = intervalMs;
        }

        // ======= P/Invoke：kernel32 WaitableTimer =======
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateWaitableTimer(IntPtr lpTimerAttributes, bool bManualReset, string lpTimerName);

        /// <summary>
        /// A negative due time is relative, in 100 ns units, and period 0 makes the timer fire
        /// once.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetWaitableTimer(
            IntPtr hTimer, ref long pDueTime, int lPeriod,
            IntPtr pfnCompletionRoutine, IntPtr lpArgToCompletionRoutine, bool fResume);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CancelWaitableTimer(IntPtr hTimer);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);

        // ======= 全局解析度：時間期間請求（1 ms）=======
        [DllImport("winmm.dll", SetLastError = true)]
        private static extern uint timeBeginPeriod(uint uPeriod);

        /// <summary>
        /// Each call must match an earlier timeBeginPeriod that used the same value, which is why
        /// Start and Stop both pass 1.
        /// </summary>
        [DllImport("winmm.dll", SetLastError = true)]
        private static extern uint timeEndPeriod(uint uPeriod);
        // ============================================

        public void Start()
        {
            lock (_startStopLock)
            {
                // A second Start while running returns here, so each run makes only one
                // timeBeginPeriod request.
                if (_running) return;
                _running = true;

                // 請求 1ms 系統解析度（影響 Sleep / 爭奪 / 排程）
                try { timeBeginPeriod(1); } catch { /* 忽略 */ }

                // 建立高解析度 waitable timer（manual reset）
                _hTimer = CreateWaitableTimer(IntPtr.Zero, true, null);
                if (_hTimer == IntPtr.Zero)
                    throw new InvalidOperationException("CreateWaitableTimer failed.");

                // A background thread does not keep the process alive if Stop is never called.
                _worker = new Thread(RunLoop)
                {
                    IsBackground = true,
                    Priority = ThreadPriority.AboveNormal
                };
                _worker.Start();
            }
        }

        public void Stop()
        {
            lock (_startStopLock)
            {
                // Stopping a timer that is not running releases nothing, so each timeEndPeriod(1)
                // stays paired with a timeBeginPeriod(1).
                if (!_running) return;
                // Cleared first, so the worker leaves its loop or its spin as soon as the wake-up
                // below releases it.
                _running = false;

                // 取消計時器，喚醒工作執行緒
                if (_hTimer != IntPtr.Zero)
                {
                    // A due time of 0 lies in the past, so the timer signals at once and releases
                    // a worker blocked in WaitForSingleObject with INFINITE.
                    try { long due = 0; SetWaitableTimer(_hTimer, ref due, 0, IntPtr.Zero, IntPtr.Zero, false); } catch { }
                }

                // join 工作執行緒
                if (_worker != null && _worker.IsAlive)
                {
                    // Waits at most 200 ms; the handle is closed below either way. A worker still in
                    // a slow Elapsed handler ends at its next loop test, as it is no longer _worker.
                    try { _worker.Join(200); } catch { }
                    _worker = null;
                }

                // 關閉計時器 handle
                if (_hTimer != IntPtr.Zero)
                {
                    try { CancelWaitableTimer(_hTimer); } catch { }
                    try { CloseHandle(_hTimer); } catch { }
                    _hTimer = IntPtr.Zero;
                }

                // 釋放解析度請求
                try { timeEndPeriod(1); } catch { /* 忽略 */ }
            }
        }

        /// <summary>
        /// 主迴圈：
        /// 1) 以 Stopwatch 設定絕對到期時間（100ns）。
        /// 2) WaitForSingleObject 扣除 2ms 後等待。
        /// 3) 短自旋直到絕對到期時間。
        /// 4) 觸發事件後推進下一個每期時間（補償/跳期）。
        /// </summary>
        private void RunLoop()
        {
            var sw = Stopwatch.StartNew();
            long freq = Stopwatch.Frequency;

            int lastInterval = _intervalMs;
            long periodTicks = MsToTicks(lastInterval, freq);
            // The first tick comes one period after the loop starts, not immediately.
            long nextDueTicks = sw.ElapsedTicks + periodTicks;

            while (_running && _worker == Thread.CurrentThread)
            {
                // 偵測動態改期
                int cur = _intervalMs;
                if (cur != lastInterval)
                {
                    lastInterval = cur;
                    periodTicks = MsToTicks(lastInterval, freq);
                    nextDueTicks = sw.ElapsedTicks + periodTicks; // 立即套用新的週期
                }

                long now = sw.ElapsedTicks;
                long remainingTicks = nextDueTicks - now;

                // Due or late: raise once, then move the due time before the next wait.
                if (remainingTicks <= 0)
                {
                    // 已到期/落後，先觸發一次
                    SafeRaise();

                    // 推進到下一個每期對齊點（避免無限連觸發造成追趕風暴）
                    now = sw.ElapsedTicks;
                    if (now >= nextDueTicks)
                    {
                        // Skips whole periods instead of firing repeatedly to catch up. For
                        // example, with periodTicks 100, nextDueTicks 1000 and a handler that ends
                        // at 1250, missed = 250/100 + 1 = 3, so the next due time is 1300 and the
                        // ticks at 1100 and 1200 are dropped.
                        long missed = (now - nextDueTicks) / periodTicks + 1;
                        nextDueTicks += missed * periodTicks;
                    }
                    else
                    {
                        nextDueTicks += periodTicks;
                    }
                    continue;
                }

                // 以「相對時間負值」交給 WaitableTimer（100ns 單位）
                double remainingMs = (remainingTicks * 1000.0) / freq;
                // For example, 7.3 ms remaining gives ceil 8 minus 2, so the kernel waits 6 ms and
                // the spin below covers the rest. At 1.5 ms remaining the result is 0.
                int targetMs = (int)Math.Max(0, Math.Ceiling(remainingMs) - SpinThresholdMs); // 扣除低延遲安全邊際
                long due100ns = -1L * targetMs * 10_000L; // 相對；負值
                // Keeps the due time negative, and so relative (100 ns), because 0 would be read
                // as an absolute time.
                if (due100ns == 0) due100ns = -1;         // 極端情況避免 0

                SetWaitableTimer(_hTimer, ref due100ns, 0, IntPtr.Zero, IntPtr.Zero, false);

                // 等待內核計時器（毫秒精度，含 1ms 解析度請求）
                uint r = WaitForSingleObject(_hTimer, INFINITE);
                // Any result other than a signal leads back to the loop head, which recomputes the
                // wait.
                if (r != WAIT_OBJECT_0)
                    continue;

                // 最後 1~2ms 忙等到絕對到達（避免 OS 抖動）
                while (_running && sw.ElapsedTicks < nextDueTicks)
                    Thread.SpinWait(200);

                // 下個週期會在迴圈頭部被偵測觸發
            }
        }

        /// <summary>
        /// The margin in milliseconds left to busy-waiting, because the kernel wait wakes only at
        /// about millisecond granularity.
        /// </summary>
        private const int SpinThresholdMs = 2;

        /// <summary>
        /// Converts milliseconds to Stopwatch ticks; with Frequency 10,000,000, 5 ms gives 50,000.
        /// The minimum of 1 keeps periodTicks above zero for the division in RunLoop.
        /// </summary>
        private static long MsToTicks(int ms, long freq)
        {
            // ticks = seconds * freq；以 round 得到最接近的 ticks（至少 1 tick）
            double ticks = ms * (freq / 1000.0);
            long t = (long)Math.Round(ticks);
            return Math.Max(1, t);
        }

        private void SafeRaise()
        {
            // Copied to a local first, so a handler that unsubscribes between the null check and
            // the call cannot leave a null delegate to invoke.
            var h = Elapsed;
            if (h == null) return;
            try { h(this, new HighPrecisionElapsedEventArgs(DateTime.Now)); } catch { /* 事件處理外拋忽略 */ }
        }

        public void Dispose() => Stop();
    }
}
