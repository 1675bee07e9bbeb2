/*
 * Checks the Execute helpers with small lambdas and a disposable that counts its calls. All and
 * DisposeAll must run every step before rethrowing the first failure. DisposeOnException and Using
 * must pick between the action's exception and the one from Dispose. Loop must retry with a pause
 * and rethrow the last failure, and MaxWait must return a result, rethrow, or time out and stop
 * its worker. Each test builds its own state, so the tests share nothing and can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using FenvoTra.Common;
using Xunit;

namespace FenvoTra.Tests
{
    public class ExecuteTests
    {
        /// <summary>
        /// Disposable that increments Disposed on every call and then throws Fail when it is set,
        /// so a test can check both that disposal happened and which exception escaped.
        /// </summary>
        private class Disp : IDisposable
        {
            public int Disposed;
            public Exception Fail;
            public void Dispose() { Disposed++; if (Fail != null) throw Fail; }
        }

        [Fact]
        public void AllRunsEveryActionThenThrowsFirst()
        {
            var ran = new List<int>();
            var first = new Exception("first");
            // The second action's exception is the one rethrown even though the third also fails,
            // and the list shows the third still ran after the first failure.
            var thrown = Assert.Throws<Exception>(() => Execute.All(
                () => ran.Add(1),
                () => { ran.Add(2); throw first; },
                () => { ran.Add(3); throw new InvalidOperationException(); }));
            Assert.Same(first, thrown);
            Assert.Equal(new[] { 1, 2, 3 }, ran);
        }

        [Fact]
        public void DisposeAllDisposesAllThenThrowsFirst()
        {
            var first = new Exception("first");
            // a and b both throw from Dispose. The null between them must be skipped, and c must
            // still be disposed after both failures.
            Disp a = new Disp { Fail = first }, b = new Disp { Fail = new Exception("second") }, c = new Disp();
            Assert.Same(first, Assert.Throws<Exception>(() => Execute.DisposeAll(a, null, b, c)));
            Assert.Equal(new[] { 1, 1, 1 }, new[] { a.Disposed, b.Disposed, c.Disposed });
        }

        [Fact]
        public void DisposeOnExceptionDisposesOnlyOnFailure()
        {
            var ok = new Disp();
            // When nothing throws, the function's result passes straight through and the object is
            // not disposed.
            Assert.Equal(7, Execute.DisposeOnException(ok, d => 7));
            Assert.Equal(0, ok.Disposed);

            var failed = new Disp();
            var cause = new Exception("cause");
            Assert.Same(cause, Assert.Throws<Exception>(() => Execute.DisposeOnException(failed, d => { throw cause; })));
            Assert.Equal(1, failed.Disposed);

            // A failing Dispose does not hide the cause.
            var both = new Disp { Fail = new Exception("dispose") };
            // The action's exception escapes even though Dispose throws too.
            Assert.Same(cause, Assert.Throws<Exception>(() => Execute.DisposeOnException(both, d => { throw cause; })));
        }

        [Fact]
        public void UsingAlwaysDisposesAndPrefersActionException()
        {
            var d = new Disp();
            Execute.Using(d, x => { });
            Assert.Equal(1, d.Disposed);

            var cause = new Exception("action");
            d = new Disp { Fail = new Exception("dispose") };
            Assert.Same(cause, Assert.Throws<Exception>(() => Execute.Using(d, x => { throw cause; })));
            Assert.Equal(1, d.Disposed);

            // d is reused: its Fail is still set, so with an action that succeeds, Dispose's own
            // exception is the one that escapes.
            Assert.Same(d.Fail, Assert.Throws<Exception>(() => Execute.Using(d, x => { })));
            Assert.Throws<ArgumentNullException>(() => Execute.Using<Disp>(null, x => { }));
        }

        [Fact]
        public void LoopRetriesWithSleepAndRethrowsLast()
        {
            int calls = 0;
            var watch = Stopwatch.StartNew();
            // The calls fail at 1 and 2 and succeed at 3, so there are two 50 ms pauses. The check
            // only asks for at least 90 ms, just under the two pauses together.
            Assert.Equal(3, Execute.Loop(() => { if (++calls < 3) throw new Exception(); return calls; }, (e, n) => true, 3, 50));
            Assert.True(watch.ElapsedMilliseconds >= 90);

            calls = 0;
            var tries = new List<int>();
            // The predicate sees attempt numbers 1 and 2 only. After the third failure the limit
            // of 3 is reached, and that exception, with the message try 3, is rethrown without the
            // predicate being asked.
            var last = Assert.Throws<Exception>(() => Execute.Loop<int>(() => { throw new Exception("try " + ++calls); }, (e, n) => { tries.Add(n); return true; }, 3, 1));
            Assert.Equal("try 3", last.Message);
            Assert.Equal(new[] { 1, 2 }, tries);

            calls = 0;
            // A predicate that returns false stops retrying after the first failure.
            Assert.Throws<Exception>(() => Execute.Loop<int>(() => { calls++; throw new Exception(); }, (e, n) => false, 3, 1));
            Assert.Equal(1, calls);
        }

        [Fact]
        public void MaxWaitReturnsRethrowsAndTimesOut()
        {
            Assert.Equal(5, Execute.MaxWait(5000, () => 5));

            var cause = new InvalidOperationException("worker");
            Assert.Same(cause, Assert.Throws<InvalidOperationException>(() => Execute.MaxWait(5000, () => { throw cause; })));

            int ticks = 0;
            // The worker never ends. After the 100 ms limit a plain Exception with the message
            // WAIT_TIMEOUT is thrown. The tick count stays the same over the next 100 ms, which
            // shows the worker was stopped and not left running.
            var timeout = Assert.Throws<Exception>(() => Execute.MaxWait(100, () => { while (true) { Interlocked.Increment(ref ticks); Thread.Sleep(5); } }));
            Assert.Equal("WAIT_TIMEOUT", timeout.Message);
            int seen = ticks;
            Thread.Sleep(100);
            Assert.Equal(seen, ticks);
        }
    }
}
