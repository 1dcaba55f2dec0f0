/*
 * Exercises the LanmeTra helpers with xUnit. It covers a high precision timer whose ticks are
 * counted over fixed sleep windows, a step runner checked through events and its disposable
 * handle, and bit and byte helpers on integers. It also covers a keyed model that reports adds and
 * removes through events, and two key types that sort by an order value but compare by key. The
 * timer and runner callbacks arrive on other threads while the test thread sleeps or waits on
 * handles, so those assertions use ranges and wait timeouts rather than exact timing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LanmeTra;
using Xunit;

namespace JaltaVik.Tests
{
    public class HighPrecisionTimerTests
    {
        /// <summary>
        /// Attaches a counting handler only for the sleep window and removes it before returning,
        /// so the count covers just those milliseconds. Interlocked is used because the handler
        /// runs off the test thread while this one sleeps.
        /// </summary>
        static int CountTicks(HighPrecisionTimer timer, int windowMs)
        {
            int ticks = 0;
            EventHandler<HighPrecisionElapsedEventArgs> h = (s, e) => Interlocked.Increment(ref ticks);
            timer.Elapsed += h;
            Thread.Sleep(windowMs);
            timer.Elapsed -= h;
            return ticks;
        }

        [Fact]
        public void TicksAtItsIntervalAndStopsAfterStop()
        {
            using (var timer = new HighPrecisionTimer(20))
            {
                timer.Start();
                int ticks = CountTicks(timer, 500);
                // At a 20 ms interval a 500 ms window holds about 25 ticks; the range 15 to 30
                // leaves room for scheduling jitter.
                Assert.InRange(ticks, 15, 30);
                timer.Stop();
                int after = 0;
                // A fresh handler attached after Stop would count any tick raised during the next
                // 100 ms, and none may arrive.
                timer.Elapsed += (s, e) => after++;
                Thread.Sleep(100);
                Assert.Equal(0, after);
            }
        }

        [Fact]
        public void ChangedIntervalTakesEffect()
        {
            using (var timer = new HighPrecisionTimer(50))
            {
                timer.Start();
                int slow = CountTicks(timer, 500);
                // The interval changes while the timer runs; the short pause keeps the change-over
                // out of the second window.
                timer.Interval = 10;
                Thread.Sleep(30);
                int fast = CountTicks(timer, 500);
                // Expected counts are 500 / 50 = 10 and 500 / 10 = 50, each widened for jitter.
                Assert.InRange(slow, 7, 12);
                Assert.InRange(fast, 35, 55);
            }
        }

        [Fact]
        public void StartAfterAStopThatOutlastedASlowTickTicksOnOneThread()
        {
            using (var timer = new HighPrecisionTimer(20))
            {
                var slowTick = new ManualResetEvent(false);
                var threads = new HashSet<int>();
                int calls = 0;
                timer.Elapsed += (s, e) =>
                {
                    // The first tick signals and then keeps its thread busy for 400 ms; every
                    // later tick records the thread it arrives on.
                    if (Interlocked.Increment(ref calls) == 1) { slowTick.Set(); Thread.Sleep(400); }
                    else lock (threads) threads.Add(Thread.CurrentThread.ManagedThreadId);
                };
                timer.Start();
                Assert.True(slowTick.WaitOne(2000));
                // Stop and Start both happen while that first tick is still sleeping, so the
                // restart overlaps a tick in progress.
                timer.Stop();
                timer.Start();
                Thread.Sleep(600);
                // Every tick after the first must come from one thread ID, so the restart must not
                // leave a second tick source running beside the old one.
                lock (threads) Assert.Single(threads);
            }
        }
    }

    public class StepRunnerTests
    {
        [Fact]
        public void RunsStepsInOrder()
        {
            var order = new List<string>();
            var done = new ManualResetEvent(false);
            // The last step sets the event, so waiting on it covers all three; the list then shows
            // they ran one after another in argument order.
            StepRunner.Run(10, () => order.Add("A"), () => order.Add("B"), () => { order.Add("C"); done.Set(); });
            Assert.True(done.WaitOne(2000));
            Assert.Equal(new[] { "A", "B", "C" }, order);
        }

        [Fact]
        public void DisposeCancelsTheRemainingSteps()
        {
            int ran = 0;
            var first = new ManualResetEvent(false);
            // A 200 ms interval leaves time to dispose the handle after the first step signals and
            // before the next is due.
            var handle = StepRunner.Run(200, () => { ran++; first.Set(); }, () => ran++, () => ran++);
            Assert.True(first.WaitOne(2000));
            handle.Dispose();
            // Sleeping past two more intervals gives the second and third steps time to run unless
            // Dispose stopped them.
            Thread.Sleep(500);
            Assert.Equal(1, ran);
        }
    }

    public class IntegerExtensionTests
    {
        [Fact]
        public void ReadAndWriteBits()
        {
            // 0xB0 is 1011 0000; reading three bits upward from bit 4 takes 1, 1, 0, which gives
            // 3. The one-argument form reads the single bit at that index.
            Assert.Equal(3, 0xB0.ReadBit(4, 3));
            Assert.Equal(0xB0 >> 7 & 1, 0xB0.ReadBit(7));
            // Out-of-range start index falls back to 0; WriteBit ORs and never clears.
            Assert.Equal(0x0F, 0x0C.WriteBit(3, 40));
            // 0xF shifted to bit 4 is 0xF0, and ORed into 0x100 gives 0x1F0.
            Assert.Equal(0x1F0, 0x100.WriteBit(0xF, 4));
        }

        [Fact]
        public void ToTwoUShortBytesSplitsLowAndHigh()
        {
            // Item1 holds the low 16 bits and Item2 the high 16 bits; by default each half is
            // written least significant byte first, so 0x5678 becomes 78 56.
            var little = 0x12345678.ToTwoUShortBytes();
            Assert.Equal(new byte[] { 0x78, 0x56 }, little.Item1);
            Assert.Equal(new byte[] { 0x34, 0x12 }, little.Item2);
            // The unsigned overload with true keeps the same low and high split but writes each
            // half most significant byte first.
            var big = 0x12345678u.ToTwoUShortBytes(true);
            Assert.Equal(new byte[] { 0x56, 0x78 }, big.Item1);
            Assert.Equal(new byte[] { 0x12, 0x34 }, big.Item2);
        }
    }

    public class ModelTests
    {
        /// <summary>
        /// Minimal keyed item: ID is the model key, and Name shows which of two duplicates was
        /// kept.
        /// </summary>
        class Item : IModelKey<int>
        {
            public int ID { get; set; }
            public string Name { get; set; }
        }

        class ItemModel : Model<int, Item> { }

        [Fact]
        public void AddKeepsTheFirstOfADuplicateID()
        {
            var model = new ItemModel();
            var added = new List<Item>();
            model.ObjectAdded += (s, e) => added.Add(e.Data);
            // The second Add reuses ID 1, so the model keeps the first item and raises ObjectAdded
            // only once.
            model.Add(new Item { ID = 1, Name = "a" });
            model.Add(new Item { ID = 1, Name = "b" });
            Assert.Equal(1, model.Count);
            Assert.Equal("a", model[1].Name);
            Assert.Single(added);
        }

        [Fact]
        public void AddRangeRaisesOneBatchEvent()
        {
            var model = new ItemModel();
            int single = 0;
            var batches = new List<Item[]>();
            model.ObjectAdded += (s, e) => single++;
            model.ObjectsAdded += (s, e) => batches.Add(e.Data);
            // AddRange raises one ObjectsAdded for the whole batch and no per-item ObjectAdded;
            // the repeated ID 2 is left out of both the model and the batch array.
            model.AddRange(new[] { new Item { ID = 1 }, new Item { ID = 2 }, new Item { ID = 2 } });
            Assert.Equal(0, single);
            Assert.Single(batches);
            Assert.Equal(new[] { 1, 2 }, batches[0].Select(i => i.ID));
        }

        [Fact]
        public void RemoveAndRemoveAllRaiseObjectRemoved()
        {
            var model = new ItemModel();
            model.AddRange(new[] { new Item { ID = 1 }, new Item { ID = 2 }, new Item { ID = 3 } });
            var removed = new List<int>();
            // The handler calls Exist on the key it receives, so the event must fire while the
            // entry is still in the model.
            model.ObjectRemoved += (s, e) => { removed.Add(e.Data); Assert.True(model.Exist(e.Data)); };
            model.Remove(2);
            // Removing a key that is not present raises no event.
            model.Remove(9);
            Assert.Equal(new[] { 2 }, removed);
            model.RemoveAll();
            Assert.Equal(0, model.Count);
            // RemoveAll raises ObjectRemoved for keys 1 and 3, which join the 2 from earlier;
            // sorting leaves their firing order open.
            Assert.Equal(new[] { 1, 2, 3 }, removed.OrderBy(k => k));
        }
    }

    public class ModelKeyTests
    {
        [Fact]
        public void ModelKeySortsByOrderThenKeyAndEqualsByKey()
        {
            // The second argument is the sort order. Order 1 holds key 9 and order 2 holds keys 1
            // and 3, so sorting gives 9, 1, 3.
            var keys = new List<ModelKey> { new ModelKey(3, 2), new ModelKey(9, 1), new ModelKey(1, 2) };
            keys.Sort();
            Assert.Equal(new[] { 9, 1, 3 }, keys.Select(k => k.Key));
            // Equality ignores the order value and uses only the key, while < compares order
            // first, so key 9 with order 1 is less than key 3 with order 2.
            Assert.True(new ModelKey(5, 1) == new ModelKey(5, 7));
            Assert.True(new ModelKey(9, 1) < new ModelKey(3, 2));
            Assert.False(new ModelKey(5) == null);
        }

        [Fact]
        public void SortedModelKeySortsByOrderThenKeyAndEqualsByKey()
        {
            var keys = new List<SortedModelKey> { new SortedModelKey(3, 2), new SortedModelKey(9, 1), new SortedModelKey(1, 2) };
            keys.Sort();
            Assert.Equal(new[] { 9, 1, 3 }, keys.Select(k => k.Key));
            Assert.True(new SortedModelKey(5, 1) == new SortedModelKey(5, 7));
            // Two keys with value 5 and different orders collapse into one HashSet entry, so
            // hashing also follows the key alone.
            Assert.Single(new HashSet<SortedModelKey> { new SortedModelKey(5, 1), new SortedModelKey(5, 2) });
        }
    }
}
